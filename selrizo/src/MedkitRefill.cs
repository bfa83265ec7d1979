/*
 * Holds a protobuf message with a 64-bit NextUpdateTime and an optional nested ResourceUpdate, and
 * implements its binary encoding, decoding, merging, cloning and value equality. CalculateSize and
 * WriteTo both skip default fields (zero time, null ResourceUpdate), so the two must stay in step
 * or the declared length will not match the bytes written. Parser and MergeFrom(CodedInputStream)
 * read by dispatching on wire tags, and they merge into existing state instead of clearing it
 * first.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class MedkitRefill : pb::IMessage<MedkitRefill>
      , pb::IMessage
  {
    /// <summary>
    /// The factory makes a fresh empty instance for each parse, which MergeFrom then fills from the
    /// input.
    /// </summary>
    private static readonly pb::MessageParser<MedkitRefill> _parser = new pb::MessageParser<MedkitRefill>(() => new MedkitRefill());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MedkitRefill> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 must match this message's position among the message types of ResourceReflection's
      // file descriptor.
      get { return global::selrizo.ResourceReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MedkitRefill() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MedkitRefill(MedkitRefill other) : this() {
      nextUpdateTime_ = other.nextUpdateTime_;
      // The nested message is cloned, so editing the copy's ResourceUpdate never reaches the
      // original; a null stays null.
      ResourceUpdate = other.resourceUpdate_ != null ? other.ResourceUpdate.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MedkitRefill Clone() {
      return new MedkitRefill(this);
    }

    /// <summary>Field number for the "next_update_time" field.</summary>
    public const int NextUpdateTimeFieldNumber = 1;
    private long nextUpdateTime_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextUpdateTime {
      get { return nextUpdateTime_; }
      set {
        nextUpdateTime_ = value;
      }
    }

    /// <summary>Field number for the "resource_update" field.</summary>
    public const int ResourceUpdateFieldNumber = 2;
    private global::selrizo.ResourceUpdate resourceUpdate_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdate ResourceUpdate {
      get { return resourceUpdate_; }
      set {
        resourceUpdate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MedkitRefill);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MedkitRefill other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (NextUpdateTime != other.NextUpdateTime) return false;
      // object.Equals returns true when both are null, false when only one is, and otherwise uses
      // ResourceUpdate's own Equals.
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default fields are skipped, so an empty message hashes to 1, and messages that are equal
      // under Equals get the same hash.
      if (NextUpdateTime != 0L) hash ^= NextUpdateTime.GetHashCode();
      if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (NextUpdateTime != 0L) {
        // Tag 8 is field number 1 shifted left by 3, combined with wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteInt64(NextUpdateTime);
      }
      if (resourceUpdate_ != null) {
        // Tag 18 is (2 << 3) | 2: field 2, length-delimited, so WriteMessage puts a length prefix
        // before the nested bytes.
        output.WriteRawTag(18);
        output.WriteMessage(ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (NextUpdateTime != 0L) {
        // One tag byte plus the varint length; for example 300 takes 2 bytes, giving 3, and any
        // negative value takes 10 bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextUpdateTime);
      }
      if (resourceUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MedkitRefill other) {
      if (other == null) {
        return;
      }
      // A zero in other counts as unset, so merging can never reset a nonzero NextUpdateTime back
      // to 0.
      if (other.NextUpdateTime != 0L) {
        NextUpdateTime = other.NextUpdateTime;
      }
      if (other.resourceUpdate_ != null) {
        // The nested message is merged field by field into any existing instance, not replaced.
        if (resourceUpdate_ == null) {
          ResourceUpdate = new global::selrizo.ResourceUpdate();
        }
        ResourceUpdate.MergeFrom(other.ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised fields are skipped and not kept, so parsing and then writing again
            // drops them.
            input.SkipLastField();
            break;
          case 8: {
            // If field 1 appears more than once, the last value wins.
            NextUpdateTime = input.ReadInt64();
            break;
          }
          case 18: {
            // Repeated occurrences of field 2 all merge into the same ResourceUpdate instance.
            if (resourceUpdate_ == null) {
              ResourceUpdate = new global::selrizo.ResourceUpdate();
            }
            input.ReadMessage(ResourceUpdate);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
