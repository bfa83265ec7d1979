/*
 * Holds five lists of 32-bit integers and converts them to and from protobuf binary form through
 * Google.Protobuf's message interfaces. Parser creates an empty instance and calls
 * MergeFrom(CodedInputStream), which appends each decoded value to the list that matches its wire
 * tag. WriteTo and CalculateSize walk the same five lists in field-number order with the static
 * codecs, so the two must stay in step. The lists are created once and never replaced, so callers
 * edit them in place, and Clone, Equals and merging all work list by list.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace selrizo {
  public sealed class TeamRoles : pb::IMessage<TeamRoles> {
    private static readonly pb::MessageParser<TeamRoles> _parser = new pb::MessageParser<TeamRoles>(() => new TeamRoles());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TeamRoles> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 14 must match this message's position among the schema's top-level messages, or
      // reflection will describe another type.
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TeamRoles() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TeamRoles(TeamRoles other) : this() {
      // Each list is cloned, so the copy and the source can be changed independently afterwards.
      cornerLeft_ = other.cornerLeft_.Clone();
      cornerRight_ = other.cornerRight_.Clone();
      freeKickLeft_ = other.freeKickLeft_.Clone();
      freeKickRight_ = other.freeKickRight_.Clone();
      penaltyShooters_ = other.penaltyShooters_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TeamRoles Clone() {
      return new TeamRoles(this);
    }

    public const int CornerLeftFieldNumber = 1;
    /// <summary>
    /// Readonly and initialized here, so the getter never returns null; an empty list means the
    /// field is absent.
    /// </summary>
    private readonly pbc::RepeatedField<int> cornerLeft_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> CornerLeft {
      get { return cornerLeft_; }
    }

    public const int CornerRightFieldNumber = 2;
    private readonly pbc::RepeatedField<int> cornerRight_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> CornerRight {
      get { return cornerRight_; }
    }

    public const int FreeKickLeftFieldNumber = 3;
    private readonly pbc::RepeatedField<int> freeKickLeft_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> FreeKickLeft {
      get { return freeKickLeft_; }
    }

    public const int FreeKickRightFieldNumber = 4;
    private readonly pbc::RepeatedField<int> freeKickRight_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> FreeKickRight {
      get { return freeKickRight_; }
    }

    public const int PenaltyShootersFieldNumber = 5;
    private readonly pbc::RepeatedField<int> penaltyShooters_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> PenaltyShooters {
      get { return penaltyShooters_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TeamRoles);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TeamRoles other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares count and elements in order, so [1, 2] and [2, 1] are
      // unequal.
      if(!cornerLeft_.Equals(other.cornerLeft_)) return false;
      if(!cornerRight_.Equals(other.cornerRight_)) return false;
      if(!freeKickLeft_.Equals(other.freeKickLeft_)) return false;
      if(!freeKickRight_.Equals(other.freeKickRight_)) return false;
      if(!penaltyShooters_.Equals(other.penaltyShooters_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Seeds with 1 and XORs each list's hash, so objects that Equals treats as equal get equal
      // hashes.
      int hash = 1;
      hash ^= cornerLeft_.GetHashCode();
      hash ^= cornerRight_.GetHashCode();
      hash ^= freeKickLeft_.GetHashCode();
      hash ^= freeKickRight_.GetHashCode();
      hash ^= penaltyShooters_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each codec holds a length-delimited tag, so a non-empty list is written packed: CornerLeft
      // = [1, 2] becomes 10, 2, 1, 2, four bytes; an empty list writes nothing.
      cornerLeft_.WriteTo(output, _repeated_cornerLeft_codec);
      cornerRight_.WriteTo(output, _repeated_cornerRight_codec);
      freeKickLeft_.WriteTo(output, _repeated_freeKickLeft_codec);
      freeKickRight_.WriteTo(output, _repeated_freeKickRight_codec);
      penaltyShooters_.WriteTo(output, _repeated_penaltyShooters_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Uses the same codecs as WriteTo so the size matches the bytes written; the [1, 2] example
      // gives 4.
      size += cornerLeft_.CalculateSize(_repeated_cornerLeft_codec);
      size += cornerRight_.CalculateSize(_repeated_cornerRight_codec);
      size += freeKickLeft_.CalculateSize(_repeated_freeKickLeft_codec);
      size += freeKickRight_.CalculateSize(_repeated_freeKickRight_codec);
      size += penaltyShooters_.CalculateSize(_repeated_penaltyShooters_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TeamRoles other) {
      if (other == null) {
        return;
      }
      // Merging appends rather than replaces: merging [3] into a CornerLeft of [1, 2] gives [1, 2,
      // 3]; a null argument is ignored.
      cornerLeft_.Add(other.cornerLeft_);
      cornerRight_.Add(other.cornerRight_);
      freeKickLeft_.Add(other.freeKickLeft_);
      freeKickRight_.Add(other.freeKickRight_);
      penaltyShooters_.Add(other.penaltyShooters_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
      // length, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags not listed are skipped and not stored, so they are lost if this object is
          // serialized again.
          default:
            input.SkipLastField();
            break;
          // Each field accepts two tags: the lower (field number × 8, wire type 0) carries one
          // unpacked varint and the higher (× 8 + 2) a packed run; AddEntriesFrom appends in both
          // cases.
          case 10:
          case 8: {
            cornerLeft_.AddEntriesFrom(input, _repeated_cornerLeft_codec);
            break;
          }
          case 18:
          case 16: {
            cornerRight_.AddEntriesFrom(input, _repeated_cornerRight_codec);
            break;
          }
          case 26:
          case 24: {
            freeKickLeft_.AddEntriesFrom(input, _repeated_freeKickLeft_codec);
            break;
          }
          case 34:
          case 32: {
            freeKickRight_.AddEntriesFrom(input, _repeated_freeKickRight_codec);
            break;
          }
          case 42:
          case 40: {
            penaltyShooters_.AddEntriesFrom(input, _repeated_penaltyShooters_codec);
            break;
          }
        }
      }
    }

    #region Static
    /// <summary>
    /// Each tag is field number × 8 + 2, the packed form; changing a field number means changing
    /// its constant, this tag and both case labels in MergeFrom.
    /// </summary>
    static readonly pb::FieldCodec<int> _repeated_cornerLeft_codec
        = pb::FieldCodec.ForInt32(10);
    static readonly pb::FieldCodec<int> _repeated_cornerRight_codec
        = pb::FieldCodec.ForInt32(18);
    static readonly pb::FieldCodec<int> _repeated_freeKickLeft_codec
        = pb::FieldCodec.ForInt32(26);
    static readonly pb::FieldCodec<int> _repeated_freeKickRight_codec
        = pb::FieldCodec.ForInt32(34);
    static readonly pb::FieldCodec<int> _repeated_penaltyShooters_codec
        = pb::FieldCodec.ForInt32(42);
    #endregion

  }
}
