/*
 * Holds two integers, a kicker id and a new kicker number, as a protobuf message and moves them to
 * and from the binary wire format. WriteTo and CalculateSize must agree byte for byte, because the
 * library sizes its output with CalculateSize before WriteTo fills it. MergeFrom(CodedInputStream)
 * reads back what WriteTo wrote. Fields left at zero are never written, so a zero that was sent
 * and a field that was left out decode the same way.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code


namespace selrizo {
  public sealed class ChangeKickerNumber : pb::IMessage<ChangeKickerNumber> {
    /// <summary>
    /// One parser serves every caller. Parser.ParseFrom starts from a fresh instance made by this
    /// factory and fills it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<ChangeKickerNumber> _parser = new pb::MessageParser<ChangeKickerNumber>(() => new ChangeKickerNumber());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChangeKickerNumber> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position in SelrizoReflection's message list, so the index
      // has to match this message's place there.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[54]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChangeKickerNumber() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChangeKickerNumber(ChangeKickerNumber other) : this() {
      kickerId_ = other.kickerId_;
      newKickerNumber_ = other.newKickerNumber_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChangeKickerNumber Clone() {
      return new ChangeKickerNumber(this);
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

    /// <summary>Field number for the "new_kicker_number" field.</summary>
    public const int NewKickerNumberFieldNumber = 2;
    private int newKickerNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NewKickerNumber {
      get { return newKickerNumber_; }
      set {
        newKickerNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChangeKickerNumber);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChangeKickerNumber other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value. A non-ChangeKickerNumber object passed to Equals(object)
      // arrives here as null and returns false.
      if (KickerId != other.KickerId) return false;
      if (NewKickerNumber != other.NewKickerNumber) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and XORs in each nonzero field, and an Int32 hashes to itself.
      // KickerId 5 with NewKickerNumber 0 gives 1 ^ 5 = 4. Equal messages always hash alike, but
      // different messages can share a hash.
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      if (NewKickerNumber != 0) hash ^= NewKickerNumber.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (KickerId != 0) {
        // Tag 8 is field 1 with varint wire type, (1 << 3) | 0. Field 2 gives 16 the same way
        // below.
        output.WriteRawTag(8);
        output.WriteInt32(KickerId);
      }
      if (NewKickerNumber != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(NewKickerNumber);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        // The cost is one tag byte plus the varint length, so KickerId 300 costs 1 + 2 = 3 bytes.
        // A negative value costs 1 + 10, because it is sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (NewKickerNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewKickerNumber);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChangeKickerNumber other) {
      if (other == null) {
        return;
      }
      // Only nonzero values overwrite, so a merge can never reset a field back to 0.
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      if (other.NewKickerNumber != 0) {
        NewKickerNumber = other.NewKickerNumber;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input. A field seen twice keeps its last value, and tags
      // other than 8 and 16 are skipped and dropped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            KickerId = input.ReadInt32();
            break;
          }
          case 16: {
            NewKickerNumber = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
