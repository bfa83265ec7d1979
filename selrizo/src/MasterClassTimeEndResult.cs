/*
 * Reports the end of a timed session as a protobuf message with an int id, an int slot count and
 * an optional nested ResourceUpdate. Values are set through properties or by either MergeFrom
 * overload. WriteTo emits fields 1 to 3 in order, and CalculateSize returns the byte count WriteTo
 * will produce. Zero ints and a null ResourceUpdate mean "unset", so they are not written or
 * hashed and are never copied over existing values on merge. The nested message is merged into
 * rather than swapped out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace  selrizo {

  public sealed class MasterClassTimeEndResult : pb::IMessage<MasterClassTimeEndResult> {
    private static readonly pb::MessageParser<MasterClassTimeEndResult> _parser = new pb::MessageParser<MasterClassTimeEndResult>(() => new MasterClassTimeEndResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MasterClassTimeEndResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 points at this message's entry in TeamReflection's descriptor list, which the
      // library orders by declaration.
      get { return TeamReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassTimeEndResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassTimeEndResult(MasterClassTimeEndResult other) : this() {
      kickerId_ = other.kickerId_;
      freeMasterClassSlots_ = other.freeMasterClassSlots_;
      // A present ResourceUpdate is cloned so the two messages do not share it. A null one is
      // copied as null.
      ResourceUpdate = other.resourceUpdate_ != null ? other.ResourceUpdate.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassTimeEndResult Clone() {
      return new MasterClassTimeEndResult(this);
    }

    /// <summary>Field number for the "kickerId" field.</summary>
    public const int KickerIdFieldNumber = 1;
    private int kickerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int KickerId {
      get { return kickerId_; }
      set {
        kickerId_ = value;
      }
    }

    /// <summary>Field number for the "freeMasterClassSlots" field.</summary>
    public const int FreeMasterClassSlotsFieldNumber = 2;
    private int freeMasterClassSlots_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeMasterClassSlots {
      get { return freeMasterClassSlots_; }
      set {
        freeMasterClassSlots_ = value;
      }
    }

    /// <summary>Field number for the "resourceUpdate" field.</summary>
    public const int ResourceUpdateFieldNumber = 3;
    /// <summary>
    /// Null marks the field as absent, which WriteTo, CalculateSize and GetHashCode each test
    /// before touching it.
    /// </summary>
    private ResourceUpdate resourceUpdate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResourceUpdate ResourceUpdate {
      get { return resourceUpdate_; }
      set {
        resourceUpdate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MasterClassTimeEndResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MasterClassTimeEndResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KickerId != other.KickerId) return false;
      if (FreeMasterClassSlots != other.FreeMasterClassSlots) return false;
      // object.Equals covers the null cases: both null counts as equal, and exactly one null as
      // unequal. Otherwise it calls ResourceUpdate's Equals.
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      if (FreeMasterClassSlots != 0) hash ^= FreeMasterClassSlots.GetHashCode();
      // For example, KickerId 4 and FreeMasterClassSlots 2 with no ResourceUpdate give 1 ^ 4 ^ 2 =
      // 7.
      if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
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
      if (FreeMasterClassSlots != 0) {
        // Tag 16 is field 2 as a varint. Field 2 here is the slot count, not the id.
        output.WriteRawTag(16);
        output.WriteInt32(FreeMasterClassSlots);
      }
      if (resourceUpdate_ != null) {
        // Tag 26 is field 3 as length-delimited, written with its length before the nested bytes.
        output.WriteRawTag(26);
        output.WriteMessage(ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (FreeMasterClassSlots != 0) {
        // The 1 is the tag byte. For example, FreeMasterClassSlots 3 fits in a 1-byte varint,
        // giving 2, while a negative count costs 10 bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FreeMasterClassSlots);
      }
      if (resourceUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MasterClassTimeEndResult other) {
      if (other == null) {
        return;
      }
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      // A source count of 0 is treated as unset, so merging cannot bring a nonzero count back to
      // zero.
      if (other.FreeMasterClassSlots != 0) {
        FreeMasterClassSlots = other.FreeMasterClassSlots;
      }
      if (other.resourceUpdate_ != null) {
        // The nested message is allocated only when missing and then merged, so its set fields are
        // kept unless the source overrides them.
        if (resourceUpdate_ == null) {
          ResourceUpdate = new ResourceUpdate();
        }
        ResourceUpdate.MergeFrom(other.ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading stops when ReadTag returns 0 at the end of the input. Unknown tags are skipped and
      // not stored, and a repeated scalar tag leaves its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            KickerId = input.ReadInt32();
            break;
          }
          case 16: {
            FreeMasterClassSlots = input.ReadInt32();
            break;
          }
          case 26: {
            // Each occurrence of field 3 is merged into the same ResourceUpdate, so split
            // encodings combine into one.
            if (resourceUpdate_ == null) {
              ResourceUpdate = new ResourceUpdate();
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
