/*
 * Holds a response with three int32 fields (Id, BuildingId, FreeBuildingSlots), a 64-bit
 * BuildFinishTime and an optional nested ResourceUpdate message, and reads and writes them in
 * protobuf wire format. Zero scalars and a null ResourceUpdate are left off the wire, and
 * CalculateSize applies the same tests as WriteTo so the computed length matches the bytes
 * written. The nested message is the only field held by reference: the copy constructor clones it,
 * while the setter and both MergeFrom overloads work on the instance already held. Merging, from
 * another object or from a stream, folds incoming data into an existing ResourceUpdate rather than
 * replacing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ComplexUpgradeResponse : pb::IMessage<ComplexUpgradeResponse> {
    private static readonly pb::MessageParser<ComplexUpgradeResponse> _parser = new pb::MessageParser<ComplexUpgradeResponse>(() => new ComplexUpgradeResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ComplexUpgradeResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Reflection metadata is looked up at position 39 of the message list in
      // SelrizoReflection.Descriptor.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[39]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ComplexUpgradeResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ComplexUpgradeResponse(ComplexUpgradeResponse other) : this() {
      id_ = other.id_;
      buildingId_ = other.buildingId_;
      buildFinishTime_ = other.buildFinishTime_;
      // ResourceUpdate is cloned so the copy and the source do not share the nested message; null
      // stays null.
      resourceUpdate_ = other.resourceUpdate_ != null ? other.resourceUpdate_.Clone() : null;
      freeBuildingSlots_ = other.freeBuildingSlots_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ComplexUpgradeResponse Clone() {
      return new ComplexUpgradeResponse(this);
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

    /// <summary>Field number for the "building_id" field.</summary>
    public const int BuildingIdFieldNumber = 2;
    private int buildingId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuildingId {
      get { return buildingId_; }
      set {
        buildingId_ = value;
      }
    }

    /// <summary>Field number for the "build_finish_time" field.</summary>
    public const int BuildFinishTimeFieldNumber = 3;
    /// <summary>
    /// Signed 64-bit value written with WriteInt64, so the whole long range round-trips.
    /// </summary>
    private long buildFinishTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BuildFinishTime {
      get { return buildFinishTime_; }
      set {
        buildFinishTime_ = value;
      }
    }

    /// <summary>Field number for the "resource_update" field.</summary>
    public const int ResourceUpdateFieldNumber = 4;
    private global::selrizo.ResourceUpdate resourceUpdate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdate ResourceUpdate {
      get { return resourceUpdate_; }
      set {
        // No null check: assigning null removes the field from WriteTo, CalculateSize and the
        // hash.
        resourceUpdate_ = value;
      }
    }

    /// <summary>Field number for the "free_building_slots" field.</summary>
    public const int FreeBuildingSlotsFieldNumber = 5;
    private int freeBuildingSlots_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeBuildingSlots {
      get { return freeBuildingSlots_; }
      set {
        freeBuildingSlots_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ComplexUpgradeResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ComplexUpgradeResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (BuildingId != other.BuildingId) return false;
      if (BuildFinishTime != other.BuildFinishTime) return false;
      // object.Equals copes with null on either side: two nulls are equal, null against a set
      // message is not, and otherwise ResourceUpdate's own Equals decides.
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      if (FreeBuildingSlots != other.FreeBuildingSlots) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (BuildingId != 0) hash ^= BuildingId.GetHashCode();
      if (BuildFinishTime != 0L) hash ^= BuildFinishTime.GetHashCode();
      // Tests the backing field, so a null ResourceUpdate adds nothing and no call is made on
      // null.
      if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
      if (FreeBuildingSlots != 0) hash ^= FreeBuildingSlots.GetHashCode();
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
      if (BuildingId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(BuildingId);
      }
      if (BuildFinishTime != 0L) {
        // Tag 24 = (3 << 3) | 0 for field 3 as a varint; below, 34 = (4 << 3) | 2 marks field 4 as
        // length-delimited and 40 = (5 << 3) | 0 marks field 5 as a varint.
        output.WriteRawTag(24);
        output.WriteInt64(BuildFinishTime);
      }
      if (resourceUpdate_ != null) {
        output.WriteRawTag(34);
        // WriteMessage writes the nested message's byte length before its contents.
        output.WriteMessage(ResourceUpdate);
      }
      if (FreeBuildingSlots != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(FreeBuildingSlots);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (BuildingId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuildingId);
      }
      if (BuildFinishTime != 0L) {
        // The constant 1 is the tag byte, which holds field numbers up to 15; a BuildFinishTime of
        // 1000 needs 2 varint bytes, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BuildFinishTime);
      }
      if (resourceUpdate_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested message's own bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      if (FreeBuildingSlots != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeBuildingSlots);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ComplexUpgradeResponse other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.BuildingId != 0) {
        BuildingId = other.BuildingId;
      }
      if (other.BuildFinishTime != 0L) {
        BuildFinishTime = other.BuildFinishTime;
      }
      // Merges into the existing ResourceUpdate, creating an empty one first if needed, so fields
      // set here but absent in other survive.
      if (other.resourceUpdate_ != null) {
        if (resourceUpdate_ == null) {
          ResourceUpdate = new global::selrizo.ResourceUpdate();
        }
        ResourceUpdate.MergeFrom(other.ResourceUpdate);
      }
      if (other.FreeBuildingSlots != 0) {
        FreeBuildingSlots = other.FreeBuildingSlots;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and discarded, so writing this message out again drops
            // them.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            BuildingId = input.ReadInt32();
            break;
          }
          case 24: {
            BuildFinishTime = input.ReadInt64();
            break;
          }
          case 34: {
            // A second occurrence of tag 34 merges into the message read earlier instead of
            // replacing it.
            if (resourceUpdate_ == null) {
              ResourceUpdate = new global::selrizo.ResourceUpdate();
            }
            input.ReadMessage(ResourceUpdate);
            break;
          }
          case 40: {
            FreeBuildingSlots = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
