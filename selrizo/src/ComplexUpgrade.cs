/*
 * Holds four numeric fields, three 32-bit values and a 64-bit finish time, as a proto3 message and
 * converts them to and from the protobuf binary format. WriteTo writes each non-zero field as a
 * varint with its tag, in field order. CalculateSize repeats the same checks to predict the byte
 * count, and MergeFrom(CodedInputStream) reverses the encoding until the input ends. Equals,
 * GetHashCode and MergeFrom(ComplexUpgrade) all treat zero as unset, so a default instance
 * serializes to nothing and hashes to 1. Its descriptor is entry 36 of SelrizoReflection's
 * descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ComplexUpgrade : pb::IMessage<ComplexUpgrade> {
    private static readonly pb::MessageParser<ComplexUpgrade> _parser = new pb::MessageParser<ComplexUpgrade>(() => new ComplexUpgrade());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ComplexUpgrade> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 36 in SelrizoReflection's message list. The lookup is by index, so that list's
      // order fixes which descriptor this class reports.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[36]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ComplexUpgrade() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ComplexUpgrade(ComplexUpgrade other) : this() {
      // Every field is a value type, so copying them gives an independent clone with no shared
      // state.
      id_ = other.id_;
      buildingId_ = other.buildingId_;
      level_ = other.level_;
      buildFinishTime_ = other.buildFinishTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ComplexUpgrade Clone() {
      return new ComplexUpgrade(this);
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

    /// <summary>Field number for the "buildingId" field.</summary>
    public const int BuildingIdFieldNumber = 2;
    private int buildingId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuildingId {
      get { return buildingId_; }
      set {
        buildingId_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 3;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "build_finish_time" field.</summary>
    public const int BuildFinishTimeFieldNumber = 4;
    /// <summary>
    /// Stored as a 64-bit integer with no unit or range enforced here; any long, including a
    /// negative one, round-trips through the wire format.
    /// </summary>
    private long buildFinishTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BuildFinishTime {
      get { return buildFinishTime_; }
      set {
        buildFinishTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ComplexUpgrade);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ComplexUpgrade other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (BuildingId != other.BuildingId) return false;
      if (Level != other.Level) return false;
      // Compares all four values field by field; the reference check above is only a shortcut.
      if (BuildFinishTime != other.BuildFinishTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash is seeded with 1 and XORed only with non-zero fields, so two messages equal under
      // Equals always get the same hash.
      if (Id != 0) hash ^= Id.GetHashCode();
      if (BuildingId != 0) hash ^= BuildingId.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (BuildFinishTime != 0L) hash ^= BuildFinishTime.GetHashCode();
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
      if (Level != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Level);
      }
      if (BuildFinishTime != 0L) {
        // Tag 32 is field 4 with wire type 0, computed as (4 << 3) | 0; tags 8, 16 and 24 above
        // are fields 1 to 3 built the same way.
        output.WriteRawTag(32);
        output.WriteInt64(BuildFinishTime);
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
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (BuildFinishTime != 0L) {
        // ComputeInt64Size gives the varint length: a value below 128 takes 1 byte and each
        // further 7 bits adds one. A value of 2^40 needs 41 bits, so it takes 6 bytes plus the
        // tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BuildFinishTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ComplexUpgrade other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.BuildingId != 0) {
        BuildingId = other.BuildingId;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.BuildFinishTime != 0L) {
        // A zero in other is treated as unset and cannot clear BuildFinishTime here; assigning 0
        // directly is the only way to reset it.
        BuildFinishTime = other.BuildFinishTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Unknown tags go to SkipLastField and are skipped, not read as the wrong type. This
      // includes a known field number sent with a different wire type, such as field 1 arriving as
      // tag 10.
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
            BuildingId = input.ReadInt32();
            break;
          }
          case 24: {
            Level = input.ReadInt32();
            break;
          }
          case 32: {
            BuildFinishTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
