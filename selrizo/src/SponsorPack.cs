/*
 * Carries five scalar fields, four int32 values and one int64 OpenTime, and converts them to and
 * from the protobuf binary format. Each field is written only when nonzero, under tags 8, 16, 24,
 * 32 and 40, and MergeFrom(CodedInputStream) reads them back. There is no nested message, so the
 * copy constructor, Equals and MergeFrom(SponsorPack) only compare or copy values.
 * SponsorPackCollectResult and SponsorPacksUpdate use Parser as the element codec for their pack
 * lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class SponsorPack : pb::IMessage<SponsorPack> {
    /// <summary>
    /// The classes that hold lists of this type also pass this parser to FieldCodec.ForMessage, so
    /// each list element is parsed through this factory.
    /// </summary>
    private static readonly pb::MessageParser<SponsorPack> _parser = new pb::MessageParser<SponsorPack>(() => new SponsorPack());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SponsorPack> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 among PackReflection's message descriptors; the value must keep matching this
      // message's position there.
      get { return global::selrizo.PackReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SponsorPack() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SponsorPack(SponsorPack other) : this() {
      // All five fields are value types, so plain assignment gives a copy that shares no state
      // with the source.
      indexInPlayerPacksList_ = other.indexInPlayerPacksList_;
      packId_ = other.packId_;
      leagueId_ = other.leagueId_;
      openTime_ = other.openTime_;
      type_ = other.type_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SponsorPack Clone() {
      return new SponsorPack(this);
    }

    /// <summary>Field number for the "index_in_player_packs_list" field.</summary>
    public const int IndexInPlayerPacksListFieldNumber = 1;
    private int indexInPlayerPacksList_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IndexInPlayerPacksList {
      get { return indexInPlayerPacksList_; }
      set {
        indexInPlayerPacksList_ = value;
      }
    }

    /// <summary>Field number for the "pack_id" field.</summary>
    public const int PackIdFieldNumber = 2;
    private int packId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PackId {
      get { return packId_; }
      set {
        packId_ = value;
      }
    }

    /// <summary>Field number for the "league_id" field.</summary>
    public const int LeagueIdFieldNumber = 3;
    private int leagueId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeagueId {
      get { return leagueId_; }
      set {
        leagueId_ = value;
      }
    }

    /// <summary>Field number for the "open_time" field.</summary>
    public const int OpenTimeFieldNumber = 4;
    private long openTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OpenTime {
      get { return openTime_; }
      set {
        openTime_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 5;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SponsorPack);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SponsorPack other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one, and the first difference returns false. Two instances are
      // equal exactly when all five values match.
      if (IndexInPlayerPacksList != other.IndexInPlayerPacksList) return false;
      if (PackId != other.PackId) return false;
      if (LeagueId != other.LeagueId) return false;
      if (OpenTime != other.OpenTime) return false;
      if (Type != other.Type) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Nonzero fields are XORed into the start value 1. With IndexInPlayerPacksList 2, PackId 7
      // and the rest zero, the result is 1 ^ 2 = 3, then 3 ^ 7 = 4.
      if (IndexInPlayerPacksList != 0) hash ^= IndexInPlayerPacksList.GetHashCode();
      if (PackId != 0) hash ^= PackId.GetHashCode();
      if (LeagueId != 0) hash ^= LeagueId.GetHashCode();
      // long.GetHashCode folds the upper 32 bits into the lower ones, so OpenTime values that
      // differ only above bit 31 still affect the hash.
      if (OpenTime != 0L) hash ^= OpenTime.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IndexInPlayerPacksList != 0) {
        // Each tag is the field number times eight plus wire type 0, which gives 8, 16, 24, 32 and
        // 40 for fields 1 to 5. Fields are written in field-number order.
        output.WriteRawTag(8);
        output.WriteInt32(IndexInPlayerPacksList);
      }
      if (PackId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PackId);
      }
      if (LeagueId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(LeagueId);
      }
      if (OpenTime != 0L) {
        output.WriteRawTag(32);
        // WriteInt64 uses a plain varint, so a negative OpenTime always takes ten bytes.
        output.WriteInt64(OpenTime);
      }
      if (Type != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IndexInPlayerPacksList != 0) {
        // The leading 1 is the single tag byte. IndexInPlayerPacksList 1 and PackId 200, with the
        // other fields zero, give (1 + 1) + (1 + 2) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IndexInPlayerPacksList);
      }
      if (PackId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PackId);
      }
      if (LeagueId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeagueId);
      }
      if (OpenTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OpenTime);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SponsorPack other) {
      if (other == null) {
        return;
      }
      // Only nonzero source fields are copied, so merging cannot reset a field to zero. Merging a
      // source with PackId 0 keeps the current PackId.
      if (other.IndexInPlayerPacksList != 0) {
        IndexInPlayerPacksList = other.IndexInPlayerPacksList;
      }
      if (other.PackId != 0) {
        PackId = other.PackId;
      }
      if (other.LeagueId != 0) {
        LeagueId = other.LeagueId;
      }
      if (other.OpenTime != 0L) {
        OpenTime = other.OpenTime;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of the input. Fields may arrive in any order, and
      // a repeated tag overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not retained, so a later WriteTo leaves them out.
            input.SkipLastField();
            break;
          case 8: {
            IndexInPlayerPacksList = input.ReadInt32();
            break;
          }
          case 16: {
            PackId = input.ReadInt32();
            break;
          }
          case 24: {
            LeagueId = input.ReadInt32();
            break;
          }
          case 32: {
            OpenTime = input.ReadInt64();
            break;
          }
          case 40: {
            Type = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
