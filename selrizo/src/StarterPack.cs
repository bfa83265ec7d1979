/*
 * Carries an int PackId and a long EndTime and converts them to and from the protobuf binary
 * format. Both fields are written only when nonzero, under tags 8 and 16, and
 * MergeFrom(CodedInputStream) reads them back. Unlike the other pack messages, its descriptor
 * comes from SelrizoReflection rather than PackReflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class StarterPack : pb::IMessage<StarterPack> {
    private static readonly pb::MessageParser<StarterPack> _parser = new pb::MessageParser<StarterPack>(() => new StarterPack());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StarterPack> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 among SelrizoReflection's message descriptors. This is a different file
      // descriptor from the one the other pack messages use, and the index must match this
      // message's position there.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StarterPack() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StarterPack(StarterPack other) : this() {
      // Both fields are value types, so the copy shares no state with the source.
      packId_ = other.packId_;
      endTime_ = other.endTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StarterPack Clone() {
      return new StarterPack(this);
    }

    /// <summary>Field number for the "pack_id" field.</summary>
    public const int PackIdFieldNumber = 1;
    private int packId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PackId {
      get { return packId_; }
      set {
        packId_ = value;
      }
    }

    /// <summary>Field number for the "end_time" field.</summary>
    public const int EndTimeFieldNumber = 2;
    private long endTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StarterPack);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StarterPack other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Two instances are equal exactly when both PackId and EndTime match.
      if (PackId != other.PackId) return false;
      if (EndTime != other.EndTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (PackId != 0) hash ^= PackId.GetHashCode();
      // long.GetHashCode XORs the low and high 32-bit halves. PackId 3 and EndTime 5 give 1 ^ 3 =
      // 2, then 2 ^ 5 = 7.
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PackId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PackId);
      }
      if (EndTime != 0L) {
        // 16 is field 2 with varint wire type 0; the int64 is written as a plain varint.
        output.WriteRawTag(16);
        output.WriteInt64(EndTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PackId != 0) {
        // With PackId 4 and EndTime 1000 the size is (1 + 1) + (1 + 2) = 5 bytes. A negative value
        // in either field takes ten varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PackId);
      }
      if (EndTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StarterPack other) {
      if (other == null) {
        return;
      }
      // Zero source fields are not copied, so merging never clears PackId or EndTime.
      if (other.PackId != 0) {
        PackId = other.PackId;
      }
      if (other.EndTime != 0L) {
        EndTime = other.EndTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0. A repeated tag overwrites the earlier value, and any other
      // tag is skipped and not kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PackId = input.ReadInt32();
            break;
          }
          case 16: {
            EndTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
