/*
 * Holds one repeated field, a list of Int32Pair messages in Kickers, and encodes it as field 1 in
 * the protobuf binary format. The list is made once and exposed through a getter only, so callers
 * change it in place. One static codec tells WriteTo, CalculateSize and the stream MergeFrom how
 * to write, size and read each element, and both MergeFrom overloads append to the list without
 * clearing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class UpdateDisqualifications : pb::IMessage<UpdateDisqualifications> {
    private static readonly pb::MessageParser<UpdateDisqualifications> _parser = new pb::MessageParser<UpdateDisqualifications>(() => new UpdateDisqualifications());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UpdateDisqualifications> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[64]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateDisqualifications() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateDisqualifications(UpdateDisqualifications other) : this() {
      // The list is cloned rather than shared, so adding or removing entries on the copy leaves
      // other's list unchanged.
      kickers_ = other.kickers_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateDisqualifications Clone() {
      return new UpdateDisqualifications(this);
    }

    /// <summary>Field number for the "kickers" field.</summary>
    public const int KickersFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2: each element goes out as its own tag and length record,
    /// and Int32Pair.Parser builds one element per record on reading.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Int32Pair> _repeated_kickers_codec
        = pb::FieldCodec.ForMessage(10, global::selrizo.Int32Pair.Parser);
    /// <summary>
    /// Readonly and never null, so no method here checks it; an empty list writes no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.Int32Pair> kickers_ = new pbc::RepeatedField<global::selrizo.Int32Pair>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Int32Pair> Kickers {
      get { return kickers_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UpdateDisqualifications);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpdateDisqualifications other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares counts and then elements in order, so the same pairs in another order are not
      // equal.
      if(!kickers_.Equals(other.kickers_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Unlike scalar fields, the list hash is XORed in even when the list is empty.
      hash ^= kickers_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      kickers_.WriteTo(output, _repeated_kickers_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += kickers_.CalculateSize(_repeated_kickers_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpdateDisqualifications other) {
      if (other == null) {
        return;
      }
      // Appends every entry of other after the current ones; duplicates are kept.
      kickers_.Add(other.kickers_);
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
            // Each tag 10 adds one element, so entries land in stream order after any already in
            // the list.
            kickers_.AddEntriesFrom(input, _repeated_kickers_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
