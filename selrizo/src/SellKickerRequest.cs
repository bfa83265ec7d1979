/*
 * Holds a kicker identifier and an optional nested ResourceUpdateList of expected updates as
 * proto3 fields 1 and 2. The nested list stays null until it is set, merged or parsed, and null is
 * how its absence is encoded. WriteTo and CalculateSize write the list whenever it is non-null,
 * even when it is empty. Copying, merging and parsing all descend into the nested list, so a
 * change to ResourceUpdateList also changes the wire form of this message. Its descriptor is entry
 * 59 of SelrizoReflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class SellKickerRequest : pb::IMessage<SellKickerRequest> {
    private static readonly pb::MessageParser<SellKickerRequest> _parser = new pb::MessageParser<SellKickerRequest>(() => new SellKickerRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SellKickerRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[59]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SellKickerRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SellKickerRequest(SellKickerRequest other) : this() {
      kickerId_ = other.kickerId_;
      // The nested list is cloned rather than shared, so later changes to either message's list do
      // not reach the other. A null list stays null.
      expectedResourceUpdates_ = other.expectedResourceUpdates_ != null ? other.expectedResourceUpdates_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SellKickerRequest Clone() {
      return new SellKickerRequest(this);
    }

    /// <summary>Field number for the "kicker_id" field.</summary>
    public const int KickerIdFieldNumber = 1;
    /// <summary>
    /// Zero is the unset value and is not written.
    /// </summary>
    private int kickerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int KickerId {
      get { return kickerId_; }
      set {
        kickerId_ = value;
      }
    }

    /// <summary>Field number for the "expected_resource_updates" field.</summary>
    public const int ExpectedResourceUpdatesFieldNumber = 2;
    /// <summary>
    /// Null means the field is absent. A non-null empty list still counts as present on the wire.
    /// </summary>
    private global::selrizo.ResourceUpdateList expectedResourceUpdates_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdateList ExpectedResourceUpdates {
      get { return expectedResourceUpdates_; }
      set {
        // Stores the given reference without copying it and accepts null to clear the field. After
        // assignment the caller and this message share one list.
        expectedResourceUpdates_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SellKickerRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SellKickerRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KickerId != other.KickerId) return false;
      // object.Equals treats two nulls as equal and a null against an empty list as different.
      // This matches the encoding, where only null means absent.
      if (!object.Equals(ExpectedResourceUpdates, other.ExpectedResourceUpdates)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      // Hashing the nested list only when it is non-null keeps the hash of an all-default request
      // at 1.
      if (expectedResourceUpdates_ != null) hash ^= ExpectedResourceUpdates.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (KickerId != 0) {
        output.WriteRawTag(8);
        // Tag 8 is field 1 as a varint. A negative KickerId is sign-extended and takes 10 bytes on
        // the wire.
        output.WriteInt32(KickerId);
      }
      if (expectedResourceUpdates_ != null) {
        // Tag 18 is field 2 with wire type 2 (2 << 3 | 2). WriteMessage writes the nested list's
        // length first and then its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(ExpectedResourceUpdates);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (expectedResourceUpdates_ != null) {
        // ComputeMessageSize includes the length prefix, so a present but empty list adds 1 + 1 =
        // 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExpectedResourceUpdates);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SellKickerRequest other) {
      if (other == null) {
        return;
      }
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      // The nested list is merged, not replaced. A missing local list is first created empty, and
      // then the other list's entries are appended to it.
      if (other.expectedResourceUpdates_ != null) {
        if (expectedResourceUpdates_ == null) {
          ExpectedResourceUpdates = new global::selrizo.ResourceUpdateList();
        }
        ExpectedResourceUpdates.MergeFrom(other.ExpectedResourceUpdates);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            KickerId = input.ReadInt32();
            break;
          }
          case 18: {
            // A second occurrence of tag 18 in the same input merges into the list already read
            // instead of replacing it, so its entries are appended.
            if (expectedResourceUpdates_ == null) {
              ExpectedResourceUpdates = new global::selrizo.ResourceUpdateList();
            }
            input.ReadMessage(ExpectedResourceUpdates);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
