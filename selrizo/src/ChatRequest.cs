/*
 * Holds two proto3 fields, a string and a ChatMessageType, and converts them to and from the
 * protobuf binary wire format. WriteTo and CalculateSize both skip a field at its default (empty
 * string or Common), so the two must agree on which fields are present.
 * MergeFrom(CodedInputStream) reads tagged fields until the stream ends. MergeFrom(ChatRequest)
 * copies only non-default values, so a merge can never reset a field. Equals and GetHashCode use
 * the same two fields, so equal messages hash alike.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ChatRequest : pb::IMessage<ChatRequest> {
    private static readonly pb::MessageParser<ChatRequest> _parser = new pb::MessageParser<ChatRequest>(() => new ChatRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChatRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message's position in chat.proto's descriptor and must match the order of
      // the type table in ChatReflection.
      get { return global::selrizo.ChatReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChatRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChatRequest(ChatRequest other) : this() {
      // Both fields hold immutable values (a string and an enum), so copying them directly yields
      // an independent clone.
      message_ = other.message_;
      type_ = other.type_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChatRequest Clone() {
      return new ChatRequest(this);
    }

    /// <summary>Field number for the "message" field.</summary>
    public const int MessageFieldNumber = 1;
    private string message_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Message {
      get { return message_; }
      set {
        // Null is rejected with an ArgumentNullException, which keeps Message from ever being
        // null; the Length checks elsewhere rely on that.
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    private global::selrizo.ChatMessageType type_ = global::selrizo.ChatMessageType.Common;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ChatMessageType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChatRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChatRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Message != other.Message) return false;
      if (Type != other.Type) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Message.Length != 0) hash ^= Message.GetHashCode();
      // Only non-default fields contribute, matching how WriteTo omits defaults; a request with an
      // empty Message and a Common type hashes to 1.
      if (Type != global::selrizo.ChatMessageType.Common) hash ^= Type.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Message.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), computed as (1 << 3) | 2.
        output.WriteRawTag(10);
        output.WriteString(Message);
      }
      if (Type != global::selrizo.ChatMessageType.Common) {
        // Tag 16 is field 2 with wire type 0 (varint), computed as (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Message.Length != 0) {
        // The leading 1 counts the tag byte, since tags below 128 encode in one byte; for Message
        // "hi" this adds 1 + (1 length byte + 2 bytes) = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (Type != global::selrizo.ChatMessageType.Common) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChatRequest other) {
      if (other == null) {
        return;
      }
      if (other.Message.Length != 0) {
        Message = other.Message;
      }
      if (other.Type != global::selrizo.ChatMessageType.Common) {
        Type = other.Type;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Unknown tags go to
      // SkipLastField, so fields this class does not know are skipped instead of failing the
      // parse.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            Message = input.ReadString();
            break;
          }
          case 16: {
            // Casting an int to a C# enum never fails, so a numeric value with no named
            // ChatMessageType member is kept as that number.
            Type = (global::selrizo.ChatMessageType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
