/*
 * Wraps a single repeated list of SponsorPack messages and converts it to and from the protobuf
 * binary format, using the same tag-10 codec as SponsorPackCollectResult. Because the list is the
 * only field, an empty update encodes to zero bytes and equals any other empty update.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class SponsorPacksUpdate : pb::IMessage<SponsorPacksUpdate> {
    private static readonly pb::MessageParser<SponsorPacksUpdate> _parser = new pb::MessageParser<SponsorPacksUpdate>(() => new SponsorPacksUpdate());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SponsorPacksUpdate> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 among PackReflection's message descriptors; it must keep matching this message's
      // position there.
      get { return global::selrizo.PackReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SponsorPacksUpdate() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SponsorPacksUpdate(SponsorPacksUpdate other) : this() {
      // RepeatedField.Clone builds a new list, so afterwards the original and the copy can be
      // added to or cleared separately.
      packs_ = other.packs_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SponsorPacksUpdate Clone() {
      return new SponsorPacksUpdate(this);
    }

    /// <summary>Field number for the "packs" field.</summary>
    public const int PacksFieldNumber = 1;
    private static readonly pb::FieldCodec<global::selrizo.SponsorPack> _repeated_packs_codec
        = pb::FieldCodec.ForMessage(10, global::selrizo.SponsorPack.Parser);
    /// <summary>
    /// Never null. Parsing and merging only append to it, so a fresh instance starts with an empty
    /// list.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.SponsorPack> packs_ = new pbc::RepeatedField<global::selrizo.SponsorPack>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.SponsorPack> Packs {
      get { return packs_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SponsorPacksUpdate);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SponsorPacksUpdate other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!packs_.Equals(other.packs_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in the list's hash, which depends on both the elements and their
      // order.
      hash ^= packs_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes each pack as tag 10, then its length, then its bytes, in list order.
      packs_.WriteTo(output, _repeated_packs_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Sums the tag, length prefix and body size of every element, which is zero for an empty
      // list.
      size += packs_.CalculateSize(_repeated_packs_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SponsorPacksUpdate other) {
      if (other == null) {
        return;
      }
      // Appends the source's packs after the existing ones; nothing is removed or deduplicated.
      packs_.Add(other.packs_);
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
            // Entries from several occurrences of tag 10 accumulate, so a stream holding two packs
            // yields a list of two.
            packs_.AddEntriesFrom(input, _repeated_packs_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
