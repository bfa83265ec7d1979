/*
 * Carries a receipt identifier string and a pack number as proto3 fields 1 and 2, with binary
 * encoding, decoding, merging, equality and cloning written out by hand. Its descriptor comes from
 * SelrizoReflection at index 16 rather than from ResourceReflection, so that index has to match
 * this type's place in that registry. An empty ReceiptId and a zero PackId count as unset: they
 * are neither written nor merged in.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class RestorePayment : pb::IMessage<RestorePayment> {
    private static readonly pb::MessageParser<RestorePayment> _parser = new pb::MessageParser<RestorePayment>(() => new RestorePayment());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RestorePayment> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 16 must match where this message sits among the types registered in
      // SelrizoReflection.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RestorePayment() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RestorePayment(RestorePayment other) : this() {
      // Strings are immutable, so sharing the reference with the source is enough for an
      // independent copy.
      receiptId_ = other.receiptId_;
      packId_ = other.packId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RestorePayment Clone() {
      return new RestorePayment(this);
    }

    /// <summary>Field number for the "receipt_id" field.</summary>
    public const int ReceiptIdFieldNumber = 1;
    /// <summary>
    /// Starts empty rather than null. The setter keeps it non-null, which WriteTo, CalculateSize
    /// and GetHashCode rely on when they read Length.
    /// </summary>
    private string receiptId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ReceiptId {
      get { return receiptId_; }
      set {
        // A null value throws ArgumentNullException here instead of being stored. To clear the
        // field, assign the empty string.
        receiptId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "pack_id" field.</summary>
    public const int PackIdFieldNumber = 2;
    private long packId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long PackId {
      get { return packId_; }
      set {
        packId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RestorePayment);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RestorePayment other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String inequality compares the text ordinally, so two separately decoded receipts with the
      // same characters are equal.
      if (ReceiptId != other.ReceiptId) return false;
      if (PackId != other.PackId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ReceiptId.Length != 0) hash ^= ReceiptId.GetHashCode();
      if (PackId != 0L) hash ^= PackId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ReceiptId.Length != 0) {
        // Tag 10 is field 1 with wire type 2, a length-delimited UTF-8 string. Tag 16 below is
        // field 2 as a varint.
        output.WriteRawTag(10);
        output.WriteString(ReceiptId);
      }
      if (PackId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(PackId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ReceiptId.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. A 20-character ASCII
        // receipt therefore adds 1 + 1 + 20 = 22 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReceiptId);
      }
      if (PackId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PackId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RestorePayment other) {
      if (other == null) {
        return;
      }
      // Only a non-empty receipt overwrites the current one, so merging cannot clear ReceiptId.
      if (other.ReceiptId.Length != 0) {
        ReceiptId = other.ReceiptId;
      }
      if (other.PackId != 0L) {
        PackId = other.PackId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this class does not know are skipped and dropped, so they are lost if the
            // message is written out again.
            input.SkipLastField();
            break;
          case 10: {
            // The decoded string goes through the same non-null setter as a caller's assignment.
            ReceiptId = input.ReadString();
            break;
          }
          case 16: {
            PackId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
