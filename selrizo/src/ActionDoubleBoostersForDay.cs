/*
 * Holds a protobuf message with a single bool field, Active, and reads and writes it in the wire
 * format. False is the default and is not written, so a message with Active false serializes to
 * zero bytes and equals an empty one. A true value costs two bytes: tag 8 and the bool's one-byte
 * varint. Merging treats false as absent, so values can only be raised to true.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ActionDoubleBoostersForDay : pb::IMessage<ActionDoubleBoostersForDay> {
    private static readonly pb::MessageParser<ActionDoubleBoostersForDay> _parser = new pb::MessageParser<ActionDoubleBoostersForDay>(() => new ActionDoubleBoostersForDay());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ActionDoubleBoostersForDay> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionDoubleBoostersForDay() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionDoubleBoostersForDay(ActionDoubleBoostersForDay other) : this() {
      // The bool is copied by value, so the clone is independent.
      active_ = other.active_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ActionDoubleBoostersForDay Clone() {
      return new ActionDoubleBoostersForDay(this);
    }

    /// <summary>Field number for the "active" field.</summary>
    public const int ActiveFieldNumber = 1;
    private bool active_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Active {
      get { return active_; }
      set {
        active_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ActionDoubleBoostersForDay);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ActionDoubleBoostersForDay other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Active != other.Active) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // False leaves the hash at 1, while true XORs in its hash, matching Equals.
      if (Active != false) hash ^= Active.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Active != false) {
        // Tag 8 is field 1 with wire type 0 (varint), since (1 << 3) | 0 = 8.
        output.WriteRawTag(8);
        output.WriteBool(Active);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Active != false) {
        // This is one byte of tag and one byte of value, because true encodes as the single varint
        // byte 1.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ActionDoubleBoostersForDay other) {
      if (other == null) {
        return;
      }
      // A false in the other message counts as absent, so MergeFrom can set Active to true but
      // never back to false.
      if (other.Active != false) {
        Active = other.Active;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of input. A later tag 8 overwrites an
      // earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag is skipped and dropped, including field 1 sent with a different wire
            // type (for example, tag 10).
            input.SkipLastField();
            break;
          case 8: {
            // ReadBool reads a varint and treats any nonzero value as true.
            Active = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
