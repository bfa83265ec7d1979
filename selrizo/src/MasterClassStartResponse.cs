/*
 * Describes a started session as a protobuf message: a MasterClassType, an int id, a 64-bit end
 * time, an optional nested ResourceUpdate and an int slot count. Fields are set through properties
 * or filled by either MergeFrom overload. WriteTo emits them in field-number order 1 to 5, and
 * CalculateSize gives the matching byte count. Each scalar at its default
 * (UndefinedMasterClassType, 0 or 0L) and a null ResourceUpdate is treated as unset: it is not
 * written, not hashed, and never overwrites a value during merge. As a result, none of these
 * fields can be reset to its default by merging.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace  selrizo {

  #region Messages
  public sealed class MasterClassStartResponse : pb::IMessage<MasterClassStartResponse> {
    private static readonly pb::MessageParser<MasterClassStartResponse> _parser = new pb::MessageParser<MasterClassStartResponse>(() => new MasterClassStartResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MasterClassStartResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is this message's slot in the TeamReflection descriptor's message list, and it
      // must keep matching that list's order.
      get { return TeamReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassStartResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassStartResponse(MasterClassStartResponse other) : this() {
      type_ = other.type_;
      kickerId_ = other.kickerId_;
      endTime_ = other.endTime_;
      // The nested ResourceUpdate is cloned when present, so the copy does not share it with the
      // source. Otherwise it stays null.
      ResourceUpdate = other.resourceUpdate_ != null ? other.ResourceUpdate.Clone() : null;
      freeMasterClassSlots_ = other.freeMasterClassSlots_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassStartResponse Clone() {
      return new MasterClassStartResponse(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// UndefinedMasterClassType is the starting value and counts as unset everywhere below.
    /// </summary>
    private MasterClassType type_ = MasterClassType.UndefinedMasterClassType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "kickerId" field.</summary>
    public const int KickerIdFieldNumber = 2;
    private int kickerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int KickerId {
      get { return kickerId_; }
      set {
        kickerId_ = value;
      }
    }

    /// <summary>Field number for the "endTime" field.</summary>
    public const int EndTimeFieldNumber = 3;
    /// <summary>
    /// EndTime is an int64. At 0 it is left off the wire, so a receiver also reads 0.
    /// </summary>
    private long endTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    /// <summary>Field number for the "resourceUpdate" field.</summary>
    public const int ResourceUpdateFieldNumber = 4;
    /// <summary>
    /// Null means absent. The setter stores whatever it is given, including null.
    /// </summary>
    private ResourceUpdate resourceUpdate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResourceUpdate ResourceUpdate {
      get { return resourceUpdate_; }
      set {
        resourceUpdate_ = value;
      }
    }

    /// <summary>Field number for the "freeMasterClassSlots" field.</summary>
    public const int FreeMasterClassSlotsFieldNumber = 5;
    private int freeMasterClassSlots_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeMasterClassSlots {
      get { return freeMasterClassSlots_; }
      set {
        freeMasterClassSlots_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MasterClassStartResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MasterClassStartResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (KickerId != other.KickerId) return false;
      if (EndTime != other.EndTime) return false;
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      if (FreeMasterClassSlots != other.FreeMasterClassSlots) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields take part. For example, KickerId 5 and FreeMasterClassSlots 3 with
      // the rest default give 1 ^ 5 ^ 3 = 7.
      if (Type != MasterClassType.UndefinedMasterClassType) hash ^= Type.GetHashCode();
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
      if (FreeMasterClassSlots != 0) hash ^= FreeMasterClassSlots.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != MasterClassType.UndefinedMasterClassType) {
        output.WriteRawTag(8);
        // Tag 8 is field 1 as a varint, carrying the enum's integer value.
        output.WriteEnum((int) Type);
      }
      if (KickerId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(KickerId);
      }
      if (EndTime != 0L) {
        // Tag 24 is field 3 as a varint, (3 << 3) | 0.
        output.WriteRawTag(24);
        output.WriteInt64(EndTime);
      }
      if (resourceUpdate_ != null) {
        // Tag 34 is field 4 as length-delimited. WriteMessage prefixes the nested message with its
        // length.
        output.WriteRawTag(34);
        output.WriteMessage(ResourceUpdate);
      }
      if (FreeMasterClassSlots != 0) {
        // Tag 40 is field 5 as a varint.
        output.WriteRawTag(40);
        output.WriteInt32(FreeMasterClassSlots);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != MasterClassType.UndefinedMasterClassType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (KickerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (EndTime != 0L) {
        // One tag byte plus the varint length of the value. For example, EndTime 100 takes 1 byte,
        // giving 2, while any negative value takes 10 bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      if (resourceUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      if (FreeMasterClassSlots != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeMasterClassSlots);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MasterClassStartResponse other) {
      if (other == null) {
        return;
      }
      if (other.Type != MasterClassType.UndefinedMasterClassType) {
        Type = other.Type;
      }
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      // A zero EndTime in the source is ignored, so merging cannot clear a time already set here.
      if (other.EndTime != 0L) {
        EndTime = other.EndTime;
      }
      if (other.resourceUpdate_ != null) {
        // The nested message is created only when missing and then merged into, so its existing
        // fields survive unless the source sets them.
        if (resourceUpdate_ == null) {
          ResourceUpdate = new ResourceUpdate();
        }
        ResourceUpdate.MergeFrom(other.ResourceUpdate);
      }
      if (other.FreeMasterClassSlots != 0) {
        FreeMasterClassSlots = other.FreeMasterClassSlots;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop runs until ReadTag returns 0 at the end of the input. Unrecognised tags are
      // skipped and dropped. A repeated scalar tag leaves the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The cast keeps numbers that have no named MasterClassType member instead of
            // rejecting them.
            Type = (MasterClassType) input.ReadEnum();
            break;
          }
          case 16: {
            KickerId = input.ReadInt32();
            break;
          }
          case 24: {
            EndTime = input.ReadInt64();
            break;
          }
          case 34: {
            // Several occurrences of field 4 are merged into one ResourceUpdate rather than the
            // last one replacing the earlier ones.
            if (resourceUpdate_ == null) {
              ResourceUpdate = new ResourceUpdate();
            }
            input.ReadMessage(ResourceUpdate);
            break;
          }
          case 40: {
            FreeMasterClassSlots = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
