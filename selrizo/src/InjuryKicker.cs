/*
 * Records an injury for one kicker as a protobuf message: the kicker's id, an InjuryType value and
 * a 64-bit update time. The field numbers are 1, 3 and 4, and the wire tags follow from them as 8,
 * 24 and 32. Encoding skips any field at its zero value. For a message to round-trip, WriteTo,
 * CalculateSize and MergeFrom(CodedInputStream) must handle the same three fields under the same
 * tags. The enum travels as a plain varint number.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code


namespace selrizo {
  public sealed class InjuryKicker : pb::IMessage<InjuryKicker> {
    private static readonly pb::MessageParser<InjuryKicker> _parser = new pb::MessageParser<InjuryKicker>(() => new InjuryKicker());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InjuryKicker> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[52]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InjuryKicker() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InjuryKicker(InjuryKicker other) : this() {
      kickerId_ = other.kickerId_;
      // All three fields are value types, so assignment alone gives an independent copy.
      injury_ = other.injury_;
      injuryUpdateTime_ = other.injuryUpdateTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InjuryKicker Clone() {
      return new InjuryKicker(this);
    }

    /// <summary>Field number for the "kicker_id" field.</summary>
    public const int KickerIdFieldNumber = 1;
    private int kickerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int KickerId {
      get { return kickerId_; }
      set {
        kickerId_ = value;
      }
    }

    /// <summary>Field number for the "injury" field.</summary>
    public const int InjuryFieldNumber = 3;
    /// <summary>
    /// Starts at the enum's zero value, which is also the value that is never serialized.
    /// </summary>
    private global::selrizo.InjuryType injury_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.InjuryType Injury {
      get { return injury_; }
      set {
        injury_ = value;
      }
    }

    /// <summary>Field number for the "injury_update_time" field.</summary>
    public const int InjuryUpdateTimeFieldNumber = 4;
    private long injuryUpdateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long InjuryUpdateTime {
      get { return injuryUpdateTime_; }
      set {
        injuryUpdateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as InjuryKicker);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InjuryKicker other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KickerId != other.KickerId) return false;
      // The enum is compared by its numeric value, so two matching numbers that name no InjuryType
      // member still count as equal.
      if (Injury != other.Injury) return false;
      if (InjuryUpdateTime != other.InjuryUpdateTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      if (Injury != 0) hash ^= Injury.GetHashCode();
      // 0L marks the time as unset and adds nothing to the hash. Any other value XORs in Int64's
      // hash of it.
      if (InjuryUpdateTime != 0L) hash ^= InjuryUpdateTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (KickerId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(KickerId);
      }
      if (Injury != 0) {
        // 24 is field 3 with varint wire type, (3 << 3) | 0, which matches InjuryFieldNumber.
        output.WriteRawTag(24);
        output.WriteEnum((int) Injury);
      }
      if (InjuryUpdateTime != 0L) {
        output.WriteRawTag(32);
        // 32 is field 4 with varint wire type. The long is written as a signed varint, so a
        // negative time takes 10 bytes.
        output.WriteInt64(InjuryUpdateTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (Injury != 0) {
        // The enum is sized like an int32 varint, so a small member number costs 1 tag byte plus 1
        // value byte.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Injury);
      }
      if (InjuryUpdateTime != 0L) {
        // A time of 1000 costs 1 tag byte plus 2 varint bytes, and the largest positive longs cost
        // 1 + 9.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InjuryUpdateTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InjuryKicker other) {
      if (other == null) {
        return;
      }
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      // A zero in other means unset here, so it never clears an injury already held.
      if (other.Injury != 0) {
        Injury = other.Injury;
      }
      if (other.InjuryUpdateTime != 0L) {
        InjuryUpdateTime = other.InjuryUpdateTime;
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
            KickerId = input.ReadInt32();
            break;
          }
          case 24: {
            // The number read is cast straight to InjuryType, so a value that names no member is
            // kept as its raw number rather than rejected.
            injury_ = (global::selrizo.InjuryType) input.ReadEnum();
            break;
          }
          case 32: {
            // A repeated tag 32 overwrites the earlier time. Unknown tags fall to the default case
            // and are skipped.
            InjuryUpdateTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
