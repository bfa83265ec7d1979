/*
 * Holds one message with an int Id and two optional nested messages, ResourceUpdateList and
 * Kicker, and converts it to and from the protobuf binary format. WriteTo and CalculateSize skip a
 * zero Id and null nested messages, so a default instance encodes to zero bytes.
 * MergeFrom(CodedInputStream) rebuilds the fields from tags 8, 18 and 26. Equals, GetHashCode and
 * the copy constructor treat those three fields as the whole state.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ShopPack : pb::IMessage<ShopPack> {
    /// <summary>
    /// The factory gives each parse a fresh empty instance, which the parser then fills through
    /// MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ShopPack> _parser = new pb::MessageParser<ShopPack>(() => new ShopPack());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ShopPack> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 selects this type among the message descriptors of PackReflection's file, so it
      // must stay equal to this message's position there.
      get { return global::selrizo.PackReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShopPack() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShopPack(ShopPack other) : this() {
      id_ = other.id_;
      // Nested messages go through their own Clone instead of plain reference assignment; a null
      // one stays null.
      resourceUpdates_ = other.resourceUpdates_ != null ? other.resourceUpdates_.Clone() : null;
      kicker_ = other.kicker_ != null ? other.kicker_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShopPack Clone() {
      return new ShopPack(this);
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

    /// <summary>Field number for the "resource_updates" field.</summary>
    public const int ResourceUpdatesFieldNumber = 2;
    private global::selrizo.ResourceUpdateList resourceUpdates_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdateList ResourceUpdates {
      get { return resourceUpdates_; }
      set {
        resourceUpdates_ = value;
      }
    }

    /// <summary>Field number for the "kicker" field.</summary>
    public const int KickerFieldNumber = 3;
    private global::selrizo.Kicker kicker_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Kicker Kicker {
      get { return kicker_; }
      set {
        kicker_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ShopPack);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ShopPack other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (!object.Equals(ResourceUpdates, other.ResourceUpdates)) return false;
      if (!object.Equals(Kicker, other.Kicker)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields are XORed into the start value 1, which matches how a zero Id and
      // a null field count as unset. For example, Id 5 with both nested fields null gives 1 ^ 5 =
      // 4.
      if (Id != 0) hash ^= Id.GetHashCode();
      if (resourceUpdates_ != null) hash ^= ResourceUpdates.GetHashCode();
      if (kicker_ != null) hash ^= Kicker.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        // 8 is field number 1 shifted left three bits, with wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (resourceUpdates_ != null) {
        // 18 is field 2 with wire type 2, so WriteMessage writes the nested message's length
        // before its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(ResourceUpdates);
      }
      if (kicker_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Kicker);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // One tag byte is enough for field numbers under 16. The varint takes one to five bytes
        // for non-negative values and ten for negative ones, so Id 300 costs 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (resourceUpdates_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdates);
      }
      if (kicker_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Kicker);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ShopPack other) {
      if (other == null) {
        return;
      }
      // A zero in the source looks the same as an unset field, so it never overwrites a nonzero
      // Id.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.resourceUpdates_ != null) {
        // A nested message present in the source is merged into the existing one, which is created
        // empty first if needed, instead of replacing it.
        if (resourceUpdates_ == null) {
          ResourceUpdates = new global::selrizo.ResourceUpdateList();
        }
        ResourceUpdates.MergeFrom(other.ResourceUpdates);
      }
      if (other.kicker_ != null) {
        if (kicker_ == null) {
          Kicker = new global::selrizo.Kicker();
        }
        Kicker.MergeFrom(other.Kicker);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, and that ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including a known field number with another wire type, are skipped and
            // not kept, so encoding this instance again leaves them out.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 18: {
            // A second occurrence of field 2 merges into the same instance, while a repeated tag 8
            // just overwrites Id, so the last value wins.
            if (resourceUpdates_ == null) {
              ResourceUpdates = new global::selrizo.ResourceUpdateList();
            }
            input.ReadMessage(ResourceUpdates);
            break;
          }
          case 26: {
            if (kicker_ == null) {
              Kicker = new global::selrizo.Kicker();
            }
            input.ReadMessage(Kicker);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
