/*
 * Holds a bool flag Active and an int32 PackId and moves them through the protobuf wire format as
 * varint fields 1 and 2. False and zero count as unset: WriteTo and CalculateSize leave them out,
 * GetHashCode skips them, and MergeFrom(DoubleBoosters) does not copy them. As a result, a merge
 * can turn Active on but cannot turn it off. Stream parsing accepts the fields in any order, lets
 * the last value read win, and stops at tag 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class DoubleBoosters : pb::IMessage<DoubleBoosters> {
    private static readonly pb::MessageParser<DoubleBoosters> _parser = new pb::MessageParser<DoubleBoosters>(() => new DoubleBoosters());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DoubleBoosters> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Reflection metadata is looked up at position 8 of the message list in
      // SelrizoReflection.Descriptor.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DoubleBoosters() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DoubleBoosters(DoubleBoosters other) : this() {
      // A bool and an int, so a plain field copy already gives an independent instance.
      active_ = other.active_;
      packId_ = other.packId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DoubleBoosters Clone() {
      return new DoubleBoosters(this);
    }

    /// <summary>Field number for the "active" field.</summary>
    public const int ActiveFieldNumber = 1;
    private bool active_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Active {
      get { return active_; }
      set {
        active_ = value;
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DoubleBoosters);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DoubleBoosters other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Active != other.Active) return false;
      if (PackId != other.PackId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Seeded with 1 and XORing in only fields that differ from their defaults; with both unset
      // the hash is 1.
      if (Active != false) hash ^= Active.GetHashCode();
      if (PackId != 0) hash ^= PackId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Active != false) {
        // Tag 8 = (1 << 3) | 0: field 1 as a varint. PackId below uses tag 16 = (2 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteBool(Active);
      }
      if (PackId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PackId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Active != false) {
        // A true bool encodes as the single varint byte 1, so the size is a fixed 1 tag byte plus
        // 1 value byte.
        size += 1 + 1;
      }
      if (PackId != 0) {
        // A PackId of 5 needs 1 varint byte, giving 2; a negative PackId needs 10, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PackId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DoubleBoosters other) {
      if (other == null) {
        return;
      }
      // Only true is copied, so merging in a message whose Active is false leaves the current
      // value unchanged.
      if (other.Active != false) {
        Active = other.Active;
      }
      if (other.PackId != 0) {
        PackId = other.PackId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not kept.
            input.SkipLastField();
            break;
          case 8: {
            Active = input.ReadBool();
            break;
          }
          case 16: {
            PackId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
