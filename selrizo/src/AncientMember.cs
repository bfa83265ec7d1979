/*
 * Carries a linked flag and a gift expiry time as a protobuf message with binary encoding,
 * merging, cloning, equality and JSON diagnostic text. False and 0 count as unset: they are left
 * out of the hash, write nothing, add no size and never overwrite existing values during a merge.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class AncientMember : pb::IMessage<AncientMember> {
    private static readonly pb::MessageParser<AncientMember> _parser = new pb::MessageParser<AncientMember>(() => new AncientMember());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AncientMember> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 68 selects this type in SelrizoReflection's message types.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[68]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AncientMember() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AncientMember(AncientMember other) : this() {
      linked_ = other.linked_;
      // Both fields are value types, so a plain copy is independent of other.
      giftValidTillTime_ = other.giftValidTillTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AncientMember Clone() {
      return new AncientMember(this);
    }

    /// <summary>Field number for the "linked" field.</summary>
    public const int LinkedFieldNumber = 1;
    private bool linked_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Linked {
      get { return linked_; }
      set {
        linked_ = value;
      }
    }

    /// <summary>Field number for the "gift_valid_till_time" field.</summary>
    public const int GiftValidTillTimeFieldNumber = 2;
    private long giftValidTillTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long GiftValidTillTime {
      get { return giftValidTillTime_; }
      set {
        giftValidTillTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AncientMember);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AncientMember other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Linked != other.Linked) return false;
      if (GiftValidTillTime != other.GiftValidTillTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Linked != false) hash ^= Linked.GetHashCode();
      // Skipping default values keeps the hash of an empty instance at 1, consistent with Equals.
      if (GiftValidTillTime != 0L) hash ^= GiftValidTillTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Linked != false) {
        output.WriteRawTag(8);
        output.WriteBool(Linked);
      }
      if (GiftValidTillTime != 0L) {
        // Tag 16 is field 2 with wire type 0: (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt64(GiftValidTillTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Linked != false) {
        // One tag byte plus one byte for the bool; for example, Linked true with GiftValidTillTime
        // 0 gives a total size of 2.
        size += 1 + 1;
      }
      if (GiftValidTillTime != 0L) {
        // A negative time takes a 10-byte varint plus the tag, 11 bytes in all.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(GiftValidTillTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AncientMember other) {
      if (other == null) {
        return;
      }
      // A merge can never set Linked back to false or the time back to 0.
      if (other.Linked != false) {
        Linked = other.Linked;
      }
      if (other.GiftValidTillTime != 0L) {
        GiftValidTillTime = other.GiftValidTillTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; tags other than 8 and 16 are skipped and not kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Linked = input.ReadBool();
            break;
          }
          case 16: {
            GiftValidTillTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
