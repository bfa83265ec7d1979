/*
 * Holds a purchase request of three fields, an integer id plus two strings, and moves it to and
 * from the protocol buffers wire format. Writing goes through CalculateSize to size the output and
 * WriteTo to emit the bytes. Reading goes through Parser, which builds an empty instance and fills
 * it with MergeFrom(CodedInputStream). A field holding its default (0 or an empty string) is
 * skipped on write, so a received default cannot be told apart from one never sent. Equals and
 * GetHashCode compare field values, not references.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class MakePurchaseRequest : pb::IMessage<MakePurchaseRequest> {
    /// <summary>
    /// Shared parser whose factory makes a fresh empty message for each parse, so parsed results do
    /// not share instances.
    /// </summary>
    private static readonly pb::MessageParser<MakePurchaseRequest> _parser = new pb::MessageParser<MakePurchaseRequest>(() => new MakePurchaseRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MakePurchaseRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the schema up at position 66 in the descriptor's message list; the index has to
      // match this message's place in that list.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[66]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MakePurchaseRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MakePurchaseRequest(MakePurchaseRequest other) : this() {
      // Strings cannot be changed, so copying their references leaves the copy independent of the
      // original.
      purchaseId_ = other.purchaseId_;
      data_ = other.data_;
      requestId_ = other.requestId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MakePurchaseRequest Clone() {
      return new MakePurchaseRequest(this);
    }

    /// <summary>Field number for the "purchase_id" field.</summary>
    public const int PurchaseIdFieldNumber = 1;
    private int purchaseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PurchaseId {
      get { return purchaseId_; }
      set {
        purchaseId_ = value;
      }
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 2;
    private string data_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Data {
      get { return data_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the field non-null so
        // the Length checks elsewhere never hit null; clear the field with an empty string.
        data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private string requestId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RequestId {
      get { return requestId_; }
      set {
        requestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MakePurchaseRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MakePurchaseRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PurchaseId != other.PurchaseId) return false;
      // String != compares contents ordinally, not references.
      if (Data != other.Data) return false;
      if (RequestId != other.RequestId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so two equal messages get the same hash.
      int hash = 1;
      if (PurchaseId != 0) hash ^= PurchaseId.GetHashCode();
      if (Data.Length != 0) hash ^= Data.GetHashCode();
      if (RequestId.Length != 0) hash ^= RequestId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PurchaseId != 0) {
        // Tag 8 is field 1 shifted left three bits with wire type 0 (varint). Example: PurchaseId
        // 5, Data "ab" and an empty RequestId write 08 05 12 02 61 62, six bytes.
        output.WriteRawTag(8);
        output.WriteInt32(PurchaseId);
      }
      if (Data.Length != 0) {
        // Tag 18 is field 2 with wire type 2, so the string follows as a length prefix and then
        // its UTF-8 bytes.
        output.WriteRawTag(18);
        output.WriteString(Data);
      }
      if (RequestId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(RequestId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PurchaseId != 0) {
        // One byte for the tag plus the varint; a negative id takes ten varint bytes, so -1 costs
        // 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PurchaseId);
      }
      if (Data.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so "ab" gives 1 + (1 +
        // 2) = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Data);
      }
      if (RequestId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MakePurchaseRequest other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset a field to 0 or empty.
      if (other.PurchaseId != 0) {
        PurchaseId = other.PurchaseId;
      }
      if (other.Data.Length != 0) {
        Data = other.Data;
      }
      if (other.RequestId.Length != 0) {
        RequestId = other.RequestId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a tag seen twice
      // overwrites the earlier value, so the last one wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this class does not know are skipped and not stored, so reading and then
            // writing a message drops them.
            input.SkipLastField();
            break;
          case 8: {
            PurchaseId = input.ReadInt32();
            break;
          }
          case 18: {
            Data = input.ReadString();
            break;
          }
          case 26: {
            RequestId = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
