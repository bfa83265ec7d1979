/*
 * Bundles two optional nested messages, a ResourceUpdateList and a SponsorPacksUpdate, for
 * transfer in protobuf wire format as length-delimited fields 1 and 2. A null field means absent:
 * it is not written, adds nothing to the size or hash, and matches only null in Equals. Copying
 * clones both children. Merging, from another instance or from a stream, folds incoming data into
 * existing children and creates new empty ones only when none exist.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class DebugResourcesResponse : pb::IMessage<DebugResourcesResponse> {
    private static readonly pb::MessageParser<DebugResourcesResponse> _parser = new pb::MessageParser<DebugResourcesResponse>(() => new DebugResourcesResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DebugResourcesResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Reflection metadata is taken from PackReflection.Descriptor, at position 3 of its message
      // list.
      get { return global::selrizo.PackReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugResourcesResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugResourcesResponse(DebugResourcesResponse other) : this() {
      // Each non-null child is cloned so the copy can be changed without affecting the source.
      resourceUpdates_ = other.resourceUpdates_ != null ? other.resourceUpdates_.Clone() : null;
      sponsorPacksUpdate_ = other.sponsorPacksUpdate_ != null ? other.sponsorPacksUpdate_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugResourcesResponse Clone() {
      return new DebugResourcesResponse(this);
    }

    /// <summary>Field number for the "resource_updates" field.</summary>
    public const int ResourceUpdatesFieldNumber = 1;
    private global::selrizo.ResourceUpdateList resourceUpdates_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdateList ResourceUpdates {
      get { return resourceUpdates_; }
      set {
        // Stores the reference as given, so the caller still shares the ResourceUpdateList; null
        // removes the field.
        resourceUpdates_ = value;
      }
    }

    /// <summary>Field number for the "sponsor_packs_update" field.</summary>
    public const int SponsorPacksUpdateFieldNumber = 2;
    private global::selrizo.SponsorPacksUpdate sponsorPacksUpdate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.SponsorPacksUpdate SponsorPacksUpdate {
      get { return sponsorPacksUpdate_; }
      set {
        sponsorPacksUpdate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DebugResourcesResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DebugResourcesResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles nulls: both null is equal, one null is not, and otherwise the
      // child's own Equals decides.
      if (!object.Equals(ResourceUpdates, other.ResourceUpdates)) return false;
      if (!object.Equals(SponsorPacksUpdate, other.SponsorPacksUpdate)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Seeded with 1 and XORing in only the non-null children; with both unset the hash is 1.
      if (resourceUpdates_ != null) hash ^= ResourceUpdates.GetHashCode();
      if (sponsorPacksUpdate_ != null) hash ^= SponsorPacksUpdate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (resourceUpdates_ != null) {
        // Tag 10 = (1 << 3) | 2 and tag 18 = (2 << 3) | 2, both length-delimited; WriteMessage
        // emits each child's length before its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(ResourceUpdates);
      }
      if (sponsorPacksUpdate_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(SponsorPacksUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (resourceUpdates_ != null) {
        // Tag byte plus length prefix plus body: a ResourceUpdates of 200 bytes needs a 2-byte
        // length varint, so 1 + 2 + 200 = 203. The tests here match WriteTo so the total equals
        // the bytes written.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdates);
      }
      if (sponsorPacksUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SponsorPacksUpdate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DebugResourcesResponse other) {
      if (other == null) {
        return;
      }
      // Merges into the existing child instead of replacing it, creating an empty one first when
      // none is held, so values here that other lacks are kept.
      if (other.resourceUpdates_ != null) {
        if (resourceUpdates_ == null) {
          ResourceUpdates = new global::selrizo.ResourceUpdateList();
        }
        ResourceUpdates.MergeFrom(other.ResourceUpdates);
      }
      if (other.sponsorPacksUpdate_ != null) {
        if (sponsorPacksUpdate_ == null) {
          SponsorPacksUpdate = new global::selrizo.SponsorPacksUpdate();
        }
        SponsorPacksUpdate.MergeFrom(other.SponsorPacksUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and dropped.
            input.SkipLastField();
            break;
          case 10: {
            // A repeated tag 10 merges into the list read earlier instead of starting a new one.
            if (resourceUpdates_ == null) {
              ResourceUpdates = new global::selrizo.ResourceUpdateList();
            }
            input.ReadMessage(ResourceUpdates);
            break;
          }
          case 18: {
            // Same create-then-merge pattern for field 2, so several tag 18 occurrences accumulate
            // into one SponsorPacksUpdate.
            if (sponsorPacksUpdate_ == null) {
              SponsorPacksUpdate = new global::selrizo.SponsorPacksUpdate();
            }
            input.ReadMessage(SponsorPacksUpdate);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
