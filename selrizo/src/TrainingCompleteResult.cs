/*
 * Carries a nested Kicker message, an int32 count and a nested ResourceUpdate message, and
 * converts them to and from protobuf binary form. The message fields use null for absent and the
 * integer uses 0, and WriteTo, CalculateSize, GetHashCode and MergeFrom(TrainingCompleteResult)
 * test those same conditions, so a new field must be handled the same way in each. Parsing and
 * merging create nested objects only when needed and merge into them rather than replacing them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace selrizo {
  public sealed class TrainingCompleteResult : pb::IMessage<TrainingCompleteResult> {
    private static readonly pb::MessageParser<TrainingCompleteResult> _parser = new pb::MessageParser<TrainingCompleteResult>(() => new TrainingCompleteResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TrainingCompleteResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 17 must match this message's position among the schema's top-level messages, or
      // Descriptor returns another type's metadata.
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainingCompleteResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainingCompleteResult(TrainingCompleteResult other) : this() {
      // Nested messages are deep-cloned, so later edits to the copy's Kicker or ResourceUpdate
      // don't reach the source; a null stays null.
      Kicker = other.kicker_ != null ? other.Kicker.Clone() : null;
      freeTrainingSlots_ = other.freeTrainingSlots_;
      ResourceUpdate = other.resourceUpdate_ != null ? other.ResourceUpdate.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainingCompleteResult Clone() {
      return new TrainingCompleteResult(this);
    }

    public const int KickerFieldNumber = 1;
    private global::selrizo.Kicker kicker_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Kicker Kicker {
      get { return kicker_; }
      // The setter accepts null, which marks the field absent: it is then left out of WriteTo,
      // CalculateSize and the hash.
      set {
        kicker_ = value;
      }
    }

    public const int FreeTrainingSlotsFieldNumber = 2;
    private int freeTrainingSlots_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeTrainingSlots {
      get { return freeTrainingSlots_; }
      set {
        freeTrainingSlots_ = value;
      }
    }

    public const int ResourceUpdateFieldNumber = 3;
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
      return Equals(other as TrainingCompleteResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TrainingCompleteResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Kicker, other.Kicker)) return false;
      if (FreeTrainingSlots != other.FreeTrainingSlots) return false;
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (kicker_ != null) hash ^= Kicker.GetHashCode();
      // A zero count is treated as absent, matching WriteTo; since 0 hashes to 0, the skip leaves
      // the result unchanged.
      if (FreeTrainingSlots != 0) hash ^= FreeTrainingSlots.GetHashCode();
      if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (kicker_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Kicker);
      }
      // Tag 16 is field 2 with wire type 0; FreeTrainingSlots = 5 is written as 16 then 5, and a
      // negative value takes ten varint bytes.
      if (FreeTrainingSlots != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FreeTrainingSlots);
      }
      if (resourceUpdate_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (kicker_ != null) {
        // One tag byte plus ComputeMessageSize, which counts the length prefix and the body;
        // FreeTrainingSlots = 5 likewise adds 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Kicker);
      }
      if (FreeTrainingSlots != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeTrainingSlots);
      }
      if (resourceUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TrainingCompleteResult other) {
      if (other == null) {
        return;
      }
      // A nested message is merged field by field into this object's own instance, which is
      // created first if missing, instead of the source's reference being taken.
      if (other.kicker_ != null) {
        if (kicker_ == null) {
          kicker_ = new global::selrizo.Kicker();
        }
        Kicker.MergeFrom(other.Kicker);
      }
      // Because 0 means absent, merging cannot reset FreeTrainingSlots to 0; a non-zero value
      // overwrites.
      if (other.FreeTrainingSlots != 0) {
        FreeTrainingSlots = other.FreeTrainingSlots;
      }
      if (other.resourceUpdate_ != null) {
        if (resourceUpdate_ == null) {
          resourceUpdate_ = new global::selrizo.ResourceUpdate();
        }
        ResourceUpdate.MergeFrom(other.ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not kept.
          default:
            input.SkipLastField();
            break;
          // ReadMessage reads the length prefix and fills the existing kicker_, so a Kicker that
          // appears twice in the input is merged, not replaced.
          case 10: {
            if (kicker_ == null) {
              kicker_ = new global::selrizo.Kicker();
            }
            input.ReadMessage(kicker_);
            break;
          }
          // A repeated occurrence simply overwrites, so the last value wins.
          case 16: {
            FreeTrainingSlots = input.ReadInt32();
            break;
          }
          case 26: {
            if (resourceUpdate_ == null) {
              resourceUpdate_ = new global::selrizo.ResourceUpdate();
            }
            input.ReadMessage(resourceUpdate_);
            break;
          }
        }
      }
    }

  }
}
