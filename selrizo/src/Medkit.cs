/*
 * A message with an int Count and a long NextUpdateTime, stored as field 14 of ClubInfo, which
 * clones, compares, merges and serializes it through the methods here. Zero values are skipped
 * when writing, sizing, hashing and merging, so a Medkit with both fields zero writes no bytes of
 * its own. Inside ClubInfo such a Medkit still costs its tag and a zero length byte.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

public sealed class Medkit : pb::IMessage<Medkit> {
  private static readonly pb::MessageParser<Medkit> _parser = new pb::MessageParser<Medkit>(() => new Medkit());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<Medkit> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 33 is this message's position in the SelrizoReflection file descriptor, directly after
    // ClubInfo at 32.
    get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[33]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Medkit() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Medkit(Medkit other) : this() {
    // Both fields are value types, so the copy is fully independent.
    count_ = other.count_;
    nextUpdateTime_ = other.nextUpdateTime_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public Medkit Clone() {
    return new Medkit(this);
  }

  /// <summary>Field number for the "Count" field.</summary>
  public const int CountFieldNumber = 1;
  private int count_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Count {
    get { return count_; }
    set {
      count_ = value;
    }
  }

  /// <summary>Field number for the "NextUpdateTime" field.</summary>
  public const int NextUpdateTimeFieldNumber = 2;
  private long nextUpdateTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long NextUpdateTime {
    get { return nextUpdateTime_; }
    set {
      nextUpdateTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // Anything that is not a Medkit becomes null and compares unequal.
    return Equals(other as Medkit);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(Medkit other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Count != other.Count) return false;
    if (NextUpdateTime != other.NextUpdateTime) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and XORs in only non-zero fields.
    if (Count != 0) hash ^= Count.GetHashCode();
    if (NextUpdateTime != 0L) hash ^= NextUpdateTime.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Count != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Count);
    }
    if (NextUpdateTime != 0L) {
      // NextUpdateTime is field 2 as a varint: 2 × 8 + 0 = 16.
      output.WriteRawTag(16);
      output.WriteInt64(NextUpdateTime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Count != 0) {
      // For example Count 5 costs 1 tag byte plus 1 value byte, 2 in total.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
    }
    if (NextUpdateTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextUpdateTime);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(Medkit other) {
    if (other == null) {
      return;
    }
    // A zero in other never clears a value already set here.
    if (other.Count != 0) {
      Count = other.Count;
    }
    if (other.NextUpdateTime != 0L) {
      NextUpdateTime = other.NextUpdateTime;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown or mismatched tags are skipped and not kept.
          input.SkipLastField();
          break;
        case 8: {
          Count = input.ReadInt32();
          break;
        }
        case 16: {
          NextUpdateTime = input.ReadInt64();
          break;
        }
      }
    }
  }
}

}

#endregion Designer generated code
