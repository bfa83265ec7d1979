/*
 * Holds card counts for one kicker as a protobuf message: yellows, reds and a disqual count, keyed
 * by a kicker id. Each field is a 32-bit int, written as a varint under a tag made from its field
 * number (1, 3, 4 or 5). CalculateSize must predict exactly what WriteTo emits, and
 * MergeFrom(CodedInputStream) reads the same tags back. Every field treats zero as absent: a zero
 * is not written, not hashed and never overwrites on merge.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code


namespace selrizo {
  public sealed class KickerCards : pb::IMessage<KickerCards> {
    /// <summary>
    /// Parser.ParseFrom uses this factory to start from an empty KickerCards, where every count is
    /// 0.
    /// </summary>
    private static readonly pb::MessageParser<KickerCards> _parser = new pb::MessageParser<KickerCards>(() => new KickerCards());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<KickerCards> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[53]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KickerCards() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KickerCards(KickerCards other) : this() {
      kickerId_ = other.kickerId_;
      // These are plain int copies, so the clone shares nothing with the source.
      yellows_ = other.yellows_;
      reds_ = other.reds_;
      disqual_ = other.disqual_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KickerCards Clone() {
      return new KickerCards(this);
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

    /// <summary>Field number for the "yellows" field.</summary>
    public const int YellowsFieldNumber = 3;
    private int yellows_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Yellows {
      get { return yellows_; }
      set {
        yellows_ = value;
      }
    }

    /// <summary>Field number for the "reds" field.</summary>
    public const int RedsFieldNumber = 4;
    private int reds_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Reds {
      get { return reds_; }
      set {
        reds_ = value;
      }
    }

    /// <summary>Field number for the "disqual" field.</summary>
    public const int DisqualFieldNumber = 5;
    private int disqual_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Disqual {
      get { return disqual_; }
      set {
        disqual_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as KickerCards);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(KickerCards other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All four fields must match; a message with the same id but different counts is not equal.
      if (KickerId != other.KickerId) return false;
      if (Yellows != other.Yellows) return false;
      if (Reds != other.Reds) return false;
      if (Disqual != other.Disqual) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // For example, KickerId 9 and Yellows 2 with the other fields 0 give 1 ^ 9 ^ 2 = 10. Zero
      // fields are left out so that an unset field and an explicit 0 hash alike.
      int hash = 1;
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      if (Yellows != 0) hash ^= Yellows.GetHashCode();
      if (Reds != 0) hash ^= Reds.GetHashCode();
      if (Disqual != 0) hash ^= Disqual.GetHashCode();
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
        output.WriteInt32(KickerId);
      }
      if (Yellows != 0) {
        // The tags are field 3 → 24, field 4 → 32 and field 5 → 40, each (field << 3) with varint
        // wire type 0.
        output.WriteRawTag(24);
        output.WriteInt32(Yellows);
      }
      if (Reds != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Reds);
      }
      if (Disqual != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Disqual);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each nonzero field costs one tag byte plus its varint. KickerId 12, Yellows 2, Reds 0 and
      // Disqual 1 total 2 + 2 + 0 + 2 = 6 bytes. A negative count costs 11.
      if (KickerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (Yellows != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Yellows);
      }
      if (Reds != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Reds);
      }
      if (Disqual != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Disqual);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(KickerCards other) {
      if (other == null) {
        return;
      }
      // Fields merge independently. If other has only Reds 1 set, Reds changes and the id and the
      // other counts stay as they were.
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      if (other.Yellows != 0) {
        Yellows = other.Yellows;
      }
      if (other.Reds != 0) {
        Reds = other.Reds;
      }
      if (other.Disqual != 0) {
        Disqual = other.Disqual;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of input. When a tag repeats, the count is
      // replaced, not added to.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped. This class has no store for them, so they are gone if
            // the message is encoded again.
            input.SkipLastField();
            break;
          case 8: {
            KickerId = input.ReadInt32();
            break;
          }
          case 24: {
            Yellows = input.ReadInt32();
            break;
          }
          case 32: {
            Reds = input.ReadInt32();
            break;
          }
          case 40: {
            Disqual = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
