/*
 * Describes a building with an id, a level, a build finish time, a float resource amount and a
 * list of ComplexUpgrade messages, as a protobuf message that can be encoded, decoded, merged,
 * cloned and compared by value. Scalars are left out of the output when zero. The upgrades list is
 * created once and never replaced, and it writes and sizes itself through a shared static codec.
 * Decoding walks tags until the stream ends, keeping the last value seen for each scalar and
 * appending every upgrade entry. CalculateSize mirrors WriteTo field by field, so a change to one
 * must be made in the other.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class Building : pb::IMessage<Building> {
    private static readonly pb::MessageParser<Building> _parser = new pb::MessageParser<Building>(() => new Building());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Building> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 35 picks this message from the message types declared in the main descriptor; it
      // must follow that descriptor's order.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[35]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Building() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Building(Building other) : this() {
      id_ = other.id_;
      level_ = other.level_;
      buildFinishTime_ = other.buildFinishTime_;
      availableResource_ = other.availableResource_;
      // Upgrades are copied through the list's Clone, so the new building owns a separate list.
      upgrades_ = other.upgrades_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Building Clone() {
      return new Building(this);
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

    /// <summary>Field number for the "build_finish_time" field.</summary>
    public const int BuildFinishTimeFieldNumber = 3;
    private long buildFinishTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BuildFinishTime {
      get { return buildFinishTime_; }
      set {
        buildFinishTime_ = value;
      }
    }

    /// <summary>Field number for the "available_resource" field.</summary>
    public const int AvailableResourceFieldNumber = 4;
    /// <summary>
    /// Held as a 32-bit float, so it travels as four fixed bytes rather than as a varint.
    /// </summary>
    private float availableResource_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float AvailableResource {
      get { return availableResource_; }
      set {
        availableResource_ = value;
      }
    }

    /// <summary>Field number for the "upgrades" field.</summary>
    public const int UpgradesFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with length-delimited wire type: each upgrade is written as its own
    /// tagged, length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.ComplexUpgrade> _repeated_upgrades_codec
        = pb::FieldCodec.ForMessage(42, global::selrizo.ComplexUpgrade.Parser);
    private readonly pbc::RepeatedField<global::selrizo.ComplexUpgrade> upgrades_ = new pbc::RepeatedField<global::selrizo.ComplexUpgrade>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.ComplexUpgrade> Upgrades {
      get { return upgrades_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Building);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Building other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Level != other.Level) return false;
      if (BuildFinishTime != other.BuildFinishTime) return false;
      // Floats compare by bit pattern: two NaN values with the same bits count as equal, while 0.0
      // and -0.0 do not.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(AvailableResource, other.AvailableResource)) return false;
      if(!upgrades_.Equals(other.upgrades_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XOR over the non-default fields, starting from 1; with Id 5 and Level 5 the two terms
      // cancel and leave 1 before the remaining fields, although Equals still tells such buildings
      // apart.
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (BuildFinishTime != 0L) hash ^= BuildFinishTime.GetHashCode();
      if (AvailableResource != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(AvailableResource);
      hash ^= upgrades_.GetHashCode();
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
      if (BuildFinishTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(BuildFinishTime);
      }
      if (AvailableResource != 0F) {
        // Tag 37 is field 4 with fixed 32-bit wire type (4 << 3 | 5); -0.0 equals 0F in this test,
        // so it is left out as well.
        output.WriteRawTag(37);
        output.WriteFloat(AvailableResource);
      }
      upgrades_.WriteTo(output, _repeated_upgrades_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // Tag byte plus varint size: Id 1 costs 2 bytes, while a negative Id takes a 10-byte
        // varint, 11 in all.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (BuildFinishTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BuildFinishTime);
      }
      if (AvailableResource != 0F) {
        // One tag byte plus four fixed bytes, so any non-zero resource adds exactly 5.
        size += 1 + 4;
      }
      size += upgrades_.CalculateSize(_repeated_upgrades_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Building other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      // A zero BuildFinishTime in other leaves the current value in place, so merging can never
      // clear a field back to zero.
      if (other.BuildFinishTime != 0L) {
        BuildFinishTime = other.BuildFinishTime;
      }
      if (other.AvailableResource != 0F) {
        AvailableResource = other.AvailableResource;
      }
      // Upgrades from other are appended to the existing list, so merging the same building twice
      // repeats its upgrades.
      upgrades_.Add(other.upgrades_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields are skipped and lost; they do not reappear on the next WriteTo.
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
          case 24: {
            BuildFinishTime = input.ReadInt64();
            break;
          }
          case 37: {
            AvailableResource = input.ReadFloat();
            break;
          }
          // Each tag 42 adds one parsed upgrade, which keeps upgrades in the order they appear in
          // the stream.
          case 42: {
            upgrades_.AddEntriesFrom(input, _repeated_upgrades_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
