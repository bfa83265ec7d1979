/*
 * Combines a list of SponsorPack messages with an optional ResourceUpdateList and converts both to
 * and from the protobuf binary format. The list is encoded through a shared codec as one
 * length-delimited record per element under tag 10. The nested update is written under tag 18, and
 * only when it is non-null. Merging, whether from another instance or from a stream, appends packs
 * instead of replacing them and merges the update into any existing one.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class SponsorPackCollectResult : pb::IMessage<SponsorPackCollectResult> {
    private static readonly pb::MessageParser<SponsorPackCollectResult> _parser = new pb::MessageParser<SponsorPackCollectResult>(() => new SponsorPackCollectResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SponsorPackCollectResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.PackReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SponsorPackCollectResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SponsorPackCollectResult(SponsorPackCollectResult other) : this() {
      // packs_ is a readonly field filled at construction and is never null, so it is cloned
      // without the null check that resourceUpdates_ needs.
      packs_ = other.packs_.Clone();
      resourceUpdates_ = other.resourceUpdates_ != null ? other.resourceUpdates_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SponsorPackCollectResult Clone() {
      return new SponsorPackCollectResult(this);
    }

    /// <summary>Field number for the "packs" field.</summary>
    public const int PacksFieldNumber = 1;
    private static readonly pb::FieldCodec<global::selrizo.SponsorPack> _repeated_packs_codec
        = pb::FieldCodec.ForMessage(10, global::selrizo.SponsorPack.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers change its contents through Packs but
    /// cannot swap the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.SponsorPack> packs_ = new pbc::RepeatedField<global::selrizo.SponsorPack>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.SponsorPack> Packs {
      get { return packs_; }
    }

    /// <summary>Field number for the "resource_updates" field.</summary>
    public const int ResourceUpdatesFieldNumber = 2;
    private global::selrizo.ResourceUpdateList resourceUpdates_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdateList ResourceUpdates {
      get { return resourceUpdates_; }
      set {
        resourceUpdates_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SponsorPackCollectResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SponsorPackCollectResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the count and then the elements in order, so the same
      // packs in a different order are not equal.
      if(!packs_.Equals(other.packs_)) return false;
      if (!object.Equals(ResourceUpdates, other.ResourceUpdates)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is always included, even when the list is empty, since the list is never
      // null.
      hash ^= packs_.GetHashCode();
      if (resourceUpdates_ != null) hash ^= ResourceUpdates.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing. A list of three packs writes three tag-10 records before the
      // optional field 2.
      packs_.WriteTo(output, _repeated_packs_codec);
      if (resourceUpdates_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ResourceUpdates);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += packs_.CalculateSize(_repeated_packs_codec);
      if (resourceUpdates_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdates);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SponsorPackCollectResult other) {
      if (other == null) {
        return;
      }
      // Appends every pack of the source, so merging the same source twice leaves each of its
      // packs in the list twice.
      packs_.Add(other.packs_);
      if (other.resourceUpdates_ != null) {
        if (resourceUpdates_ == null) {
          ResourceUpdates = new global::selrizo.ResourceUpdateList();
        }
        ResourceUpdates.MergeFrom(other.ResourceUpdates);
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
          case 10: {
            // Reads the pack at this tag and keeps consuming elements while the next tag is also
            // 10, appending each one to the existing list.
            packs_.AddEntriesFrom(input, _repeated_packs_codec);
            break;
          }
          case 18: {
            if (resourceUpdates_ == null) {
              ResourceUpdates = new global::selrizo.ResourceUpdateList();
            }
            input.ReadMessage(ResourceUpdates);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
