/*
 * Reports a building's id and new level, an optional ResourceUpdate message and a count of free
 * building slots, as a protobuf message that can be encoded, decoded, merged, cloned and compared
 * by value. The nested ResourceUpdate is the one field with a null state: null means absent, and
 * each method checks that field before using it. Merging, from another instance or from a stream,
 * fills an existing ResourceUpdate in place and creates one only when none is held yet. The int
 * fields are simply overwritten whenever the incoming value is non-zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class BuildingLevelChange : pb::IMessage<BuildingLevelChange> {
    private static readonly pb::MessageParser<BuildingLevelChange> _parser = new pb::MessageParser<BuildingLevelChange>(() => new BuildingLevelChange());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BuildingLevelChange> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 40 picks this message from the message types declared in the main descriptor; it
      // must follow that descriptor's order.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[40]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuildingLevelChange() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuildingLevelChange(BuildingLevelChange other) : this() {
      id_ = other.id_;
      level_ = other.level_;
      // A non-null ResourceUpdate is cloned, so the copy and the source do not share that nested
      // message; null stays null.
      resourceUpdate_ = other.resourceUpdate_ != null ? other.resourceUpdate_.Clone() : null;
      freeBuildingSlots_ = other.freeBuildingSlots_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuildingLevelChange Clone() {
      return new BuildingLevelChange(this);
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

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 2;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "resource_update" field.</summary>
    public const int ResourceUpdateFieldNumber = 3;
    /// <summary>
    /// Null means the field is absent. The setter stores the given reference as is, so a caller who
    /// keeps that object can change this message through it.
    /// </summary>
    private global::selrizo.ResourceUpdate resourceUpdate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdate ResourceUpdate {
      get { return resourceUpdate_; }
      set {
        resourceUpdate_ = value;
      }
    }

    /// <summary>Field number for the "free_building_slots" field.</summary>
    public const int FreeBuildingSlotsFieldNumber = 4;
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
      return Equals(other as BuildingLevelChange);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BuildingLevelChange other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Level != other.Level) return false;
      // object.Equals handles null on either side and otherwise uses ResourceUpdate's own
      // equality.
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      if (FreeBuildingSlots != other.FreeBuildingSlots) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      // Tests the backing field for null before calling GetHashCode, so an absent update adds
      // nothing to the hash.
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
      if (Level != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Level);
      }
      if (resourceUpdate_ != null) {
        // Tag 26 is field 3, length-delimited: the nested message goes out with a length prefix,
        // even when it encodes to zero bytes itself.
        output.WriteRawTag(26);
        output.WriteMessage(ResourceUpdate);
      }
      if (FreeBuildingSlots != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(FreeBuildingSlots);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (resourceUpdate_ != null) {
        // ComputeMessageSize counts the nested length prefix plus its bytes, so an empty update
        // still adds 2: the tag and a zero length.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      if (FreeBuildingSlots != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeBuildingSlots);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BuildingLevelChange other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.resourceUpdate_ != null) {
        // A new empty ResourceUpdate is made only when none is held, so an existing one is merged
        // into field by field instead of being replaced.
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
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            Level = input.ReadInt32();
            break;
          }
          case 26: {
            // Several tag 26 entries in one stream all merge into the same ResourceUpdate instead
            // of the last one winning, unlike the int fields.
            if (resourceUpdate_ == null) {
              ResourceUpdate = new global::selrizo.ResourceUpdate();
            }
            input.ReadMessage(ResourceUpdate);
            break;
          }
          case 32: {
            // Tag 32 is field 4 as a varint; a repeated entry overwrites the earlier value.
            FreeBuildingSlots = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
