/*
 * Carries an int Id, a long EndTime and an optional nested ResourceUpdate, and converts them to
 * and from the protobuf binary format. Zero marks a scalar as unset and null marks the nested
 * message absent; WriteTo, CalculateSize, GetHashCode and both MergeFrom overloads use those same
 * tests. The copy constructor calls Clone on the nested message, both merge paths fill a
 * ResourceUpdate held by this instance, and the property setter stores whatever reference it is
 * given.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class TrainKickerResult : pb::IMessage<TrainKickerResult> {
    private static readonly pb::MessageParser<TrainKickerResult> _parser = new pb::MessageParser<TrainKickerResult>(() => new TrainKickerResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TrainKickerResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 3 in the message list of ResourceReflection's descriptor.
      get { return global::selrizo.ResourceReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainKickerResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainKickerResult(TrainKickerResult other) : this() {
      id_ = other.id_;
      endTime_ = other.endTime_;
      // A null source stays null, so an absent field stays absent in the copy instead of becoming
      // an empty message that WriteTo would then emit.
      ResourceUpdate = other.resourceUpdate_ != null ? other.ResourceUpdate.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainKickerResult Clone() {
      return new TrainKickerResult(this);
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

    /// <summary>Field number for the "resource_update" field.</summary>
    public const int ResourceUpdateFieldNumber = 3;
    /// <summary>
    /// Null means absent; a non-null but empty ResourceUpdate is still written as tag 26 with
    /// length 0.
    /// </summary>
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
      return Equals(other as TrainKickerResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TrainKickerResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (EndTime != other.EndTime) return false;
      // object.Equals is true when both are null and false when only one is, before
      // ResourceUpdate's own Equals runs.
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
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
      if (EndTime != 0L) {
        output.WriteRawTag(16);
        // Plain varint, not zigzag, so a negative EndTime takes 10 bytes after the tag.
        output.WriteInt64(EndTime);
      }
      if (resourceUpdate_ != null) {
        // Tag 26 is field 3 with wire type 2, so WriteMessage puts a length prefix before the
        // nested bytes.
        output.WriteRawTag(26);
        output.WriteMessage(ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (EndTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      if (resourceUpdate_ != null) {
        // ComputeMessageSize counts the nested length prefix as well as the body, matching what
        // WriteMessage emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TrainKickerResult other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.EndTime != 0L) {
        EndTime = other.EndTime;
      }
      if (other.resourceUpdate_ != null) {
        // The nested message is merged field by field, not replaced, so values set here and unset
        // in other's ResourceUpdate survive.
        if (resourceUpdate_ == null) {
          ResourceUpdate = new global::selrizo.ResourceUpdate();
        }
        ResourceUpdate.MergeFrom(other.ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0, which happens at the end of the input.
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
            EndTime = input.ReadInt64();
            break;
          }
          case 26: {
            // If tag 26 appears twice, the second body merges into the instance made for the
            // first, as protobuf does for singular message fields.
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
