/*
 * Carries a map from int to int as a protobuf message, encoding each pair as a nested entry record
 * under field 1. One static codec describes the entry layout and is passed to every map operation,
 * so WriteTo, CalculateSize and MergeFrom(CodedInputStream) all use the same shape. The map is
 * exposed only through a getter, so callers change its contents and never replace the map itself.
 * Both MergeFrom overloads add to whatever pairs the map already holds.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;

namespace selrizo {

  public sealed class ChangeKickerNumberResponse : pb::IMessage<ChangeKickerNumberResponse> {
    private static readonly pb::MessageParser<ChangeKickerNumberResponse> _parser = new pb::MessageParser<ChangeKickerNumberResponse>(() => new ChangeKickerNumberResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChangeKickerNumberResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[55]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChangeKickerNumberResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChangeKickerNumberResponse(ChangeKickerNumberResponse other) : this() {
      // The map is cloned so the copy and the original never share one dictionary, and later edits
      // to either stay separate.
      updatedKickerNumbers_ = other.updatedKickerNumbers_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChangeKickerNumberResponse Clone() {
      return new ChangeKickerNumberResponse(this);
    }

    /// <summary>Field number for the "updated_kicker_numbers" field.</summary>
    public const int UpdatedKickerNumbersFieldNumber = 1;
    /// <summary>
    /// Entry layout: the key goes under tag 8 (field 1, varint) and the value under tag 16 (field
    /// 2, varint). The whole entry goes under tag 10 (field 1, length-delimited, (1 &lt;&lt; 3) |
    /// 2).
    /// </summary>
    private static readonly pbc::MapField<int, int>.Codec _map_updatedKickerNumbers_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 10);
    private readonly pbc::MapField<int, int> updatedKickerNumbers_ = new pbc::MapField<int, int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> UpdatedKickerNumbers {
      get { return updatedKickerNumbers_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChangeKickerNumberResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChangeKickerNumberResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // MapField compares contents, so two messages holding the same pairs are equal whatever
      // order the pairs were added in.
      if (!UpdatedKickerNumbers.Equals(other.UpdatedKickerNumbers)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The map's hash is mixed in even when the map is empty; there is no zero check as with the
      // scalar fields in the other messages.
      hash ^= UpdatedKickerNumbers.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes one tagged entry per pair, so an empty map adds nothing to the output.
      updatedKickerNumbers_.WriteTo(output, _map_updatedKickerNumbers_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Must cover exactly the entries WriteTo emits, including each entry's own length prefix, so
      // both calls use the same codec.
      size += updatedKickerNumbers_.CalculateSize(_map_updatedKickerNumbers_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChangeKickerNumberResponse other) {
      if (other == null) {
        return;
      }
      // Copies the pairs of other into this map, and other is left unchanged.
      updatedKickerNumbers_.Add(other.updatedKickerNumbers_);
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
            // Each tag-10 record is decoded into a key and a value with the shared codec and then
            // stored in the map.
            updatedKickerNumbers_.AddEntriesFrom(input, _map_updatedKickerNumbers_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
