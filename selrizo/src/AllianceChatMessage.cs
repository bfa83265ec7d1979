/*
 * Holds an alliance chat entry: a 64-bit alliance id and an embedded CommonChatMessage, and
 * converts it to and from the protobuf binary wire format. WriteTo and CalculateSize cover only
 * fields that differ from their defaults, and the two MergeFrom overloads fold another instance or
 * a CodedInputStream into the current object. Parser builds a fresh instance before merging stream
 * data. Equals, GetHashCode and Clone treat the nested message as a value, so they compare or copy
 * its contents, not its reference.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class AllianceChatMessage : pb::IMessage<AllianceChatMessage> {
    private static readonly pb::MessageParser<AllianceChatMessage> _parser = new pb::MessageParser<AllianceChatMessage>(() => new AllianceChatMessage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AllianceChatMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 picks this type's entry from the message list in ChatReflection's descriptor, so
      // it has to match that list's order.
      get { return global::selrizo.ChatReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceChatMessage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceChatMessage(AllianceChatMessage other) : this() {
      allianceId_ = other.allianceId_;
      // The nested message is cloned, so editing the copy leaves the source alone; a null stays
      // null.
      CommonMessage = other.commonMessage_ != null ? other.CommonMessage.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceChatMessage Clone() {
      return new AllianceChatMessage(this);
    }

    /// <summary>Field number for the "allianceId" field.</summary>
    public const int AllianceIdFieldNumber = 1;
    private long allianceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    /// <summary>Field number for the "commonMessage" field.</summary>
    public const int CommonMessageFieldNumber = 2;
    private global::selrizo.CommonChatMessage commonMessage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.CommonChatMessage CommonMessage {
      get { return commonMessage_; }
      set {
        commonMessage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceChatMessage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceChatMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AllianceId != other.AllianceId) return false;
      if (!object.Equals(CommonMessage, other.CommonMessage)) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in only non-default fields, so a zero id or an absent nested message
    /// adds nothing. This matches Equals, which counts those the same as any other default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (AllianceId != 0L) hash ^= AllianceId.GetHashCode();
      if (commonMessage_ != null) hash ^= CommonMessage.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each tag byte is (field number &lt;&lt; 3) | wire type: 8 is field 1 as a varint, and 18 is
    /// field 2 as a length-delimited message. Defaults are left out, so an all-default message
    /// writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AllianceId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
      if (commonMessage_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(CommonMessage);
      }
    }

    /// <summary>
    /// Must count exactly what WriteTo emits. Each tag is one byte, hence the 1 +. For example,
    /// AllianceId = 300 is a two-byte varint, giving 3, and any negative id takes ten varint bytes,
    /// giving 11.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (commonMessage_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CommonMessage);
      }
      return size;
    }

    /// <summary>
    /// A zero id in other does not overwrite this one. A nested message in other is merged field by
    /// field, and an empty one is created first if this side has none.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceChatMessage other) {
      if (other == null) {
        return;
      }
      if (other.AllianceId != 0L) {
        AllianceId = other.AllianceId;
      }
      if (other.commonMessage_ != null) {
        if (commonMessage_ == null) {
          commonMessage_ = new global::selrizo.CommonChatMessage();
        }
        CommonMessage.MergeFrom(other.CommonMessage);
      }
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at end of input. A repeated id keeps the last value, and a
    /// repeated field-2 entry merges into the same nested instance. Unknown tags are skipped and
    /// not kept.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            AllianceId = input.ReadInt64();
            break;
          }
          case 18: {
            if (commonMessage_ == null) {
              commonMessage_ = new global::selrizo.CommonChatMessage();
            }
            input.ReadMessage(commonMessage_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
