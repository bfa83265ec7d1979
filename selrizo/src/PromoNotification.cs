/*
 * PromoNotification is a protocol buffer message that carries a list of StarterPack messages, two
 * purchase flags and an int32 in-app id. The list lives in a readonly RepeatedField that is never
 * replaced, only filled, so callers add to StarterPacks rather than assigning it. Writing, sizing
 * and reading the list all go through one static codec that ties it to tag 10. The scalar fields
 * are omitted when false or zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class PromoNotification : pb::IMessage<PromoNotification> {
    private static readonly pb::MessageParser<PromoNotification> _parser = new pb::MessageParser<PromoNotification>(() => new PromoNotification());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PromoNotification> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is taken from a fixed position in SelrizoReflection's message list, so the
      // index must follow that list's order.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PromoNotification() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PromoNotification(PromoNotification other) : this() {
      // RepeatedField.Clone gives the copy its own list with cloned message elements, so editing
      // the copy's packs leaves the original alone; the other three fields are plain values.
      starterPacks_ = other.starterPacks_.Clone();
      boughtObmenoPromo_ = other.boughtObmenoPromo_;
      boughtWorldCupPromo_ = other.boughtWorldCupPromo_;
      doublePromoInappId_ = other.doublePromoInappId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PromoNotification Clone() {
      return new PromoNotification(this);
    }

    /// <summary>Field number for the "starter_packs" field.</summary>
    public const int StarterPacksFieldNumber = 1;
    /// <summary>
    /// The codec fixes tag 10 (field 1, length-delimited) and uses StarterPack.Parser for each
    /// element. WriteTo, CalculateSize and MergeFrom share it, so all three agree on the format.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.StarterPack> _repeated_starterPacks_codec
        = pb::FieldCodec.ForMessage(10, global::selrizo.StarterPack.Parser);
    /// <summary>
    /// The list is created with the instance and is readonly, so StarterPacks is never null and an
    /// empty list simply writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.StarterPack> starterPacks_ = new pbc::RepeatedField<global::selrizo.StarterPack>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.StarterPack> StarterPacks {
      get { return starterPacks_; }
    }

    /// <summary>Field number for the "bought_mts_promo" field.</summary>
    public const int BoughtObmenoPromoFieldNumber = 2;
    /// <summary>
    /// False is the default and is never written; only true reaches the wire.
    /// </summary>
    private bool boughtObmenoPromo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool BoughtObmenoPromo {
      get { return boughtObmenoPromo_; }
      set {
        boughtObmenoPromo_ = value;
      }
    }

    /// <summary>Field number for the "bought_world_cup_promo" field.</summary>
    public const int BoughtWorldCupPromoFieldNumber = 3;
    private bool boughtWorldCupPromo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool BoughtWorldCupPromo {
      get { return boughtWorldCupPromo_; }
      set {
        boughtWorldCupPromo_ = value;
      }
    }

    /// <summary>Field number for the "double_promo_inapp_id" field.</summary>
    public const int DoublePromoInappIdFieldNumber = 4;
    private int doublePromoInappId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DoublePromoInappId {
      get { return doublePromoInappId_; }
      set {
        doublePromoInappId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PromoNotification);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PromoNotification other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the elements in order, so the same packs in a different
      // order make the messages unequal.
      if(!starterPacks_.Equals(other.starterPacks_)) return false;
      if (BoughtObmenoPromo != other.BoughtObmenoPromo) return false;
      if (BoughtWorldCupPromo != other.BoughtWorldCupPromo) return false;
      if (DoublePromoInappId != other.DoublePromoInappId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is always mixed in, even when the list is empty, unlike the scalars, which
      // are skipped at their defaults.
      hash ^= starterPacks_.GetHashCode();
      if (BoughtObmenoPromo != false) hash ^= BoughtObmenoPromo.GetHashCode();
      if (BoughtWorldCupPromo != false) hash ^= BoughtWorldCupPromo.GetHashCode();
      if (DoublePromoInappId != 0) hash ^= DoublePromoInappId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each StarterPack is written as its own tag-10 record with a length prefix, ahead of the
      // scalar fields in field-number order.
      starterPacks_.WriteTo(output, _repeated_starterPacks_codec);
      if (BoughtObmenoPromo != false) {
        output.WriteRawTag(16);
        output.WriteBool(BoughtObmenoPromo);
      }
      if (BoughtWorldCupPromo != false) {
        output.WriteRawTag(24);
        output.WriteBool(BoughtWorldCupPromo);
      }
      if (DoublePromoInappId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(DoublePromoInappId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += starterPacks_.CalculateSize(_repeated_starterPacks_codec);
      if (BoughtObmenoPromo != false) {
        // A bool encodes as one varint byte, so each true flag costs exactly 1 tag byte + 1 value
        // byte = 2.
        size += 1 + 1;
      }
      if (BoughtWorldCupPromo != false) {
        size += 1 + 1;
      }
      if (DoublePromoInappId != 0) {
        // The id's varint size sets the total: 100 needs 1 byte (2 in all), 300 needs 2 (3 in
        // all), and any negative value needs 10 (11 in all).
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DoublePromoInappId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PromoNotification other) {
      if (other == null) {
        return;
      }
      // The other message's packs are appended after the existing ones rather than replacing them,
      // so merging the same source twice lists its packs twice.
      starterPacks_.Add(other.starterPacks_);
      // A false flag in the source never clears a true flag here, since only non-default values
      // are copied.
      if (other.BoughtObmenoPromo != false) {
        BoughtObmenoPromo = other.BoughtObmenoPromo;
      }
      if (other.BoughtWorldCupPromo != false) {
        BoughtWorldCupPromo = other.BoughtWorldCupPromo;
      }
      if (other.DoublePromoInappId != 0) {
        DoublePromoInappId = other.DoublePromoInappId;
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
          case 10: {
            // The pack at this tag, and any directly following with the same tag, are parsed and
            // appended in input order.
            starterPacks_.AddEntriesFrom(input, _repeated_starterPacks_codec);
            break;
          }
          case 16: {
            BoughtObmenoPromo = input.ReadBool();
            break;
          }
          case 24: {
            BoughtWorldCupPromo = input.ReadBool();
            break;
          }
          case 32: {
            DoublePromoInappId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
