/*
 * Holds a kicker id and a CardType as a small protobuf message from the pvp descriptor, which can
 * be encoded, decoded, merged, cloned and compared by value. UndefinedCardType is the type's
 * starting value and is treated as absent throughout: it is not written, not counted in the size
 * and not copied by a merge. Decoding overwrites each field with the last value read for it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class Cards : pb::IMessage<Cards> {
    private static readonly pb::MessageParser<Cards> _parser = new pb::MessageParser<Cards>(() => new Cards());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Cards> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 takes the first message type declared in the pvp descriptor.
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Cards() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Cards(Cards other) : this() {
      kickerId_ = other.kickerId_;
      type_ = other.type_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Cards Clone() {
      return new Cards(this);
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

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    /// <summary>
    /// Starts at UndefinedCardType, which WriteTo skips, so a card sent with that type arrives with
    /// the same default.
    /// </summary>
    private global::selrizo.CardType type_ = global::selrizo.CardType.UndefinedCardType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.CardType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Cards);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Cards other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KickerId != other.KickerId) return false;
      if (Type != other.Type) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default fields add nothing to the hash; KickerId 7 with UndefinedCardType gives 1 ^ 7 = 6.
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      if (Type != global::selrizo.CardType.UndefinedCardType) hash ^= Type.GetHashCode();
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
        // Tag 8 is field 1 as a varint; a negative kicker id is sign-extended and written as 10
        // bytes.
        output.WriteInt32(KickerId);
      }
      if (Type != global::selrizo.CardType.UndefinedCardType) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        // One tag byte plus the varint: KickerId 7 costs 2 bytes and KickerId 200 costs 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (Type != global::selrizo.CardType.UndefinedCardType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Cards other) {
      if (other == null) {
        return;
      }
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      // Merging can never set Type back to UndefinedCardType or KickerId back to 0, because
      // default values in other are ignored.
      if (other.Type != global::selrizo.CardType.UndefinedCardType) {
        Type = other.Type;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and dropped.
            input.SkipLastField();
            break;
          case 8: {
            KickerId = input.ReadInt32();
            break;
          }
          case 16: {
            // The cast accepts any int, so a card type number not in CardType is stored and
            // written back unchanged.
            Type = (global::selrizo.CardType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
