/*
 * Carries a player id and a reply to a request to join an alliance, as a protobuf message that can
 * be encoded, decoded, merged, cloned and compared by value. WriteTo and CalculateSize skip
 * exactly the same default values, so the size reported always matches the bytes written. Reading
 * goes through the static Parser, which creates an empty instance and fills it with
 * MergeFrom(CodedInputStream). In that method a later occurrence of a field overwrites an earlier
 * one.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ApproveJoiningToAlliance : pb::IMessage<ApproveJoiningToAlliance> {
    private static readonly pb::MessageParser<ApproveJoiningToAlliance> _parser = new pb::MessageParser<ApproveJoiningToAlliance>(() => new ApproveJoiningToAlliance());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ApproveJoiningToAlliance> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 12 picks this message from the message types declared in the alliance descriptor, so
      // it has to stay in step with the order of messages there.
      get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ApproveJoiningToAlliance() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ApproveJoiningToAlliance(ApproveJoiningToAlliance other) : this() {
      playerId_ = other.playerId_;
      reply_ = other.reply_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ApproveJoiningToAlliance Clone() {
      return new ApproveJoiningToAlliance(this);
    }

    /// <summary>Field number for the "player_id" field.</summary>
    public const int PlayerIdFieldNumber = 1;
    private long playerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    /// <summary>Field number for the "reply" field.</summary>
    public const int ReplyFieldNumber = 2;
    /// <summary>
    /// Starts at Rejected, the value WriteTo and CalculateSize treat as the default: a Rejected
    /// reply is never put on the wire, and a reader that sees no reply field keeps Rejected.
    /// </summary>
    private global::selrizo.ReplyToJoin reply_ = global::selrizo.ReplyToJoin.Rejected;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ReplyToJoin Reply {
      get { return reply_; }
      set {
        reply_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ApproveJoiningToAlliance);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ApproveJoiningToAlliance other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PlayerId != other.PlayerId) return false;
      if (Reply != other.Reply) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their default add nothing, so the hash follows the encoding; PlayerId 42 with
      // Reply Rejected gives 1 ^ 42 = 43.
      if (PlayerId != 0L) hash ^= PlayerId.GetHashCode();
      if (Reply != global::selrizo.ReplyToJoin.Rejected) hash ^= Reply.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerId != 0L) {
        // Tag 8 is field 1 with varint wire type (1 << 3 | 0); a zero id is not written, and a
        // reader gets 0 anyway.
        output.WriteRawTag(8);
        output.WriteInt64(PlayerId);
      }
      if (Reply != global::selrizo.ReplyToJoin.Rejected) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Reply);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PlayerId != 0L) {
        // One byte for the tag plus the varint: PlayerId 300 needs 2 varint bytes, 3 in all, while
        // any negative id needs 10 varint bytes, 11 in all.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerId);
      }
      if (Reply != global::selrizo.ReplyToJoin.Rejected) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Reply);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ApproveJoiningToAlliance other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can never reset PlayerId to 0 or Reply to
      // Rejected.
      if (other.PlayerId != 0L) {
        PlayerId = other.PlayerId;
      }
      if (other.Reply != global::selrizo.ReplyToJoin.Rejected) {
        Reply = other.Reply;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are read past and discarded, so they are absent when this message is
            // written again.
            input.SkipLastField();
            break;
          case 8: {
            PlayerId = input.ReadInt64();
            break;
          }
          case 16: {
            // The cast keeps any int, so a reply number not defined in ReplyToJoin is stored and
            // written back unchanged.
            Reply = (global::selrizo.ReplyToJoin) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
