/*
 * Represents a response message holding one repeated list of bot summaries, readable and writable
 * in the protobuf binary format. The list is created once and never replaced. Copying clones the
 * list, merging appends to it, and decoding appends each tag-10 entry it reads. Equality and
 * hashing depend only on that list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>
  ///List of bots for selection
  /// </summary>
  public sealed class PvpBotsResponse : pb::IMessage<PvpBotsResponse> {
    private static readonly pb::MessageParser<PvpBotsResponse> _parser = new pb::MessageParser<PvpBotsResponse>(() => new PvpBotsResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PvpBotsResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 12 in the PvpReflection descriptor's message list must match this type's
      // declaration order in that descriptor.
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpBotsResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpBotsResponse(PvpBotsResponse other) : this() {
      // The list is cloned so that the copy and the source can be changed independently; it is
      // written to the readonly field directly because Bots has no setter.
      bots_ = other.bots_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpBotsResponse Clone() {
      return new PvpBotsResponse(this);
    }

    /// <summary>Field number for the "bots" field.</summary>
    public const int BotsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so each bot is written as a separate length-prefixed
    /// message.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.PvpBotShortInfo> _repeated_bots_codec
        = pb::FieldCodec.ForMessage(10, global::selrizo.PvpBotShortInfo.Parser);
    private readonly pbc::RepeatedField<global::selrizo.PvpBotShortInfo> bots_ = new pbc::RepeatedField<global::selrizo.PvpBotShortInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.PvpBotShortInfo> Bots {
      get { return bots_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PvpBotsResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PvpBotsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Bots must match element by element and in the same order for two responses to be equal.
      if(!bots_.Equals(other.bots_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Hashing the list keeps equal responses hashing alike, and an empty list still contributes
      // its own hash.
      hash ^= bots_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes zero bytes, so an empty response encodes to an empty buffer.
      bots_.WriteTo(output, _repeated_bots_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each entry counts one tag byte plus its length prefix and body.
      size += bots_.CalculateSize(_repeated_bots_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PvpBotsResponse other) {
      if (other == null) {
        return;
      }
      // Bots from other are appended after the existing ones; a null other is ignored.
      bots_.Add(other.bots_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0 at the end of the input; unknown tags are skipped
      // instead of rejected.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 occurrence parses one PvpBotShortInfo and appends it, keeping stream
            // order.
            bots_.AddEntriesFrom(input, _repeated_bots_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
