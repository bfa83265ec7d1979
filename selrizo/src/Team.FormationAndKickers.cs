/*
 * Defines five protobuf message classes for team data: a player substitution, a formation, a
 * request carrying two formations, a kicker debug request and a list of updated kickers. Each
 * class serializes itself through WriteTo, reports its encoded length through CalculateSize, and
 * is read back by the static Parser, which creates an empty instance and fills it through
 * MergeFrom(CodedInputStream). MergeFrom(other) combines two instances, and Clone makes a copy
 * through the copy constructor. Scalars holding zero or an enum's zero member count as unset, so
 * they are neither written nor merged. Nested messages are created only when a merge or parse
 * first needs them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  #region Messages
  /// <summary>
  /// Substitution holds two int ids. Zero in either means unset on the wire, so an id of 0 is never
  /// written and never copied over by MergeFrom(Substitution).
  /// </summary>
  public sealed class Substitution : pb::IMessage<Substitution> {
    /// <summary>
    /// The factory returns an empty instance, and the parser then fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<Substitution> _parser = new pb::MessageParser<Substitution>(() => new Substitution());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Substitution> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 18 binds this class to the nineteenth message type in the team file descriptor. The
      // index must match the declaration order there, or reflection and JSON formatting would
      // describe the wrong message.
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Substitution() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Substitution(Substitution other) : this() {
      // Both ids are plain ints, so the copy shares nothing with the source.
      whoId_ = other.whoId_;
      byWhomId_ = other.byWhomId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Substitution Clone() {
      return new Substitution(this);
    }

    /// <summary>Field number for the "whoId" field.</summary>
    public const int WhoIdFieldNumber = 1;
    private int whoId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WhoId {
      get { return whoId_; }
      set {
        whoId_ = value;
      }
    }

    /// <summary>Field number for the "byWhomId" field.</summary>
    public const int ByWhomIdFieldNumber = 2;
    private int byWhomId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ByWhomId {
      get { return byWhomId_; }
      set {
        byWhomId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Substitution);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Substitution other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison is by value, so two instances with the same ids are equal even when they are
      // different objects.
      if (WhoId != other.WhoId) return false;
      if (ByWhomId != other.ByWhomId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are skipped and an int hashes to itself. For example, ids 0 and 0 hash to 1,
      // and WhoId 3 with ByWhomId 0 hashes to 1 ^ 3 = 2.
      if (WhoId != 0) hash ^= WhoId.GetHashCode();
      if (ByWhomId != 0) hash ^= ByWhomId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (WhoId != 0) {
        // Tag 8 is (field 1 << 3) | wire type 0, which is a varint.
        output.WriteRawTag(8);
        output.WriteInt32(WhoId);
      }
      if (ByWhomId != 0) {
        // Tag 16 is (field 2 << 3) | wire type 0.
        output.WriteRawTag(16);
        output.WriteInt32(ByWhomId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (WhoId != 0) {
        // The 1 is the single tag byte, and ComputeInt32Size gives the varint length. WhoId 300
        // needs 2 bytes, so the field adds 3 in total. A negative id needs 10 bytes because it is
        // sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WhoId);
      }
      if (ByWhomId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ByWhomId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Substitution other) {
      if (other == null) {
        return;
      }
      // A zero in other is read as absent, so a merge cannot reset an id back to 0.
      if (other.WhoId != 0) {
        WhoId = other.WhoId;
      }
      if (other.ByWhomId != 0) {
        ByWhomId = other.ByWhomId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // nested message, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and not stored. A message read and written again
            // through this class therefore loses any field this switch does not name.
            input.SkipLastField();
            break;
          case 8: {
            // If field 1 appears more than once, each read overwrites the last, so the final
            // occurrence wins.
            WhoId = input.ReadInt32();
            break;
          }
          case 16: {
            ByWhomId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Formation combines two optional nested messages, a map from int keys to Position values, a
  /// list of Substitution messages and a list of ints. The nested messages are null when absent.
  /// The three collections are readonly and created with the instance, so they are never null, and
  /// callers modify them in place rather than assigning them.
  /// </summary>
  public sealed class Formation : pb::IMessage<Formation> {
    private static readonly pb::MessageParser<Formation> _parser = new pb::MessageParser<Formation>(() => new Formation());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Formation> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Formation() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Formation(Formation other) : this() {
      // A null nested message stays null, and a present one is cloned. The collections are cloned
      // as well, so adding to or removing from the copy's collections does not change the
      // original.
      Strategy = other.strategy_ != null ? other.Strategy.Clone() : null;
      Roles = other.roles_ != null ? other.Roles.Clone() : null;
      playersOnField_ = other.playersOnField_.Clone();
      substitutions_ = other.substitutions_.Clone();
      playersInReserve_ = other.playersInReserve_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Formation Clone() {
      return new Formation(this);
    }

    /// <summary>Field number for the "strategy" field.</summary>
    public const int StrategyFieldNumber = 1;
    private global::selrizo.Strategy strategy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Strategy Strategy {
      get { return strategy_; }
      set {
        strategy_ = value;
      }
    }

    /// <summary>Field number for the "roles" field.</summary>
    public const int RolesFieldNumber = 2;
    private global::selrizo.TeamRoles roles_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.TeamRoles Roles {
      get { return roles_; }
      set {
        roles_ = value;
      }
    }

    /// <summary>Field number for the "playersOnField" field.</summary>
    public const int PlayersOnFieldFieldNumber = 3;
    /// <summary>
    /// Each map entry is encoded as its own small message under tag 26 (field 3, length-delimited).
    /// Inside it, the key is field 1 (tag 8, int32 varint) and the value is field 2 (tag 16, an
    /// enum cast to and from int).
    /// </summary>
    private static readonly pbc::MapField<int, global::selrizo.Position>.Codec _map_playersOnField_codec
        = new pbc::MapField<int, global::selrizo.Position>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForEnum(16, x => (int) x, x => (global::selrizo.Position) x), 26);
    private readonly pbc::MapField<int, global::selrizo.Position> playersOnField_ = new pbc::MapField<int, global::selrizo.Position>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::selrizo.Position> PlayersOnField {
      get { return playersOnField_; }
    }

    /// <summary>Field number for the "substitutions" field.</summary>
    public const int SubstitutionsFieldNumber = 4;
    private static readonly pb::FieldCodec<global::selrizo.Substitution> _repeated_substitutions_codec
        = pb::FieldCodec.ForMessage(34, global::selrizo.Substitution.Parser);
    private readonly pbc::RepeatedField<global::selrizo.Substitution> substitutions_ = new pbc::RepeatedField<global::selrizo.Substitution>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Substitution> Substitutions {
      get { return substitutions_; }
    }

    /// <summary>Field number for the "playersInReserve" field.</summary>
    public const int PlayersInReserveFieldNumber = 5;
    private static readonly pb::FieldCodec<int> _repeated_playersInReserve_codec
        = pb::FieldCodec.ForInt32(42);
    private readonly pbc::RepeatedField<int> playersInReserve_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> PlayersInReserve {
      get { return playersInReserve_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Formation);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Formation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles null on either side: two nulls are equal, and a null against a
      // present message is not.
      if (!object.Equals(Strategy, other.Strategy)) return false;
      if (!object.Equals(Roles, other.Roles)) return false;
      if (!PlayersOnField.Equals(other.PlayersOnField)) return false;
      // The repeated fields compare element by element in order, so the same substitutions listed
      // in a different order make the formations unequal.
      if(!substitutions_.Equals(other.substitutions_)) return false;
      if(!playersInReserve_.Equals(other.playersInReserve_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Nested messages are hashed only when present. The collections are hashed even when empty,
      // so every formation's hash includes them.
      if (strategy_ != null) hash ^= Strategy.GetHashCode();
      if (roles_ != null) hash ^= Roles.GetHashCode();
      hash ^= PlayersOnField.GetHashCode();
      hash ^= substitutions_.GetHashCode();
      hash ^= playersInReserve_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (strategy_ != null) {
        // Tag 10 is field 1 and tag 18 is field 2, both length-delimited. An empty but non-null
        // Strategy is still written as a tag with zero length, so its presence survives a round
        // trip.
        output.WriteRawTag(10);
        output.WriteMessage(Strategy);
      }
      if (roles_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Roles);
      }
      // Fields are written in field-number order, 1 to 5. The reader accepts them in any order.
      playersOnField_.WriteTo(output, _map_playersOnField_codec);
      substitutions_.WriteTo(output, _repeated_substitutions_codec);
      playersInReserve_.WriteTo(output, _repeated_playersInReserve_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (strategy_ != null) {
        // ComputeMessageSize counts the length prefix plus the nested body, and the 1 adds the tag
        // byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Strategy);
      }
      if (roles_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Roles);
      }
      size += playersOnField_.CalculateSize(_map_playersOnField_codec);
      size += substitutions_.CalculateSize(_repeated_substitutions_codec);
      size += playersInReserve_.CalculateSize(_repeated_playersInReserve_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Formation other) {
      if (other == null) {
        return;
      }
      // Nested messages are merged field by field rather than replaced. Fields set in other win,
      // and fields other leaves unset keep this instance's values. An empty instance is created
      // first when this side has none.
      if (other.strategy_ != null) {
        if (strategy_ == null) {
          Strategy = new global::selrizo.Strategy();
        }
        Strategy.MergeFrom(other.Strategy);
      }
      if (other.roles_ != null) {
        if (roles_ == null) {
          Roles = new global::selrizo.TeamRoles();
        }
        Roles.MergeFrom(other.Roles);
      }
      playersOnField_.Add(other.playersOnField_);
      // Lists are appended after the existing entries, so merging the same formation twice lists
      // its substitutions and reserve ids twice.
      substitutions_.Add(other.substitutions_);
      playersInReserve_.Add(other.playersInReserve_);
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
            // Creating the message only when it is missing, then calling ReadMessage into it,
            // makes repeated occurrences of field 1 merge into one Strategy instead of replacing
            // it.
            if (strategy_ == null) {
              Strategy = new global::selrizo.Strategy();
            }
            input.ReadMessage(Strategy);
            break;
          }
          case 18: {
            if (roles_ == null) {
              Roles = new global::selrizo.TeamRoles();
            }
            input.ReadMessage(Roles);
            break;
          }
          case 26: {
            // Each occurrence of tag 26 carries one map entry, so a map of three players arrives
            // as three separate tag-26 records.
            playersOnField_.AddEntriesFrom(input, _map_playersOnField_codec);
            break;
          }
          case 34: {
            substitutions_.AddEntriesFrom(input, _repeated_substitutions_codec);
            break;
          }
          // Tag 42 reads a packed block of ints, and tag 40 reads a single unpacked varint. Both
          // forms add to the same list.
          case 42:
          case 40: {
            playersInReserve_.AddEntriesFrom(input, _repeated_playersInReserve_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Carries two Formation messages, either of which may be null. They share one type and differ
  /// only by field number: the formation is field 1 and the team-builder formation is field 2.
  /// </summary>
  public sealed class UpdateFormationRequest : pb::IMessage<UpdateFormationRequest> {
    private static readonly pb::MessageParser<UpdateFormationRequest> _parser = new pb::MessageParser<UpdateFormationRequest>(() => new UpdateFormationRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UpdateFormationRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateFormationRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateFormationRequest(UpdateFormationRequest other) : this() {
      // Each present formation is deep-copied through Formation's copy constructor, which also
      // copies its collections. Null stays null.
      Formation = other.formation_ != null ? other.Formation.Clone() : null;
      TeamBuilderFormation = other.teamBuilderFormation_ != null ? other.TeamBuilderFormation.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateFormationRequest Clone() {
      return new UpdateFormationRequest(this);
    }

    /// <summary>Field number for the "formation" field.</summary>
    public const int FormationFieldNumber = 1;
    private global::selrizo.Formation formation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Formation Formation {
      get { return formation_; }
      set {
        formation_ = value;
      }
    }

    /// <summary>Field number for the "teamBuilderFormation" field.</summary>
    public const int TeamBuilderFormationFieldNumber = 2;
    private global::selrizo.Formation teamBuilderFormation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Formation TeamBuilderFormation {
      get { return teamBuilderFormation_; }
      set {
        teamBuilderFormation_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UpdateFormationRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpdateFormationRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison recurses into Formation.Equals, so two requests are equal only when both
      // formations match in every field and in list order.
      if (!object.Equals(Formation, other.Formation)) return false;
      if (!object.Equals(TeamBuilderFormation, other.TeamBuilderFormation)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A missing formation contributes nothing, so a request with both formations absent hashes
      // to 1.
      if (formation_ != null) hash ^= Formation.GetHashCode();
      if (teamBuilderFormation_ != null) hash ^= TeamBuilderFormation.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (formation_ != null) {
        // Both formations are written as length-delimited nested messages under tags 10 and 18. An
        // empty non-null formation still costs two bytes: the tag and a zero length.
        output.WriteRawTag(10);
        output.WriteMessage(Formation);
      }
      if (teamBuilderFormation_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(TeamBuilderFormation);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (formation_ != null) {
        // The size of each formation includes its own length prefix, because ComputeMessageSize
        // recurses through Formation.CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Formation);
      }
      if (teamBuilderFormation_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TeamBuilderFormation);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpdateFormationRequest other) {
      if (other == null) {
        return;
      }
      // Merging recurses into Formation.MergeFrom. Lists inside the formations are therefore
      // appended, not replaced.
      if (other.formation_ != null) {
        if (formation_ == null) {
          Formation = new global::selrizo.Formation();
        }
        Formation.MergeFrom(other.Formation);
      }
      if (other.teamBuilderFormation_ != null) {
        if (teamBuilderFormation_ == null) {
          TeamBuilderFormation = new global::selrizo.Formation();
        }
        TeamBuilderFormation.MergeFrom(other.TeamBuilderFormation);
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
            // A formation that repeats in the stream is merged into the existing instance rather
            // than replacing it.
            if (formation_ == null) {
              Formation = new global::selrizo.Formation();
            }
            input.ReadMessage(Formation);
            break;
          }
          case 18: {
            if (teamBuilderFormation_ == null) {
              TeamBuilderFormation = new global::selrizo.Formation();
            }
            input.ReadMessage(TeamBuilderFormation);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// DebugKickers pairs a DebugRequestType value with an int kicker id. The enum's zero member and
  /// the id 0 both count as unset and are left out of the encoding.
  /// </summary>
  public sealed class DebugKickers : pb::IMessage<DebugKickers> {
    private static readonly pb::MessageParser<DebugKickers> _parser = new pb::MessageParser<DebugKickers>(() => new DebugKickers());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DebugKickers> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugKickers() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugKickers(DebugKickers other) : this() {
      type_ = other.type_;
      kickerId_ = other.kickerId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugKickers Clone() {
      return new DebugKickers(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private global::selrizo.DebugRequestType type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.DebugRequestType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "kickerId" field.</summary>
    public const int KickerIdFieldNumber = 2;
    private int kickerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int KickerId {
      get { return kickerId_; }
      set {
        kickerId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DebugKickers);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DebugKickers other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (KickerId != other.KickerId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // default(DebugRequestType) is the enum's zero value, which is treated the same way as 0 for
      // the int field.
      if (Type != default(global::selrizo.DebugRequestType)) hash ^= Type.GetHashCode();
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != default(global::selrizo.DebugRequestType)) {
        output.WriteRawTag(8);
        // The enum is written as its underlying int in varint form under tag 8 (field 1, wire type
        // 0).
        output.WriteEnum((int) Type);
      }
      if (KickerId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(KickerId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != default(global::selrizo.DebugRequestType)) {
        // ComputeEnumSize sizes the int as a varint. Any value from 0 to 127 fits in one byte, so
        // the field costs 2 bytes with its tag.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (KickerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DebugKickers other) {
      if (other == null) {
        return;
      }
      // An unset type in other leaves this instance's type unchanged, so a merge cannot clear it
      // back to the zero member.
      if (other.Type != default(global::selrizo.DebugRequestType)) {
        Type = other.Type;
      }
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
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
            // The int read from the stream is cast directly. A number with no matching
            // DebugRequestType member is kept as that raw value rather than rejected. Assigning
            // the backing field here has the same effect as using the property, whose setter only
            // stores the value.
            type_ = (global::selrizo.DebugRequestType) input.ReadEnum();
            break;
          }
          case 16: {
            KickerId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// UpdatedKickers wraps a single repeated list of Kicker messages. C# forbids a member from
  /// sharing its enclosing type's name, so the property and the field-number constant carry a
  /// trailing underscore.
  /// </summary>
  public sealed class UpdatedKickers : pb::IMessage<UpdatedKickers> {
    private static readonly pb::MessageParser<UpdatedKickers> _parser = new pb::MessageParser<UpdatedKickers>(() => new UpdatedKickers());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UpdatedKickers> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdatedKickers() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdatedKickers(UpdatedKickers other) : this() {
      // The list is cloned, so adding to or removing from the copy's list leaves the original's
      // list unchanged.
      updatedKickers_ = other.updatedKickers_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdatedKickers Clone() {
      return new UpdatedKickers(this);
    }

    /// <summary>Field number for the "updatedKickers" field.</summary>
    public const int UpdatedKickers_FieldNumber = 1;
    private static readonly pb::FieldCodec<global::selrizo.Kicker> _repeated_updatedKickers_codec
        = pb::FieldCodec.ForMessage(10, global::selrizo.Kicker.Parser);
    private readonly pbc::RepeatedField<global::selrizo.Kicker> updatedKickers_ = new pbc::RepeatedField<global::selrizo.Kicker>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Kicker> UpdatedKickers_ {
      get { return updatedKickers_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UpdatedKickers);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpdatedKickers other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The lists compare in order and by element count, so the same kickers in a different order
      // are unequal.
      if(!updatedKickers_.Equals(other.updatedKickers_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An empty list still contributes its hash, unlike the zero-skipping scalar fields in the
      // other classes.
      hash ^= updatedKickers_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      updatedKickers_.WriteTo(output, _repeated_updatedKickers_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // With no other fields, the encoded size is exactly the list's size: one tag byte plus a
      // length prefix and body for each kicker.
      size += updatedKickers_.CalculateSize(_repeated_updatedKickers_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpdatedKickers other) {
      if (other == null) {
        return;
      }
      // The other list's entries are appended after this list's entries, so merging twice repeats
      // them.
      updatedKickers_.Add(other.updatedKickers_);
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
            // Each tag-10 record adds one Kicker, so the list keeps the order in which kickers
            // appear in the stream.
            updatedKickers_.AddEntriesFrom(input, _repeated_updatedKickers_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
