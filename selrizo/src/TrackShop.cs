/*
 * Holds a UiType in From and an int in ToPage and moves them to and from the protobuf binary
 * format. WriteTo and CalculateSize skip a field equal to its default, Transfer or 0, and the two
 * must stay in step, since an enclosing message sizes its length prefix with CalculateSize. Both
 * MergeFrom overloads only ever overwrite fields, so neither can put a set field back to its
 * default.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class TrackShop : pb::IMessage<TrackShop> {
    /// <summary>
    /// Each parse runs this factory to get an empty TrackShop and then fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<TrackShop> _parser = new pb::MessageParser<TrackShop>(() => new TrackShop());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TrackShop> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 65 in the message list of SelrizoReflection's descriptor; reflection and JSON
      // formatting rely on it naming this type.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[65]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrackShop() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrackShop(TrackShop other) : this() {
      from_ = other.from_;
      toPage_ = other.toPage_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrackShop Clone() {
      return new TrackShop(this);
    }

    /// <summary>Field number for the "from" field.</summary>
    public const int FromFieldNumber = 1;
    private global::selrizo.UiType from_ = global::selrizo.UiType.Transfer;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.UiType From {
      get { return from_; }
      set {
        from_ = value;
      }
    }

    /// <summary>Field number for the "to_page" field.</summary>
    public const int ToPageFieldNumber = 2;
    private int toPage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ToPage {
      get { return toPage_; }
      set {
        toPage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TrackShop);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TrackShop other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (From != other.From) return false;
      if (ToPage != other.ToPage) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in only non-default fields; Equals compares every field, so equal
      // instances still get equal hashes.
      if (From != global::selrizo.UiType.Transfer) hash ^= From.GetHashCode();
      if (ToPage != 0) hash ^= ToPage.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (From != global::selrizo.UiType.Transfer) {
        // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint); tag 16 below
        // is field 2 the same way.
        output.WriteRawTag(8);
        output.WriteEnum((int) From);
      }
      if (ToPage != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ToPage);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (From != global::selrizo.UiType.Transfer) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) From);
      }
      if (ToPage != 0) {
        // One tag byte plus the varint: ToPage = 300 adds 1 + 2 = 3, while a negative ToPage is
        // sign-extended and adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ToPage);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TrackShop other) {
      if (other == null) {
        return;
      }
      if (other.From != global::selrizo.UiType.Transfer) {
        From = other.From;
      }
      // Zero counts as unset, so ToPage = 5 here merged with 0 in other stays 5.
      if (other.ToPage != 0) {
        ToPage = other.ToPage;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and discarded, so a later WriteTo will not emit them again.
            input.SkipLastField();
            break;
          case 8: {
            // The cast keeps numbers UiType does not define; if field 1 appears more than once,
            // the last value read wins.
            From = (global::selrizo.UiType) input.ReadEnum();
            break;
          }
          case 16: {
            ToPage = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
