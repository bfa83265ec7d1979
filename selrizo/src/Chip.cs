/*
 * Holds three numeric fields, two 32-bit ids and a 64-bit alliance id, as a proto3 message and
 * converts them to and from the protobuf binary format. All three are varints that WriteTo and
 * CalculateSize omit when zero, so a Chip with every field at zero serializes to zero bytes. The
 * stream MergeFrom reads tags until the input ends, and the message MergeFrom copies only non-zero
 * values. Its descriptor comes from AllianceReflection at position 15, not from the chat
 * descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class Chip : pb::IMessage<Chip> {
    private static readonly pb::MessageParser<Chip> _parser = new pb::MessageParser<Chip>(() => new Chip());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Chip> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 15 is this message's position in AllianceReflection's message list; reordering that
      // list would pair this class with the wrong descriptor.
      get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chip() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chip(Chip other) : this() {
      // All fields are value types, so this plain copy produces a fully independent clone.
      chipId_ = other.chipId_;
      countryId_ = other.countryId_;
      allianceId_ = other.allianceId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Chip Clone() {
      return new Chip(this);
    }

    /// <summary>Field number for the "chip_id" field.</summary>
    public const int ChipIdFieldNumber = 1;
    private int chipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChipId {
      get { return chipId_; }
      set {
        chipId_ = value;
      }
    }

    /// <summary>Field number for the "country_id" field.</summary>
    public const int CountryIdFieldNumber = 2;
    private int countryId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CountryId {
      get { return countryId_; }
      set {
        countryId_ = value;
      }
    }

    /// <summary>Field number for the "alliance_id" field.</summary>
    public const int AllianceIdFieldNumber = 3;
    private long allianceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Chip);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Chip other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChipId != other.ChipId) return false;
      if (CountryId != other.CountryId) return false;
      if (AllianceId != other.AllianceId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are skipped, mirroring WriteTo, so a Chip whose ChipId, CountryId and
      // AllianceId are all zero hashes to the seed value 1.
      if (ChipId != 0) hash ^= ChipId.GetHashCode();
      if (CountryId != 0) hash ^= CountryId.GetHashCode();
      if (AllianceId != 0L) hash ^= AllianceId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ChipId != 0) {
        // Tags 8, 16 and 24 are fields 1, 2 and 3 with wire type 0, each being the field number
        // shifted left by three.
        output.WriteRawTag(8);
        output.WriteInt32(ChipId);
      }
      if (CountryId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CountryId);
      }
      if (AllianceId != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(AllianceId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ChipId != 0) {
        // ComputeInt32Size counts the varint length. ChipId 5 takes 1 byte and 300 takes 2, so the
        // field costs 2 or 3 bytes with its tag. A negative int32 is sign-extended and takes 10
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChipId);
      }
      if (CountryId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
      }
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Chip other) {
      if (other == null) {
        return;
      }
      // A zero in other cannot be told apart from an unset field, so it never overwrites a value
      // already held here.
      if (other.ChipId != 0) {
        ChipId = other.ChipId;
      }
      if (other.CountryId != 0) {
        CountryId = other.CountryId;
      }
      if (other.AllianceId != 0L) {
        AllianceId = other.AllianceId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of input. Repeated occurrences of a tag
      // overwrite each other, so the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ChipId = input.ReadInt32();
            break;
          }
          case 16: {
            CountryId = input.ReadInt32();
            break;
          }
          case 24: {
            AllianceId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
