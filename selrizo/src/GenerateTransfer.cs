/*
 * Holds one boolean flag as a protobuf message and converts it to and from the wire format. The
 * flag is set through Boosters or filled by either MergeFrom overload, and it leaves through
 * WriteTo. CalculateSize predicts how many bytes WriteTo will produce, so a caller can size a
 * buffer or length prefix first. False is the default value: it is neither written nor copied on
 * merge, so a message holding false encodes to zero bytes and cannot be told apart from an empty
 * one.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class GenerateTransfer : pb::IMessage<GenerateTransfer> {
    private static readonly pb::MessageParser<GenerateTransfer> _parser = new pb::MessageParser<GenerateTransfer>(() => new GenerateTransfer());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GenerateTransfer> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 selects this message's entry in the TeamReflection descriptor's message list,
      // which the library orders by declaration. The index has to keep pointing at this same
      // message for reflection and JSON output to match the fields here.
      get { return TeamReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateTransfer() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateTransfer(GenerateTransfer other) : this() {
      // The only field is a bool, so a plain copy makes the clone fully independent of the source.
      boosters_ = other.boosters_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateTransfer Clone() {
      return new GenerateTransfer(this);
    }

    /// <summary>Field number for the "boosters" field.</summary>
    public const int BoostersFieldNumber = 1;
    private bool boosters_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Boosters {
      get { return boosters_; }
      set {
        boosters_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GenerateTransfer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GenerateTransfer other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Boosters != other.Boosters) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default values are skipped so that equal messages hash alike. For example, true gives 1 ^
      // true.GetHashCode() = 1 ^ 1 = 0, while false leaves the hash at 1.
      if (Boosters != false) hash ^= Boosters.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Boosters != false) {
        // Tag 8 is field 1 with the varint wire type, (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteBool(Boosters);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Boosters != false) {
        // One byte for tag 8 plus one byte for the varint-encoded true, so a set flag always costs
        // 2 bytes.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GenerateTransfer other) {
      if (other == null) {
        return;
      }
      // A false in the source never overwrites a true already held here, so merging cannot clear
      // the flag.
      if (other.Boosters != false) {
        Boosters = other.Boosters;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Any tag other than 8 is
      // skipped and not kept. If tag 8 appears more than once, the last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Boosters = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
