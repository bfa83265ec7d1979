/*
 * Holds one resource change as three proto3 scalar fields: a ResourceType, an absolute amount and
 * a signed delta. Binary encoding and decoding are written out field by field. WriteTo and
 * CalculateSize skip any field at its default value (the undefined type or zero), so the two
 * methods must test the same conditions or the computed size will not match the bytes written.
 * Decoding goes through the shared Parser or MergeFrom(CodedInputStream), which dispatches on raw
 * tag values. Clone, Equals and GetHashCode treat the three fields as the whole value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ResourceUpdate : pb::IMessage<ResourceUpdate> {
    /// <summary>
    /// A single parser instance is shared by all callers. For each parse it creates an empty
    /// ResourceUpdate and fills it through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ResourceUpdate> _parser = new pb::MessageParser<ResourceUpdate>(() => new ResourceUpdate());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResourceUpdate> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 must stay aligned with this type's position in the type list registered in
      // ResourceReflection.
      get { return global::selrizo.ResourceReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResourceUpdate() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResourceUpdate(ResourceUpdate other) : this() {
      // All three fields are value types, so the copy shares no state with the source.
      type_ = other.type_;
      actualAmount_ = other.actualAmount_;
      delta_ = other.delta_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResourceUpdate Clone() {
      return new ResourceUpdate(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Starts at the undefined type, which WriteTo, CalculateSize and MergeFrom treat as unset.
    /// </summary>
    private global::selrizo.ResourceType type_ = global::selrizo.ResourceType.UndefinedResourceType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "actual_amount" field.</summary>
    public const int ActualAmountFieldNumber = 2;
    private long actualAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ActualAmount {
      get { return actualAmount_; }
      set {
        actualAmount_ = value;
      }
    }

    /// <summary>Field number for the "delta" field.</summary>
    public const int DeltaFieldNumber = 3;
    private long delta_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Delta {
      get { return delta_; }
      set {
        delta_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ResourceUpdate);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ResourceUpdate other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (ActualAmount != other.ActualAmount) return false;
      if (Delta != other.Delta) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starting at 1 and XOR-ing in only non-default fields gives an all-default message the hash
      // 1. Equal messages have equal fields, so the hash stays consistent with Equals.
      int hash = 1;
      if (Type != global::selrizo.ResourceType.UndefinedResourceType) hash ^= Type.GetHashCode();
      if (ActualAmount != 0L) hash ^= ActualAmount.GetHashCode();
      if (Delta != 0L) hash ^= Delta.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != global::selrizo.ResourceType.UndefinedResourceType) {
        // Tag 8 is field 1 with varint wire type 0 (1 << 3 | 0); tags 16 and 24 below are fields 2
        // and 3 built the same way. A zero Delta is never written, so a reader cannot tell it
        // apart from an absent one.
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (ActualAmount != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(ActualAmount);
      }
      if (Delta != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Delta);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::selrizo.ResourceType.UndefinedResourceType) {
        // Each tag here fits in one byte, hence the 1; the varint length of the value is added to
        // it.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (ActualAmount != 0L) {
        // For example, ActualAmount 300 takes 2 varint bytes and adds 3. Any negative int64 takes
        // 10 varint bytes and adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ActualAmount);
      }
      if (Delta != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Delta);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResourceUpdate other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite the current ones, so merging cannot reset a field. A
      // merged-in Delta of 0 leaves the current Delta in place.
      if (other.Type != global::selrizo.ResourceType.UndefinedResourceType) {
        Type = other.Type;
      }
      if (other.ActualAmount != 0L) {
        ActualAmount = other.ActualAmount;
      }
      if (other.Delta != 0L) {
        Delta = other.Delta;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears more
      // than once keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept, including a known field number sent with a
            // different wire type. Writing the message out again drops them.
            input.SkipLastField();
            break;
          case 8: {
            // An enum number with no named ResourceType member is stored as the cast value rather
            // than rejected.
            Type = (global::selrizo.ResourceType) input.ReadEnum();
            break;
          }
          case 16: {
            ActualAmount = input.ReadInt64();
            break;
          }
          case 24: {
            Delta = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
