/*
 * Holds five numeric values (all time, active time, launch count, last active date, speed) as a
 * protobuf message with binary encoding, field-wise merging, cloning, value equality and JSON
 * diagnostic text. WriteTo, CalculateSize, GetHashCode and MergeFrom(ActivityInfo) all treat zero
 * as absent, so zero fields take no bytes on the wire and fields missing from the input read back
 * as 0. The five tags 8, 16, 24, 32 and 40 written in WriteTo are the same ones recognized in
 * MergeFrom(CodedInputStream), and the two must change together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ActivityInfo : pb::IMessage<ActivityInfo> {
    private static readonly pb::MessageParser<ActivityInfo> _parser = new pb::MessageParser<ActivityInfo>(() => new ActivityInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ActivityInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 31 locates this type in SelrizoReflection's descriptor list of message types.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[31]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActivityInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActivityInfo(ActivityInfo other) : this() {
      // Every field is a value type, so a field-by-field copy gives a fully independent clone.
      allTime_ = other.allTime_;
      activeTime_ = other.activeTime_;
      launches_ = other.launches_;
      lastActiveDate_ = other.lastActiveDate_;
      speed_ = other.speed_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActivityInfo Clone() {
      return new ActivityInfo(this);
    }

    /// <summary>Field number for the "all_time" field.</summary>
    public const int AllTimeFieldNumber = 1;
    private long allTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AllTime {
      get { return allTime_; }
      set {
        allTime_ = value;
      }
    }

    /// <summary>Field number for the "active_time" field.</summary>
    public const int ActiveTimeFieldNumber = 2;
    private long activeTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ActiveTime {
      get { return activeTime_; }
      set {
        activeTime_ = value;
      }
    }

    /// <summary>Field number for the "launches" field.</summary>
    public const int LaunchesFieldNumber = 3;
    private int launches_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Launches {
      get { return launches_; }
      set {
        launches_ = value;
      }
    }

    /// <summary>Field number for the "last_active_date" field.</summary>
    public const int LastActiveDateFieldNumber = 4;
    private long lastActiveDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastActiveDate {
      get { return lastActiveDate_; }
      set {
        lastActiveDate_ = value;
      }
    }

    /// <summary>Field number for the "speed" field.</summary>
    public const int SpeedFieldNumber = 5;
    private int speed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Speed {
      get { return speed_; }
      set {
        speed_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ActivityInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ActivityInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order and the first difference returns false.
      if (AllTime != other.AllTime) return false;
      if (ActiveTime != other.ActiveTime) return false;
      if (Launches != other.Launches) return false;
      if (LastActiveDate != other.LastActiveDate) return false;
      if (Speed != other.Speed) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are left out of the XOR so an all-zero message hashes to 1, matching Equals,
      // which treats any two all-zero messages as equal.
      if (AllTime != 0L) hash ^= AllTime.GetHashCode();
      if (ActiveTime != 0L) hash ^= ActiveTime.GetHashCode();
      if (Launches != 0) hash ^= Launches.GetHashCode();
      if (LastActiveDate != 0L) hash ^= LastActiveDate.GetHashCode();
      if (Speed != 0) hash ^= Speed.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AllTime != 0L) {
        // Each tag is the field number shifted left three bits with wire type 0: field 1 gives 8,
        // 2 gives 16, 3 gives 24, 4 gives 32, 5 gives 40.
        output.WriteRawTag(8);
        output.WriteInt64(AllTime);
      }
      if (ActiveTime != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(ActiveTime);
      }
      if (Launches != 0) {
        output.WriteRawTag(24);
        // Int32 values are written as varints; a negative Launches is sign-extended and takes 10
        // bytes.
        output.WriteInt32(Launches);
      }
      if (LastActiveDate != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(LastActiveDate);
      }
      if (Speed != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Speed);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AllTime != 0L) {
        // Each present field adds one tag byte plus its varint length; for example Launches = 300
        // needs a 2-byte varint, adding 1 + 2 = 3 to the total.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllTime);
      }
      if (ActiveTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ActiveTime);
      }
      if (Launches != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Launches);
      }
      if (LastActiveDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastActiveDate);
      }
      if (Speed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Speed);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ActivityInfo other) {
      if (other == null) {
        return;
      }
      // Only non-zero values from other are copied, so a merge can change a field but never reset
      // it to 0.
      if (other.AllTime != 0L) {
        AllTime = other.AllTime;
      }
      if (other.ActiveTime != 0L) {
        ActiveTime = other.ActiveTime;
      }
      if (other.Launches != 0) {
        Launches = other.Launches;
      }
      if (other.LastActiveDate != 0L) {
        LastActiveDate = other.LastActiveDate;
      }
      if (other.Speed != 0) {
        Speed = other.Speed;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0; if a tag appears twice, the later value overwrites
      // the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than the five known ones are skipped and not stored, so re-serializing
            // the message drops them.
            input.SkipLastField();
            break;
          case 8: {
            AllTime = input.ReadInt64();
            break;
          }
          case 16: {
            ActiveTime = input.ReadInt64();
            break;
          }
          case 24: {
            Launches = input.ReadInt32();
            break;
          }
          case 32: {
            LastActiveDate = input.ReadInt64();
            break;
          }
          case 40: {
            Speed = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
