/*
 * Wraps a list of KickerCards messages as a protobuf message from the main descriptor, which can
 * be encoded, decoded, merged, cloned and compared by value. The list is the only field. It is
 * created once, exposed as a read-only reference, and each method hands the work to it together
 * with the static codec. Reading and merging both append, so entries from several sources end up
 * in one list in arrival order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class CardsUpdated : pb::IMessage<CardsUpdated> {
    private static readonly pb::MessageParser<CardsUpdated> _parser = new pb::MessageParser<CardsUpdated>(() => new CardsUpdated());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CardsUpdated> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 69 picks this message from the message types declared in the main descriptor; it
      // must follow that descriptor's order.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[69]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CardsUpdated() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CardsUpdated(CardsUpdated other) : this() {
      // The clone gets its own list, so adding entries to one message leaves the other unchanged.
      kickersCards_ = other.kickersCards_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CardsUpdated Clone() {
      return new CardsUpdated(this);
    }

    /// <summary>Field number for the "kickers_cards" field.</summary>
    public const int KickersCardsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1, length-delimited: each KickerCards entry is written as its own tagged
    /// message with a length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.KickerCards> _repeated_kickersCards_codec
        = pb::FieldCodec.ForMessage(10, global::selrizo.KickerCards.Parser);
    private readonly pbc::RepeatedField<global::selrizo.KickerCards> kickersCards_ = new pbc::RepeatedField<global::selrizo.KickerCards>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.KickerCards> KickersCards {
      get { return kickersCards_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CardsUpdated);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CardsUpdated other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are equal when they have the same count and the entries at each index are equal, so
      // order matters.
      if(!kickersCards_.Equals(other.kickersCards_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= kickersCards_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes no bytes, so an empty message encodes to zero length.
      kickersCards_.WriteTo(output, _repeated_kickersCards_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += kickersCards_.CalculateSize(_repeated_kickersCards_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CardsUpdated other) {
      if (other == null) {
        return;
      }
      // Appends other's entries: merging a message with two entries into one with one entry gives
      // three.
      kickersCards_.Add(other.kickersCards_);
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
            // Each tag 10 parses one KickerCards and appends it; other tags are skipped and not
            // kept.
            kickersCards_.AddEntriesFrom(input, _repeated_kickersCards_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
