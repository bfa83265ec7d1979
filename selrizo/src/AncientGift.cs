/*
 * Bundles an optional ResourceUpdateList with a list of ShopPack messages as a protobuf message,
 * with binary encoding, merging, cloning, equality and JSON diagnostic text. The single nested
 * message is null when absent and created on demand. The repeated field is a readonly list that
 * always exists and is never replaced, and it grows by appending on both merge paths.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class AncientGift : pb::IMessage<AncientGift> {
    private static readonly pb::MessageParser<AncientGift> _parser = new pb::MessageParser<AncientGift>(() => new AncientGift());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AncientGift> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.PackReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AncientGift() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AncientGift(AncientGift other) : this() {
      resourceUpdates_ = other.resourceUpdates_ != null ? other.resourceUpdates_.Clone() : null;
      // The list is never null, so its clone needs no null check.
      shopPacks_ = other.shopPacks_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AncientGift Clone() {
      return new AncientGift(this);
    }

    /// <summary>Field number for the "resource_updates" field.</summary>
    public const int ResourceUpdatesFieldNumber = 1;
    private global::selrizo.ResourceUpdateList resourceUpdates_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdateList ResourceUpdates {
      get { return resourceUpdates_; }
      set {
        resourceUpdates_ = value;
      }
    }

    /// <summary>Field number for the "shop_packs" field.</summary>
    public const int ShopPacksFieldNumber = 2;
    /// <summary>
    /// Built with tag 18 (field 2, wire type 2) and ShopPack's parser; one codec handles writing,
    /// sizing and reading of each element, so all three agree.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.ShopPack> _repeated_shopPacks_codec
        = pb::FieldCodec.ForMessage(18, global::selrizo.ShopPack.Parser);
    private readonly pbc::RepeatedField<global::selrizo.ShopPack> shopPacks_ = new pbc::RepeatedField<global::selrizo.ShopPack>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.ShopPack> ShopPacks {
      // There is no setter, so callers change the contents through the returned list.
      get { return shopPacks_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AncientGift);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AncientGift other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(ResourceUpdates, other.ResourceUpdates)) return false;
      // RepeatedField equality compares counts and elements in order.
      if(!shopPacks_.Equals(other.shopPacks_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (resourceUpdates_ != null) hash ^= ResourceUpdates.GetHashCode();
      // The list's hash is always folded in, even when the list is empty.
      hash ^= shopPacks_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (resourceUpdates_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ResourceUpdates);
      }
      // Each pack is written as its own tag-18 record; an empty list writes nothing.
      shopPacks_.WriteTo(output, _repeated_shopPacks_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (resourceUpdates_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdates);
      }
      size += shopPacks_.CalculateSize(_repeated_shopPacks_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AncientGift other) {
      if (other == null) {
        return;
      }
      if (other.resourceUpdates_ != null) {
        if (resourceUpdates_ == null) {
          ResourceUpdates = new global::selrizo.ResourceUpdateList();
        }
        ResourceUpdates.MergeFrom(other.ResourceUpdates);
      }
      // Appends other's packs after the current ones instead of replacing them, so merging the
      // same gift twice doubles the list.
      shopPacks_.Add(other.shopPacks_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (resourceUpdates_ == null) {
              ResourceUpdates = new global::selrizo.ResourceUpdateList();
            }
            input.ReadMessage(ResourceUpdates);
            break;
          }
          case 18: {
            // AddEntriesFrom appends each pack read under tag 18, so packs spread over several
            // occurrences accumulate in wire order.
            shopPacks_.AddEntriesFrom(input, _repeated_shopPacks_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
