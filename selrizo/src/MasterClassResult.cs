/*
 * Bundles an int id with two lists, Position values and Perk messages, as a protobuf message. Both
 * lists are readonly RepeatedField instances that callers fill through their getters, since there
 * are no setters. Each list has a static FieldCodec that WriteTo, CalculateSize and
 * MergeFrom(CodedInputStream) share, so the tag and encoding match on every path. Merging appends
 * list entries instead of replacing them, and the id is copied only when nonzero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace  selrizo {

  public sealed class MasterClassResult : pb::IMessage<MasterClassResult> {
    private static readonly pb::MessageParser<MasterClassResult> _parser = new pb::MessageParser<MasterClassResult>(() => new MasterClassResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MasterClassResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 locates this message in the TeamReflection descriptor's message list, and it must
      // stay aligned with that list.
      get { return TeamReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassResult(MasterClassResult other) : this() {
      kickerId_ = other.kickerId_;
      // Each list is cloned into a new RepeatedField, so adding to the copy does not touch the
      // source. For message elements such as Perk, RepeatedField.Clone also clones each element.
      combinations_ = other.combinations_.Clone();
      perks_ = other.perks_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassResult Clone() {
      return new MasterClassResult(this);
    }

    /// <summary>Field number for the "kickerId" field.</summary>
    public const int KickerIdFieldNumber = 1;
    private int kickerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int KickerId {
      get { return kickerId_; }
      set {
        kickerId_ = value;
      }
    }

    /// <summary>Field number for the "combinations" field.</summary>
    public const int CombinationsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with the length-delimited wire type, so the enum values are written
    /// packed: one tag, a byte length, then all values as varints.
    /// </summary>
    private static readonly pb::FieldCodec<Position> _repeated_combinations_codec
        = pb::FieldCodec.ForEnum(18, x => (int) x, x => (Position) x);
    private readonly pbc::RepeatedField<Position> combinations_ = new pbc::RepeatedField<Position>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<Position> Combinations {
      get { return combinations_; }
    }

    /// <summary>Field number for the "perks" field.</summary>
    public const int PerksFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 as length-delimited. Unlike the packed enums, each Perk is written as its
    /// own tagged record.
    /// </summary>
    private static readonly pb::FieldCodec<Perk> _repeated_perks_codec
        = pb::FieldCodec.ForMessage(26, Perk.Parser);
    private readonly pbc::RepeatedField<Perk> perks_ = new pbc::RepeatedField<Perk>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<Perk> Perks {
      get { return perks_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MasterClassResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MasterClassResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KickerId != other.KickerId) return false;
      // RepeatedField equality compares element by element in order, so [A, B] and [B, A] are
      // unequal.
      if(!combinations_.Equals(other.combinations_)) return false;
      if(!perks_.Equals(other.perks_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      // The lists are folded into the hash even when empty. An empty list contributes its own hash
      // value, not nothing.
      hash ^= combinations_.GetHashCode();
      hash ^= perks_.GetHashCode();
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
        output.WriteInt32(KickerId);
      }
      // An empty list writes no bytes. With entries, the codec's packed form emits tag 18, the
      // total length, and the varints.
      combinations_.WriteTo(output, _repeated_combinations_codec);
      perks_.WriteTo(output, _repeated_perks_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      size += combinations_.CalculateSize(_repeated_combinations_codec);
      size += perks_.CalculateSize(_repeated_perks_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MasterClassResult other) {
      if (other == null) {
        return;
      }
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      // Entries are appended and duplicates kept. For example, merging [A, B] into [A] gives [A,
      // A, B].
      combinations_.Add(other.combinations_);
      perks_.Add(other.perks_);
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
          // Field 2 is accepted both unpacked, with tag 16 for one value, and packed, with tag 18
          // for a run of values. AddEntriesFrom reads whichever form arrived.
          case 18:
          case 16: {
            combinations_.AddEntriesFrom(input, _repeated_combinations_codec);
            break;
          }
          case 26: {
            // Each tag-26 record adds one new Perk parsed through Perk.Parser.
            perks_.AddEntriesFrom(input, _repeated_perks_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
