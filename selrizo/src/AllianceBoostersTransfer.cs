/*
 * Describes a transfer of boosters to an alliance member, holding the recipient's id, the
 * recipient's name and an amount, as a protobuf message with binary encoding and decoding,
 * merging, cloning, equality and JSON diagnostic text. Default values (0 and the empty string) are
 * omitted when writing and ignored when merging. The name is kept non-null by its initializer and
 * setter, so every method can read ToMemberName.Length without a null check.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class AllianceBoostersTransfer : pb::IMessage<AllianceBoostersTransfer> {
    private static readonly pb::MessageParser<AllianceBoostersTransfer> _parser = new pb::MessageParser<AllianceBoostersTransfer>(() => new AllianceBoostersTransfer());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AllianceBoostersTransfer> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 14 selects this type from the message types of AllianceReflection's descriptor
      // rather than SelrizoReflection's.
      get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceBoostersTransfer() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceBoostersTransfer(AllianceBoostersTransfer other) : this() {
      toMemberId_ = other.toMemberId_;
      // Strings are immutable, so sharing the reference with other still yields an independent
      // clone.
      toMemberName_ = other.toMemberName_;
      amount_ = other.amount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceBoostersTransfer Clone() {
      return new AllianceBoostersTransfer(this);
    }

    /// <summary>Field number for the "to_member_id" field.</summary>
    public const int ToMemberIdFieldNumber = 1;
    private long toMemberId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ToMemberId {
      get { return toMemberId_; }
      set {
        toMemberId_ = value;
      }
    }

    /// <summary>Field number for the "to_member_name" field.</summary>
    public const int ToMemberNameFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string, and the setter rejects null, so this field is never null.
    /// </summary>
    private string toMemberName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ToMemberName {
      get { return toMemberName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null and otherwise returns the value
        // unchanged.
        toMemberName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "amount" field.</summary>
    public const int AmountFieldNumber = 3;
    private int amount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Amount {
      get { return amount_; }
      set {
        amount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceBoostersTransfer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceBoostersTransfer other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ToMemberId != other.ToMemberId) return false;
      // String inequality compares characters ordinally, not references.
      if (ToMemberName != other.ToMemberName) return false;
      if (Amount != other.Amount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ToMemberId != 0L) hash ^= ToMemberId.GetHashCode();
      if (ToMemberName.Length != 0) hash ^= ToMemberName.GetHashCode();
      if (Amount != 0) hash ^= Amount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ToMemberId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ToMemberId);
      }
      if (ToMemberName.Length != 0) {
        // Tag 18 is field 2 with wire type 2 (length-delimited): (2 << 3) | 2.
        output.WriteRawTag(18);
        output.WriteString(ToMemberName);
      }
      if (Amount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Amount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ToMemberId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ToMemberId);
      }
      if (ToMemberName.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix; a
        // 5-character ASCII name adds 1 + (1 + 5) = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ToMemberName);
      }
      if (Amount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Amount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceBoostersTransfer other) {
      if (other == null) {
        return;
      }
      if (other.ToMemberId != 0L) {
        ToMemberId = other.ToMemberId;
      }
      // An empty name in other leaves the current name in place.
      if (other.ToMemberName.Length != 0) {
        ToMemberName = other.ToMemberName;
      }
      if (other.Amount != 0) {
        Amount = other.Amount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and discarded rather than kept for re-serialization.
            input.SkipLastField();
            break;
          case 8: {
            ToMemberId = input.ReadInt64();
            break;
          }
          case 18: {
            // ReadString decodes the length-prefixed UTF-8 bytes and returns a non-null string, so
            // the setter's null check passes.
            ToMemberName = input.ReadString();
            break;
          }
          case 24: {
            Amount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
