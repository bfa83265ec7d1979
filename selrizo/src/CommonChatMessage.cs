/*
 * Holds the shared body of a chat message: sender id, sender display name, text, a date and an
 * optional Tshirt. It is the message that AllianceChatMessage embeds. It encodes to and decodes
 * from the protobuf binary wire format, leaving out fields at their default (0, "" or null).
 * Equals and GetHashCode follow the same default rule, so they agree. MergeFrom(CommonChatMessage)
 * overlays the non-default fields of another instance, and MergeFrom(CodedInputStream) fills this
 * object from encoded bytes, after Parser has created it empty.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class CommonChatMessage : pb::IMessage<CommonChatMessage> {
    private static readonly pb::MessageParser<CommonChatMessage> _parser = new pb::MessageParser<CommonChatMessage>(() => new CommonChatMessage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CommonChatMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 picks this type from ChatReflection's descriptor message list and must match that
      // list's order.
      get { return global::selrizo.ChatReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonChatMessage() {
    }

    /// <summary>
    /// Strings share their immutable instances, and the Tshirt is cloned, so edits to the copy's
    /// Tshirt do not reach the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonChatMessage(CommonChatMessage other) : this() {
      senderId_ = other.senderId_;
      senderDisplayName_ = other.senderDisplayName_;
      text_ = other.text_;
      date_ = other.date_;
      Tshirt = other.tshirt_ != null ? other.Tshirt.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonChatMessage Clone() {
      return new CommonChatMessage(this);
    }

    /// <summary>Field number for the "senderId" field.</summary>
    public const int SenderIdFieldNumber = 1;
    private long senderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SenderId {
      get { return senderId_; }
      set {
        senderId_ = value;
      }
    }

    /// <summary>Field number for the "senderDisplayName" field.</summary>
    public const int SenderDisplayNameFieldNumber = 2;
    /// <summary>
    /// Both strings start as "" and their setters reject null through CheckNotNull. So Length is
    /// always safe to read, and "" alone means absent.
    /// </summary>
    private string senderDisplayName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SenderDisplayName {
      get { return senderDisplayName_; }
      set {
        senderDisplayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 3;
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "date" field.</summary>
    public const int DateFieldNumber = 4;
    private long date_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Date {
      get { return date_; }
      set {
        date_ = value;
      }
    }

    /// <summary>Field number for the "tshirt" field.</summary>
    public const int TshirtFieldNumber = 5;
    private global::selrizo.Tshirt tshirt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Tshirt Tshirt {
      get { return tshirt_; }
      set {
        tshirt_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CommonChatMessage);
    }

    /// <summary>
    /// Strings compare by value. object.Equals on Tshirt treats two nulls as equal and compares
    /// contents when both are present.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CommonChatMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SenderId != other.SenderId) return false;
      if (SenderDisplayName != other.SenderDisplayName) return false;
      if (Text != other.Text) return false;
      if (Date != other.Date) return false;
      if (!object.Equals(Tshirt, other.Tshirt)) return false;
      return true;
    }

    /// <summary>
    /// Seeded with 1 and XORed with the hash of each non-default field. An all-default message
    /// therefore hashes to 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SenderId != 0L) hash ^= SenderId.GetHashCode();
      if (SenderDisplayName.Length != 0) hash ^= SenderDisplayName.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (Date != 0L) hash ^= Date.GetHashCode();
      if (tshirt_ != null) hash ^= Tshirt.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields are written in field-number order with one-byte tags of (field &lt;&lt; 3) | wire
    /// type. For example, Date is field 4 as a varint: 4 &lt;&lt; 3 | 0 = 32. Tshirt is field 5 and
    /// length-delimited: 5 &lt;&lt; 3 | 2 = 42. Empty strings and a null Tshirt are left out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SenderId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(SenderId);
      }
      if (SenderDisplayName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(SenderDisplayName);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Text);
      }
      if (Date != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(Date);
      }
      if (tshirt_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Tshirt);
      }
    }

    /// <summary>
    /// Must count exactly what WriteTo emits. ComputeStringSize counts the UTF-8 bytes plus their
    /// length prefix, so Text = "hi" adds 1 tag + 1 length + 2 bytes = 4. A negative SenderId or
    /// Date costs ten varint bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SenderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SenderId);
      }
      if (SenderDisplayName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderDisplayName);
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (Date != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Date);
      }
      if (tshirt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tshirt);
      }
      return size;
    }

    /// <summary>
    /// An empty string or zero number in other keeps this object's value, so merging cannot clear a
    /// field. A present Tshirt is merged into this side's Tshirt, which is created first when null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CommonChatMessage other) {
      if (other == null) {
        return;
      }
      if (other.SenderId != 0L) {
        SenderId = other.SenderId;
      }
      if (other.SenderDisplayName.Length != 0) {
        SenderDisplayName = other.SenderDisplayName;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.Date != 0L) {
        Date = other.Date;
      }
      if (other.tshirt_ != null) {
        if (tshirt_ == null) {
          tshirt_ = new global::selrizo.Tshirt();
        }
        Tshirt.MergeFrom(other.Tshirt);
      }
    }

    /// <summary>
    /// Reads until ReadTag returns 0 at end of input. Later scalar or string entries replace
    /// earlier ones, and a repeated tag 42 merges into the same Tshirt. Tags not listed are skipped
    /// and lost.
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
            SenderId = input.ReadInt64();
            break;
          }
          case 18: {
            SenderDisplayName = input.ReadString();
            break;
          }
          case 26: {
            Text = input.ReadString();
            break;
          }
          case 32: {
            Date = input.ReadInt64();
            break;
          }
          case 42: {
            if (tshirt_ == null) {
              tshirt_ = new global::selrizo.Tshirt();
            }
            input.ReadMessage(tshirt_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
