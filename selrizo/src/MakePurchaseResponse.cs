/*
 * Carries the reply to a purchase: an optional ResourceUpdateList sub-message, a request id string
 * and a list of Kicker messages. It converts them to and from the protocol buffers wire format.
 * CalculateSize and WriteTo serialize, while Parser with MergeFrom(CodedInputStream) deserializes.
 * The sub-message is absent when null, and the list is written entry by entry, so an empty list
 * adds no bytes. Merging combines the sub-message field by field and appends kickers rather than
 * replacing them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class MakePurchaseResponse : pb::IMessage<MakePurchaseResponse> {
    private static readonly pb::MessageParser<MakePurchaseResponse> _parser = new pb::MessageParser<MakePurchaseResponse>(() => new MakePurchaseResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MakePurchaseResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 67 in the same descriptor's message list that the request type uses.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[67]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MakePurchaseResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MakePurchaseResponse(MakePurchaseResponse other) : this() {
      // The sub-message and the kicker list are cloned, so changes to the copy do not reach the
      // original; a null sub-message stays null.
      resourceUpdates_ = other.resourceUpdates_ != null ? other.resourceUpdates_.Clone() : null;
      requestId_ = other.requestId_;
      kickers_ = other.kickers_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MakePurchaseResponse Clone() {
      return new MakePurchaseResponse(this);
    }

    /// <summary>Field number for the "resource_updates" field.</summary>
    public const int ResourceUpdatesFieldNumber = 1;
    private global::selrizo.ResourceUpdateList resourceUpdates_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdateList ResourceUpdates {
      get { return resourceUpdates_; }
      set {
        // No null check here, unlike RequestId: null is how an absent sub-message is represented.
        resourceUpdates_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 2;
    private string requestId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RequestId {
      get { return requestId_; }
      set {
        requestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "kickers" field.</summary>
    public const int KickersFieldNumber = 3;
    /// <summary>
    /// Codec for the kicker list with tag 26, which is field 3 with wire type 2, so each Kicker is
    /// written as its own length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Kicker> _repeated_kickers_codec
        = pb::FieldCodec.ForMessage(26, global::selrizo.Kicker.Parser);
    /// <summary>
    /// Readonly and exposed without a setter; callers add or remove kickers on this list in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.Kicker> kickers_ = new pbc::RepeatedField<global::selrizo.Kicker>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Kicker> Kickers {
      get { return kickers_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MakePurchaseResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MakePurchaseResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise calls the sub-message's Equals.
      if (!object.Equals(ResourceUpdates, other.ResourceUpdates)) return false;
      if (RequestId != other.RequestId) return false;
      // Lists match only when they hold equal kickers in the same order.
      if(!kickers_.Equals(other.kickers_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (resourceUpdates_ != null) hash ^= ResourceUpdates.GetHashCode();
      if (RequestId.Length != 0) hash ^= RequestId.GetHashCode();
      // Mixed in unconditionally; equal lists hash alike, so hashing stays consistent with Equals.
      hash ^= kickers_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (resourceUpdates_ != null) {
        // Tag 10 is field 1 with wire type 2; WriteMessage writes the sub-message's size and then
        // its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(ResourceUpdates);
      }
      if (RequestId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RequestId);
      }
      // Writes nothing for an empty list.
      kickers_.WriteTo(output, _repeated_kickers_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (resourceUpdates_ != null) {
        // ComputeMessageSize includes the length prefix as well as the sub-message's own encoded
        // size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdates);
      }
      if (RequestId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestId);
      }
      size += kickers_.CalculateSize(_repeated_kickers_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MakePurchaseResponse other) {
      if (other == null) {
        return;
      }
      if (other.resourceUpdates_ != null) {
        // Creates an empty sub-message before merging so the source's sub-message is merged into
        // it rather than shared by reference.
        if (resourceUpdates_ == null) {
          ResourceUpdates = new global::selrizo.ResourceUpdateList();
        }
        ResourceUpdates.MergeFrom(other.ResourceUpdates);
      }
      if (other.RequestId.Length != 0) {
        RequestId = other.RequestId;
      }
      // Appends, so merging the same response twice yields duplicate kickers.
      kickers_.Add(other.kickers_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // A second occurrence of field 1 in the input merges into the existing sub-message
            // instead of replacing it.
            if (resourceUpdates_ == null) {
              ResourceUpdates = new global::selrizo.ResourceUpdateList();
            }
            input.ReadMessage(ResourceUpdates);
            break;
          }
          case 18: {
            RequestId = input.ReadString();
            break;
          }
          case 26: {
            // Each tag-26 entry appends one parsed Kicker to the list.
            kickers_.AddEntriesFrom(input, _repeated_kickers_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
