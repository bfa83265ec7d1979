/*
 * Holds a long ToMemberId and an int Amount and maps them to the protobuf binary format, each as a
 * varint field left out when zero. Parsing goes through the static Parser, which makes an empty
 * instance and fills it with MergeFrom(CodedInputStream); writing goes through WriteTo, with
 * CalculateSize giving the same byte count beforehand. Zero and absent look the same on the wire,
 * so an Amount of 0 reads back exactly like one never sent.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class TransferAllianceBoostersRequest : pb::IMessage<TransferAllianceBoostersRequest> {
    private static readonly pb::MessageParser<TransferAllianceBoostersRequest> _parser = new pb::MessageParser<TransferAllianceBoostersRequest>(() => new TransferAllianceBoostersRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TransferAllianceBoostersRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 13 in the message list of AllianceReflection's descriptor.
      get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransferAllianceBoostersRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransferAllianceBoostersRequest(TransferAllianceBoostersRequest other) : this() {
      // Both fields are value types, so this copy shares nothing with other.
      toMemberId_ = other.toMemberId_;
      amount_ = other.amount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransferAllianceBoostersRequest Clone() {
      return new TransferAllianceBoostersRequest(this);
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

    /// <summary>Field number for the "amount" field.</summary>
    public const int AmountFieldNumber = 2;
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
      return Equals(other as TransferAllianceBoostersRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TransferAllianceBoostersRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ToMemberId != other.ToMemberId) return false;
      if (Amount != other.Amount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields add nothing, so an instance with both fields zero hashes to 1.
      if (ToMemberId != 0L) hash ^= ToMemberId.GetHashCode();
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
        // Tag 8 is field 1 as a varint; WriteInt64 does no zigzag step, so a negative ToMemberId
        // costs 10 bytes.
        output.WriteInt64(ToMemberId);
      }
      if (Amount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Amount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ToMemberId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ToMemberId);
      }
      if (Amount != 0) {
        // Amount = 150 needs 2 varint bytes, 3 with the tag; Amount = -1 is sign-extended to 64
        // bits and costs 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Amount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TransferAllianceBoostersRequest other) {
      if (other == null) {
        return;
      }
      if (other.ToMemberId != 0L) {
        ToMemberId = other.ToMemberId;
      }
      // A zero Amount in other is read as unset and leaves this instance's value in place.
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
            // Fields with unknown tags are skipped and not kept on this instance.
            input.SkipLastField();
            break;
          case 8: {
            // A repeated tag overwrites the earlier value, so the last occurrence in the stream
            // wins.
            ToMemberId = input.ReadInt64();
            break;
          }
          case 16: {
            Amount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
