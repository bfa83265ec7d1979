/*
 * PurchaseKicker is a protocol buffer message that combines an int32 id with two optional nested
 * messages, a Kicker and a ResourceUpdate. The id is omitted at zero, while the nested fields use
 * null to mean absent. Reading through Parser or MergeFrom(CodedInputStream) creates each nested
 * instance the first time its tag appears and merges later data into it. WriteTo emits fields in
 * field-number order, and CalculateSize must count exactly the same bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class PurchaseKicker : pb::IMessage<PurchaseKicker> {
    private static readonly pb::MessageParser<PurchaseKicker> _parser = new pb::MessageParser<PurchaseKicker>(() => new PurchaseKicker());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PurchaseKicker> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor comes from a fixed position in SelrizoReflection's message list, so the
      // index must follow that list's order.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PurchaseKicker() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PurchaseKicker(PurchaseKicker other) : this() {
      // The id is copied by value, while Kicker and ResourceUpdate are cloned, so the copy shares
      // no nested instance with the original.
      id_ = other.id_;
      kicker_ = other.kicker_ != null ? other.kicker_.Clone() : null;
      resourceUpdate_ = other.resourceUpdate_ != null ? other.resourceUpdate_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PurchaseKicker Clone() {
      return new PurchaseKicker(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Zero is the default and is left off the wire, so after a round trip an id of 0 cannot be
    /// told apart from a missing id.
    /// </summary>
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "kicker" field.</summary>
    public const int KickerFieldNumber = 2;
    /// <summary>
    /// Null means absent; the setter keeps the given reference, so later changes to that Kicker
    /// appear in this message.
    /// </summary>
    private global::selrizo.Kicker kicker_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Kicker Kicker {
      get { return kicker_; }
      set {
        kicker_ = value;
      }
    }

    /// <summary>Field number for the "resource_update" field.</summary>
    public const int ResourceUpdateFieldNumber = 3;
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
      return Equals(other as PurchaseKicker);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PurchaseKicker other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      // Two nulls count as equal, but a null Kicker and an empty one do not.
      if (!object.Equals(Kicker, other.Kicker)) return false;
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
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
      // Tag 8 is field 1 as a varint; tags 18 and 26 are fields 2 and 3, length-delimited, as (n
      // << 3) | 2.
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (kicker_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Kicker);
      }
      if (resourceUpdate_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // An Id of 5 adds 1 + 1 = 2 bytes; a negative Id is sign-extended to a 10-byte varint and
        // adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (kicker_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Kicker);
      }
      if (resourceUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PurchaseKicker other) {
      if (other == null) {
        return;
      }
      // A zero source id leaves this Id unchanged.
      if (other.Id != 0) {
        Id = other.Id;
      }
      // The source Kicker is merged into the existing one, or into a new empty one, so fields set
      // only on this side are kept.
      if (other.kicker_ != null) {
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
      // The loop runs until ReadTag returns 0 at end of input, and tags this class does not define
      // are passed over by SkipLastField without error.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 18: {
            // Repeated occurrences of tag 18 merge into the same Kicker rather than replacing it.
            if (kicker_ == null) {
              Kicker = new global::selrizo.Kicker();
            }
            input.ReadMessage(Kicker);
            break;
          }
          case 26: {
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
