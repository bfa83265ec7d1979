/*
 * Wraps a single common.KickReason as a protobuf message with binary serialization, parsing,
 * merging, cloning and equality, and takes its descriptor from ChatReflection. The default and
 * unset value is KickReason.AnotherSessionLogin, so a message carrying that reason encodes to zero
 * bytes and decodes back to the same reason. Every presence check in the class compares against
 * that one value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class KickEvent : pb::IMessage<KickEvent> {
    private static readonly pb::MessageParser<KickEvent> _parser = new pb::MessageParser<KickEvent>(() => new KickEvent());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<KickEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.ChatReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KickEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KickEvent(KickEvent other) : this() {
      reason_ = other.reason_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KickEvent Clone() {
      return new KickEvent(this);
    }

    /// <summary>Field number for the "reason" field.</summary>
    public const int ReasonFieldNumber = 1;
    /// <summary>
    /// Reason starts at AnotherSessionLogin; the class compares against this value to decide
    /// whether the field is present.
    /// </summary>
    private global::common.KickReason reason_ = global::common.KickReason.AnotherSessionLogin;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::common.KickReason Reason {
      get { return reason_; }
      set {
        reason_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as KickEvent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(KickEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Reason != other.Reason) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // With the default reason the hash stays 1.
      if (Reason != global::common.KickReason.AnotherSessionLogin) hash ^= Reason.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Reason != global::common.KickReason.AnotherSessionLogin) {
        // Tag 8 is field 1 as a varint (1 << 3 | 0).
        output.WriteRawTag(8);
        output.WriteEnum((int) Reason);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Reason != global::common.KickReason.AnotherSessionLogin) {
        // Returns 0 for the default reason, matching WriteTo, which then emits nothing.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Reason);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(KickEvent other) {
      if (other == null) {
        return;
      }
      // Merging from a message with the default reason leaves this one unchanged, even if it holds
      // another reason.
      if (other.Reason != global::common.KickReason.AnotherSessionLogin) {
        Reason = other.Reason;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // An empty input leaves Reason at whatever value it already had.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The cast keeps integer values that have no named KickReason member.
            Reason = (global::common.KickReason) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
