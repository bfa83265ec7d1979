/*
 * Wraps a single PlayerSegment enum value so it can travel as a protocol buffers message.
 * UndefinedPlayerSegment is the default: an instance holding it encodes to zero bytes, merges
 * nothing into another instance and hashes to 1. Any other value is written as the enum's integer
 * with tag 8. Reading takes the last such value found in the input.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class PlayerSegmentMsg : pb::IMessage<PlayerSegmentMsg> {
    private static readonly pb::MessageParser<PlayerSegmentMsg> _parser = new pb::MessageParser<PlayerSegmentMsg>(() => new PlayerSegmentMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PlayerSegmentMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 63 in the SelrizoReflection descriptor's message list.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[63]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerSegmentMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerSegmentMsg(PlayerSegmentMsg other) : this() {
      // Enums are value types, so the copy is independent.
      playerSegment_ = other.playerSegment_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerSegmentMsg Clone() {
      return new PlayerSegmentMsg(this);
    }

    /// <summary>Field number for the "player_segment" field.</summary>
    public const int PlayerSegmentFieldNumber = 1;
    /// <summary>
    /// Starts at UndefinedPlayerSegment, the value treated as unset.
    /// </summary>
    private global::selrizo.PlayerSegment playerSegment_ = global::selrizo.PlayerSegment.UndefinedPlayerSegment;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PlayerSegment PlayerSegment {
      get { return playerSegment_; }
      set {
        playerSegment_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PlayerSegmentMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PlayerSegmentMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Enum values compare by their integer value.
      if (PlayerSegment != other.PlayerSegment) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only a set segment alters the hash.
      if (PlayerSegment != global::selrizo.PlayerSegment.UndefinedPlayerSegment) hash ^= PlayerSegment.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerSegment != global::selrizo.PlayerSegment.UndefinedPlayerSegment) {
        // Tag 8 is field 1 with wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteEnum((int) PlayerSegment);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PlayerSegment != global::selrizo.PlayerSegment.UndefinedPlayerSegment) {
        // Example: any value from 1 to 127 encodes in one byte, so the total is 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PlayerSegment);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PlayerSegmentMsg other) {
      if (other == null) {
        return;
      }
      // An unset source segment leaves this one unchanged.
      if (other.PlayerSegment != global::selrizo.PlayerSegment.UndefinedPlayerSegment) {
        PlayerSegment = other.PlayerSegment;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipped fields are not stored, so rewriting this message drops them.
            input.SkipLastField();
            break;
          case 8: {
            // The cast keeps any integer read, including one with no named PlayerSegment member;
            // if the tag repeats, the last value wins.
            PlayerSegment = (global::selrizo.PlayerSegment) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
