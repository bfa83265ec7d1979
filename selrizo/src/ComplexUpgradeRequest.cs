/*
 * Holds a request with two int32 values, Id and BuildingId, and encodes them in the protobuf wire
 * format. WriteTo and CalculateSize both leave out zero values, so a message with both fields at
 * zero serializes to no bytes. MergeFrom(CodedInputStream) reads the fields back and discards any
 * tag it does not recognise. Equals, GetHashCode and MergeFrom(ComplexUpgradeRequest) all treat
 * zero as the unset value, so merging can overwrite a field but cannot clear it back to zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ComplexUpgradeRequest : pb::IMessage<ComplexUpgradeRequest> {
    /// <summary>
    /// Shared parser whose factory builds an empty instance for MergeFrom to fill, so each parse
    /// yields a new object.
    /// </summary>
    private static readonly pb::MessageParser<ComplexUpgradeRequest> _parser = new pb::MessageParser<ComplexUpgradeRequest>(() => new ComplexUpgradeRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ComplexUpgradeRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Reflection metadata is not held in this class but looked up at position 38 of the message
      // list in SelrizoReflection.Descriptor.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[38]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ComplexUpgradeRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ComplexUpgradeRequest(ComplexUpgradeRequest other) : this() {
      // Both fields are plain ints, so a field-by-field copy already gives a fully independent
      // instance.
      id_ = other.id_;
      buildingId_ = other.buildingId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ComplexUpgradeRequest Clone() {
      return new ComplexUpgradeRequest(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "building_id" field.</summary>
    public const int BuildingIdFieldNumber = 2;
    private int buildingId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuildingId {
      get { return buildingId_; }
      set {
        buildingId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ComplexUpgradeRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ComplexUpgradeRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (BuildingId != other.BuildingId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Hash is seeded with 1 and XORs in only the non-zero fields, matching the zero-means-unset
      // rule; Equals compares the same two values, so equal messages hash alike.
      if (Id != 0) hash ^= Id.GetHashCode();
      if (BuildingId != 0) hash ^= BuildingId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (BuildingId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(BuildingId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // One tag byte plus the varint length of the value: Id = 300 needs 2 varint bytes, so 3 in
        // all, while a negative Id needs 10, so 11. The tests here mirror WriteTo so the size
        // matches the bytes written.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (BuildingId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuildingId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ComplexUpgradeRequest other) {
      if (other == null) {
        return;
      }
      // A zero in other cannot be told apart from an absent field, so it leaves the current value
      // untouched.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.BuildingId != 0) {
        BuildingId = other.BuildingId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; if a tag appears twice,
      // the later value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not kept, including field 1 sent with another wire
            // type (e.g. tag 10), which does not match case 8.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            BuildingId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
