/*
 * Wraps a repeated list of ResourceUpdate messages as field 1. Encoding, decoding, comparing and
 * copying all go through one shared FieldCodec. The list object is created with the instance and
 * never replaced, so callers change its contents in place through ResourceUpdates.
 * SellKickerRequest and SellKickerResponse carry this type as a nested message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ResourceUpdateList : pb::IMessage<ResourceUpdateList> {
    private static readonly pb::MessageParser<ResourceUpdateList> _parser = new pb::MessageParser<ResourceUpdateList>(() => new ResourceUpdateList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResourceUpdateList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 follows ResourceUpdate in the type order registered in ResourceReflection.
      get { return global::selrizo.ResourceReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResourceUpdateList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResourceUpdateList(ResourceUpdateList other) : this() {
      // RepeatedField.Clone also clones each message element, so the copy's entries can be changed
      // without touching the source.
      resourceUpdates_ = other.resourceUpdates_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ResourceUpdateList Clone() {
      return new ResourceUpdateList(this);
    }

    /// <summary>Field number for the "resource_updates" field.</summary>
    public const int ResourceUpdatesFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2). Each element is written as its own
    /// tag, a length prefix and the element's bytes, and is read back through
    /// ResourceUpdate.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.ResourceUpdate> _repeated_resourceUpdates_codec
        = pb::FieldCodec.ForMessage(10, global::selrizo.ResourceUpdate.Parser);
    /// <summary>
    /// Readonly and initialised here, so it is never null and an empty list is the default state.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.ResourceUpdate> resourceUpdates_ = new pbc::RepeatedField<global::selrizo.ResourceUpdate>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.ResourceUpdate> ResourceUpdates {
      get { return resourceUpdates_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ResourceUpdateList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ResourceUpdateList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares element by element in order, so the same updates in a
      // different order are not equal.
      if(!resourceUpdates_.Equals(other.resourceUpdates_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= resourceUpdates_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes no bytes, and CalculateSize returns 0 for it. A list of two entries
      // writes tag 10 twice.
      resourceUpdates_.WriteTo(output, _repeated_resourceUpdates_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += resourceUpdates_.CalculateSize(_repeated_resourceUpdates_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ResourceUpdateList other) {
      if (other == null) {
        return;
      }
      // Appends the other list's entries after the existing ones instead of replacing them.
      // Merging the same list twice therefore leaves each of its updates in the result twice.
      resourceUpdates_.Add(other.resourceUpdates_);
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
            // Each occurrence of tag 10 adds to the end of the list, so updates keep the order in
            // which they arrive on the wire.
            resourceUpdates_.AddEntriesFrom(input, _repeated_resourceUpdates_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
