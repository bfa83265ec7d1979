/*
 * Holds an int schema type and a list of Position enum values as a protobuf message that can be
 * encoded, decoded, merged, cloned and compared by value. The positions list is created once and
 * never replaced, and callers fill it through Positions or through MergeFrom. Its static codec
 * fixes the packed tag used for writing. CalculateSize and WriteTo both skip a zero schema type
 * and let the list compute its own size and bytes, so the two always agree.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class Arrangement : pb::IMessage<Arrangement> {
    private static readonly pb::MessageParser<Arrangement> _parser = new pb::MessageParser<Arrangement>(() => new Arrangement());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Arrangement> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 34 picks this message from the message types declared in the main descriptor; it
      // must follow that descriptor's order.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[34]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Arrangement() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Arrangement(Arrangement other) : this() {
      schemaType_ = other.schemaType_;
      // The copy gets its own list, so adding to the clone's positions leaves the source
      // unchanged.
      positions_ = other.positions_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Arrangement Clone() {
      return new Arrangement(this);
    }

    /// <summary>Field number for the "schema_type" field.</summary>
    public const int SchemaTypeFieldNumber = 1;
    private int schemaType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SchemaType {
      get { return schemaType_; }
      set {
        schemaType_ = value;
      }
    }

    /// <summary>Field number for the "positions" field.</summary>
    public const int PositionsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with length-delimited wire type, so positions are written packed: one tag,
    /// one length, then every enum value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Position> _repeated_positions_codec
        = pb::FieldCodec.ForEnum(18, x => (int) x, x => (global::selrizo.Position) x);
    private readonly pbc::RepeatedField<global::selrizo.Position> positions_ = new pbc::RepeatedField<global::selrizo.Position>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Position> Positions {
      get { return positions_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Arrangement);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Arrangement other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SchemaType != other.SchemaType) return false;
      if(!positions_.Equals(other.positions_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SchemaType != 0) hash ^= SchemaType.GetHashCode();
      // The list hash is mixed in even when the list is empty, because an empty list is the only
      // absent state this field has.
      hash ^= positions_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SchemaType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SchemaType);
      }
      // An empty list writes nothing, just as a zero schema type is left out.
      positions_.WriteTo(output, _repeated_positions_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SchemaType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SchemaType);
      }
      size += positions_.CalculateSize(_repeated_positions_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Arrangement other) {
      if (other == null) {
        return;
      }
      if (other.SchemaType != 0) {
        SchemaType = other.SchemaType;
      }
      // Positions from other are appended after the current ones rather than replacing them, so
      // merging [A, B] into [A] gives [A, A, B].
      positions_.Add(other.positions_);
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
            SchemaType = input.ReadInt32();
            break;
          }
          // Both tag 18 (a packed block) and tag 16 (one unpacked value) are accepted for field 2,
          // so either encoding from a sender ends up in the same list.
          case 18:
          case 16: {
            positions_.AddEntriesFrom(input, _repeated_positions_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
