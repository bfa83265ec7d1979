/*
 * Represents a protobuf message pairing an int32 kicker id with an optional nested
 * ResourceUpdateList, and handles its binary encoding, decoding, merging, cloning and equality. A
 * null resourceUpdates_ marks the nested message as absent: WriteTo and CalculateSize then omit
 * it, while both MergeFrom overloads create it on first use and merge into it rather than
 * replacing it. The copy constructor clones the nested message, so the clone does not share that
 * reference with the original.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class HealInjuryResponse : pb::IMessage<HealInjuryResponse> {
    private static readonly pb::MessageParser<HealInjuryResponse> _parser = new pb::MessageParser<HealInjuryResponse>(() => new HealInjuryResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HealInjuryResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[58]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HealInjuryResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HealInjuryResponse(HealInjuryResponse other) : this() {
      kickerId_ = other.kickerId_;
      // A null nested message stays null; otherwise its own Clone is called instead of sharing the
      // reference.
      resourceUpdates_ = other.resourceUpdates_ != null ? other.resourceUpdates_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HealInjuryResponse Clone() {
      return new HealInjuryResponse(this);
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

    /// <summary>Field number for the "resource_updates" field.</summary>
    public const int ResourceUpdatesFieldNumber = 2;
    private global::selrizo.ResourceUpdateList resourceUpdates_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdateList ResourceUpdates {
      get { return resourceUpdates_; }
      set {
        // No null check: null is allowed and means the field is not present.
        resourceUpdates_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as HealInjuryResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HealInjuryResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KickerId != other.KickerId) return false;
      // object.Equals treats two nulls as equal, null against non-null as unequal, and otherwise
      // calls the nested message's Equals.
      if (!object.Equals(ResourceUpdates, other.ResourceUpdates)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      // Only a present nested message contributes to the hash.
      if (resourceUpdates_ != null) hash ^= ResourceUpdates.GetHashCode();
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
      if (resourceUpdates_ != null) {
        // Tag 18 is field 2, length-delimited; WriteMessage writes the nested size first, then its
        // bytes.
        output.WriteRawTag(18);
        output.WriteMessage(ResourceUpdates);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (resourceUpdates_ != null) {
        // ComputeMessageSize includes the length prefix, so an empty but present
        // ResourceUpdateList still costs 1 + 1 = 2 bytes, unlike an absent one, which costs 0.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdates);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HealInjuryResponse other) {
      if (other == null) {
        return;
      }
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      if (other.resourceUpdates_ != null) {
        // Merging into an absent field first creates an empty instance so the merge has a target.
        if (resourceUpdates_ == null) {
          ResourceUpdates = new global::selrizo.ResourceUpdateList();
        }
        // The nested message is merged through its own MergeFrom, not replaced wholesale.
        ResourceUpdates.MergeFrom(other.ResourceUpdates);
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
          case 18: {
            // If field 2 appears more than once in the input, later occurrences merge into the
            // same instance instead of replacing it.
            if (resourceUpdates_ == null) {
              ResourceUpdates = new global::selrizo.ResourceUpdateList();
            }
            input.ReadMessage(ResourceUpdates);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
