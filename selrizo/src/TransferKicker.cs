/*
 * Bundles an int Id, a long Price, a ResourceType PriceType and an optional nested Kicker, and
 * handles their protobuf binary encoding. Each field has an unset value, zero,
 * UndefinedResourceType or null, which WriteTo and CalculateSize leave out, GetHashCode skips and
 * the merge methods never copy over. The copy constructor clones the nested Kicker, both merge
 * paths fill a Kicker held by this instance, and the property setter keeps whatever reference it
 * is given, null included.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class TransferKicker : pb::IMessage<TransferKicker> {
    private static readonly pb::MessageParser<TransferKicker> _parser = new pb::MessageParser<TransferKicker>(() => new TransferKicker());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TransferKicker> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 28 in SelrizoReflection's message list, the same descriptor that TrackShop and
      // UpdateDisqualifications index at 65 and 64.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[28]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransferKicker() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransferKicker(TransferKicker other) : this() {
      id_ = other.id_;
      price_ = other.price_;
      priceType_ = other.priceType_;
      // Reads the private field, so a null Kicker stays null in the copy instead of becoming an
      // empty message that would be written out.
      kicker_ = other.kicker_ != null ? other.kicker_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TransferKicker Clone() {
      return new TransferKicker(this);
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

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 2;
    private long price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "price_type" field.</summary>
    public const int PriceTypeFieldNumber = 3;
    /// <summary>
    /// UndefinedResourceType is the starting value and counts as unset in every method below.
    /// </summary>
    private global::selrizo.ResourceType priceType_ = global::selrizo.ResourceType.UndefinedResourceType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceType PriceType {
      get { return priceType_; }
      set {
        priceType_ = value;
      }
    }

    /// <summary>Field number for the "kicker" field.</summary>
    public const int KickerFieldNumber = 4;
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
      return Equals(other as TransferKicker);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TransferKicker other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Price != other.Price) return false;
      if (PriceType != other.PriceType) return false;
      // object.Equals treats two null Kickers as equal and a single null one as unequal.
      if (!object.Equals(Kicker, other.Kicker)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Price != 0L) hash ^= Price.GetHashCode();
      if (PriceType != global::selrizo.ResourceType.UndefinedResourceType) hash ^= PriceType.GetHashCode();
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
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (Price != 0L) {
        output.WriteRawTag(16);
        // Price is a plain varint, so a negative value takes 10 bytes after tag 16.
        output.WriteInt64(Price);
      }
      if (PriceType != global::selrizo.ResourceType.UndefinedResourceType) {
        // Tag 24 is field 3 with wire type 0, the enum's int value written as a varint.
        output.WriteRawTag(24);
        output.WriteEnum((int) PriceType);
      }
      if (kicker_ != null) {
        // Tag 34 is field 4 with wire type 2, a length-prefixed nested message.
        output.WriteRawTag(34);
        output.WriteMessage(Kicker);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (Price != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Price);
      }
      if (PriceType != global::selrizo.ResourceType.UndefinedResourceType) {
        // A PriceType whose int value is between 1 and 127 takes one varint byte, so the field
        // costs 2 bytes in all.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PriceType);
      }
      if (kicker_ != null) {
        // Counts the nested length prefix too, matching the bytes WriteMessage produces.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Kicker);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TransferKicker other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Price != 0L) {
        Price = other.Price;
      }
      if (other.PriceType != global::selrizo.ResourceType.UndefinedResourceType) {
        PriceType = other.PriceType;
      }
      if (other.kicker_ != null) {
        // A Kicker is created only if none exists, so fields already set in this Kicker are kept
        // unless other's Kicker sets them.
        if (kicker_ == null) {
          Kicker = new global::selrizo.Kicker();
        }
        Kicker.MergeFrom(other.Kicker);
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
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            Price = input.ReadInt64();
            break;
          }
          case 24: {
            // The cast keeps numbers ResourceType does not define, so such values survive a read
            // followed by a write.
            PriceType = (global::selrizo.ResourceType) input.ReadEnum();
            break;
          }
          case 34: {
            // A second tag 34 merges into the Kicker made for the first instead of replacing it.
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
