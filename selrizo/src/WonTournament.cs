/*
 * Defines a two-field protobuf message, with an int Id as field 1 and an int Tier as field 2, and
 * the copy, compare, hash, size, write and parse members that Google.Protobuf needs. Both fields
 * are varints. A field equal to 0 is never written, and a missing field reads back as 0. With no
 * nested message, the copy constructor and Clone copy all state by value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class WonTournament : pb::IMessage<WonTournament> {
    private static readonly pb::MessageParser<WonTournament> _parser = new pb::MessageParser<WonTournament>(() => new WonTournament());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<WonTournament> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 62 must stay in step with this message's place in the SelrizoReflection descriptor.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[62]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WonTournament() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WonTournament(WonTournament other) : this() {
      id_ = other.id_;
      tier_ = other.tier_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WonTournament Clone() {
      return new WonTournament(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "tier" field.</summary>
    public const int TierFieldNumber = 2;
    private int tier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Tier {
      get { return tier_; }
      set {
        tier_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as WonTournament);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(WonTournament other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      // A message with Id 0 and Tier 0 equals a newly constructed WonTournament.
      if (Tier != other.Tier) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      // Int32 hashes to its own value. For example, Id 3 and Tier 3 give 1 ^ 3 ^ 3 = 1, the same
      // hash as an empty message, which is allowed because unequal objects may share a hash.
      if (Tier != 0) hash ^= Tier.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (Tier != 0) {
        // Tag 16 is (2 << 3) | 0, which is field 2 as a varint; a negative Tier is sign-extended
        // to 10 bytes.
        output.WriteRawTag(16);
        output.WriteInt32(Tier);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // For example, Id 1 and Tier 2 give 2 + 2 = 4 bytes on the wire: 08 01 10 02.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (Tier != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Tier);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(WonTournament other) {
      if (other == null) {
        return;
      }
      // Zeros in other count as unset and leave this message's values as they are. For example,
      // merging {Id 0, Tier 2} into {Id 7, Tier 1} gives {Id 7, Tier 2}.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Tier != 0) {
        Tier = other.Tier;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            // If field 2 is sent twice, the last occurrence wins.
            Tier = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
