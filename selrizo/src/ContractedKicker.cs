/*
 * Pairs two optional nested messages, a Kicker and a ResourceUpdate, and carries them in protobuf
 * wire format as length-delimited fields 1 and 2. A null field means absent: WriteTo,
 * CalculateSize and GetHashCode skip it, and Equals uses object.Equals so that null matches only
 * null. The copy constructor clones both children. Both MergeFrom overloads merge into existing
 * children, creating empty ones only when none are held, rather than replacing them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ContractedKicker : pb::IMessage<ContractedKicker> {
    private static readonly pb::MessageParser<ContractedKicker> _parser = new pb::MessageParser<ContractedKicker>(() => new ContractedKicker());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ContractedKicker> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Reflection metadata is looked up at position 30 of the message list in
      // SelrizoReflection.Descriptor.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ContractedKicker() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ContractedKicker(ContractedKicker other) : this() {
      // Each non-null child is cloned, so later changes to the copy do not reach the source.
      kicker_ = other.kicker_ != null ? other.kicker_.Clone() : null;
      resourceUpdate_ = other.resourceUpdate_ != null ? other.resourceUpdate_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ContractedKicker Clone() {
      return new ContractedKicker(this);
    }

    /// <summary>Field number for the "kicker" field.</summary>
    public const int KickerFieldNumber = 1;
    private global::selrizo.Kicker kicker_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Kicker Kicker {
      get { return kicker_; }
      set {
        // Stores the given reference without cloning, so the caller and this message share that
        // Kicker; null clears the field.
        kicker_ = value;
      }
    }

    /// <summary>Field number for the "resource_update" field.</summary>
    public const int ResourceUpdateFieldNumber = 2;
    private global::selrizo.ResourceUpdate resourceUpdate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdate ResourceUpdate {
      get { return resourceUpdate_; }
      set {
        resourceUpdate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ContractedKicker);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ContractedKicker other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each child is compared by its own Equals, so two separately built but field-equal Kickers
      // count as equal.
      if (!object.Equals(Kicker, other.Kicker)) return false;
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Seeded with 1, XORing in the hash of each non-null child; a message with neither child set
      // hashes to 1.
      if (kicker_ != null) hash ^= Kicker.GetHashCode();
      if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (kicker_ != null) {
        // Tag 10 = (1 << 3) | 2 and tag 18 = (2 << 3) | 2: both fields are length-delimited
        // messages.
        output.WriteRawTag(10);
        output.WriteMessage(Kicker);
      }
      if (resourceUpdate_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (kicker_ != null) {
        // One tag byte plus the nested size and its length prefix: a Kicker that encodes to 5
        // bytes adds 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Kicker);
      }
      if (resourceUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ContractedKicker other) {
      if (other == null) {
        return;
      }
      if (other.kicker_ != null) {
        // Creates an empty Kicker only when none is held, then merges into it, so values already
        // set and not present in other are kept.
        if (kicker_ == null) {
          Kicker = new global::selrizo.Kicker();
        }
        Kicker.MergeFrom(other.Kicker);
      }
      if (other.resourceUpdate_ != null) {
        if (resourceUpdate_ == null) {
          ResourceUpdate = new global::selrizo.ResourceUpdate();
        }
        ResourceUpdate.MergeFrom(other.ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not kept.
            input.SkipLastField();
            break;
          case 10: {
            // Reading into an existing Kicker means a repeated tag 10 merges with the earlier data
            // instead of replacing it.
            if (kicker_ == null) {
              Kicker = new global::selrizo.Kicker();
            }
            input.ReadMessage(Kicker);
            break;
          }
          case 18: {
            if (resourceUpdate_ == null) {
              ResourceUpdate = new global::selrizo.ResourceUpdate();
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
