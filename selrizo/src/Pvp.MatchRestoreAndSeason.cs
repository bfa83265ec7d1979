/*
 * Defines three protobuf message types for PvP data: MatchRestore, TimeState and PvpSeason.
 * MatchRestore holds a match's id, type, start time, two teams and an ordered list of TimeState
 * entries, which it serialises through a shared repeated-field codec. Each TimeState carries a PvP
 * state, a seed, two formations and two request flags. PvpSeason carries only three longs. Every
 * type follows the same pattern: fields left at their default (zero, false or null) are not
 * written, not counted in size and not hashed, so CalculateSize and WriteTo must test the same
 * conditions to stay in step.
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
  /// A message kept as plain fields; the pairs of nested teams and the repeated time states are the
  /// only parts that need deep copying and merging.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class MatchRestore : pb::IMessage<MatchRestore> {
    private static readonly pb::MessageParser<MatchRestore> _parser = new pb::MessageParser<MatchRestore>(() => new MatchRestore());
    /// <summary>
    /// Tag 50 is field 6 with wire type 2 (6 &lt;&lt; 3 | 2), the length-delimited form every
    /// repeated message entry uses; the same codec is passed to WriteTo, CalculateSize and
    /// AddEntriesFrom so all three agree on the tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.TimeState> _repeated_timeStates_codec
        = pb::FieldCodec.ForMessage(50, global::selrizo.TimeState.Parser);
    /// <summary>
    /// Readonly and never null, so TimeStates has no setter; callers add or clear entries on the
    /// returned list instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.TimeState> timeStates_ = new pbc::RepeatedField<global::selrizo.TimeState>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MatchRestore> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this type by its position in the message list of PvpReflection.Descriptor, so
      // that position must keep matching this class.
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MatchRestore() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MatchRestore(MatchRestore other) : this() {
      matchId_ = other.matchId_;
      type_ = other.type_;
      startViewTime_ = other.startViewTime_;
      // Nested teams are cloned rather than shared, so editing the copy's team leaves the source
      // untouched; a null team stays null.
      FirstTeam = other.firstTeam_ != null ? other.FirstTeam.Clone() : null;
      SecondTeam = other.secondTeam_ != null ? other.SecondTeam.Clone() : null;
      // Assigning a readonly field is allowed here because this is a constructor.
      timeStates_ = other.timeStates_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MatchRestore Clone() {
      return new MatchRestore(this);
    }

    /// <summary>Field number for the "match_id" field.</summary>
    public const int MatchIdFieldNumber = 1;
    private long matchId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MatchId {
      get { return matchId_; }
      set {
        matchId_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    private global::selrizo.MatchType type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.MatchType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "start_view_time" field.</summary>
    public const int StartViewTimeFieldNumber = 3;
    private long startViewTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StartViewTime {
      get { return startViewTime_; }
      set {
        startViewTime_ = value;
      }
    }

    /// <summary>Field number for the "first_team" field.</summary>
    public const int FirstTeamFieldNumber = 4;
    private global::selrizo.Team firstTeam_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Team FirstTeam {
      get { return firstTeam_; }
      set {
        firstTeam_ = value;
      }
    }

    /// <summary>Field number for the "second_team" field.</summary>
    public const int SecondTeamFieldNumber = 5;
    private global::selrizo.Team secondTeam_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Team SecondTeam {
      get { return secondTeam_; }
      set {
        secondTeam_ = value;
      }
    }

    /// <summary>Field number for the "time_states" field.</summary>
    public const int TimeStatesFieldNumber = 6;
    /// <summary>
    /// Read-only: the list is the field itself, so changes made through it show up in WriteTo,
    /// Equals and GetHashCode.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.TimeState> TimeStates {
      get { return timeStates_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MatchRestore);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MatchRestore other) {
      // A null argument, including a non-MatchRestore passed through Equals(object), gives false
      // rather than an exception.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MatchId != other.MatchId) return false;
      if (Type != other.Type) return false;
      if (StartViewTime != other.StartViewTime) return false;
      // object.Equals treats two null teams as equal and a null against a set team as unequal
      // before calling Team.Equals.
      if (!object.Equals(FirstTeam, other.FirstTeam)) return false;
      if (!object.Equals(SecondTeam, other.SecondTeam)) return false;
      // RepeatedField equality compares entries in order, so the same states in a different order
      // make the messages unequal.
      if(!timeStates_.Equals(other.timeStates_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs only non-default fields, so a message with every field at its default
      // hashes to 1; equal messages hash alike because they skip the same fields.
      int hash = 1;
      if (MatchId != 0L) hash ^= MatchId.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (StartViewTime != 0L) hash ^= StartViewTime.GetHashCode();
      if (firstTeam_ != null) hash ^= FirstTeam.GetHashCode();
      if (secondTeam_ != null) hash ^= SecondTeam.GetHashCode();
      hash ^= timeStates_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the default and is left off the wire; a reader that finds no tag 8 leaves MatchId
      // at zero, so the value survives the round trip.
      if (MatchId != 0L) {
        // Tag 8 is field 1 as a varint (1 << 3 | 0); tags 16 and 24 below are fields 2 and 3 the
        // same way.
        output.WriteRawTag(8);
        output.WriteInt64(MatchId);
      }
      if (Type != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
      if (StartViewTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(StartViewTime);
      }
      // A present but empty team is still written, as tag 34 (field 4, length-delimited) with
      // length zero, so the reader will create a Team; only null is omitted.
      if (firstTeam_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(FirstTeam);
      }
      if (secondTeam_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(SecondTeam);
      }
      // Writes each time state with its own tag 50 and length prefix; an empty list writes
      // nothing.
      timeStates_.WriteTo(output, _repeated_timeStates_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MatchId != 0L) {
        // One byte for the tag, because field numbers up to 15 fit a single tag byte, plus the
        // varint length: MatchId 300 needs 9 bits, so 1 + 2 = 3 bytes, while any negative value
        // takes the full 10-byte varint, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MatchId);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (StartViewTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartViewTime);
      }
      if (firstTeam_ != null) {
        // ComputeMessageSize counts the nested team's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FirstTeam);
      }
      if (secondTeam_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecondTeam);
      }
      // Adds tag and length bytes for every entry; zero for an empty list.
      size += timeStates_.CalculateSize(_repeated_timeStates_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MatchRestore other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // A zero value in the source is taken as unset, so merging can never reset a non-zero field
      // back to zero.
      if (other.MatchId != 0L) {
        MatchId = other.MatchId;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.StartViewTime != 0L) {
        StartViewTime = other.StartViewTime;
      }
      // Nested teams merge field by field into the existing team instead of replacing it; a team
      // is created first only when this side has none.
      if (other.firstTeam_ != null) {
        if (firstTeam_ == null) {
          firstTeam_ = new global::selrizo.Team();
        }
        FirstTeam.MergeFrom(other.FirstTeam);
      }
      if (other.secondTeam_ != null) {
        if (secondTeam_ == null) {
          secondTeam_ = new global::selrizo.Team();
        }
        SecondTeam.MergeFrom(other.SecondTeam);
      }
      // Time states are appended, not replaced: merging 3 states into a message holding 2 leaves
      // 5.
      timeStates_.Add(other.timeStates_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags, including a known field sent with an unexpected wire type, are skipped,
          // so newer senders with extra fields can still be read.
          default:
            input.SkipLastField();
            break;
          case 8: {
            MatchId = input.ReadInt64();
            break;
          }
          case 16: {
            // The enum is cast from the raw number, so values with no named member are kept as
            // numbers rather than rejected.
            type_ = (global::selrizo.MatchType) input.ReadEnum();
            break;
          }
          case 24: {
            StartViewTime = input.ReadInt64();
            break;
          }
          // If field 4 appears twice, the second copy merges into the Team created by the first,
          // matching protobuf's merge rule for nested messages; scalar fields just take the last
          // value.
          case 34: {
            if (firstTeam_ == null) {
              firstTeam_ = new global::selrizo.Team();
            }
            input.ReadMessage(firstTeam_);
            break;
          }
          case 42: {
            if (secondTeam_ == null) {
              secondTeam_ = new global::selrizo.Team();
            }
            input.ReadMessage(secondTeam_);
            break;
          }
          case 50: {
            // Reads one length-delimited entry per tag 50 and appends it, so the list keeps the
            // order of the input.
            timeStates_.AddEntriesFrom(input, _repeated_timeStates_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A snapshot of PvP state held as plain fields; its two formations are the only nested messages,
  /// and its two flags count as unset when false.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class TimeState : pb::IMessage<TimeState> {
    private static readonly pb::MessageParser<TimeState> _parser = new pb::MessageParser<TimeState>(() => new TimeState());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TimeState> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position in PvpReflection's message list, directly after MatchRestore's.
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TimeState() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TimeState(TimeState other) : this() {
      pvpState_ = other.pvpState_;
      timeSeed_ = other.timeSeed_;
      // Formations are cloned like MatchRestore's teams, so the copy and the source share no
      // nested object.
      FirstFormation = other.firstFormation_ != null ? other.FirstFormation.Clone() : null;
      SecondFormation = other.secondFormation_ != null ? other.SecondFormation.Clone() : null;
      needSendRequest_ = other.needSendRequest_;
      oppenentSentRequest_ = other.oppenentSentRequest_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TimeState Clone() {
      return new TimeState(this);
    }

    /// <summary>Field number for the "pvp_state" field.</summary>
    public const int PvpStateFieldNumber = 1;
    private global::selrizo.PvPState pvpState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PvPState PvpState {
      get { return pvpState_; }
      set {
        pvpState_ = value;
      }
    }

    /// <summary>Field number for the "Time_seed" field.</summary>
    public const int TimeSeedFieldNumber = 2;
    private long timeSeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TimeSeed {
      get { return timeSeed_; }
      set {
        timeSeed_ = value;
      }
    }

    /// <summary>Field number for the "first_formation" field.</summary>
    public const int FirstFormationFieldNumber = 3;
    private global::selrizo.Formation firstFormation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Formation FirstFormation {
      get { return firstFormation_; }
      set {
        firstFormation_ = value;
      }
    }

    /// <summary>Field number for the "second_formation" field.</summary>
    public const int SecondFormationFieldNumber = 4;
    private global::selrizo.Formation secondFormation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Formation SecondFormation {
      get { return secondFormation_; }
      set {
        secondFormation_ = value;
      }
    }

    /// <summary>Field number for the "need_send_request" field.</summary>
    public const int NeedSendRequestFieldNumber = 5;
    private bool needSendRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool NeedSendRequest {
      get { return needSendRequest_; }
      set {
        needSendRequest_ = value;
      }
    }

    /// <summary>Field number for the "oppenent_sent_request" field.</summary>
    public const int OppenentSentRequestFieldNumber = 6;
    private bool oppenentSentRequest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool OppenentSentRequest {
      get { return oppenentSentRequest_; }
      set {
        oppenentSentRequest_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TimeState);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TimeState other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PvpState != other.PvpState) return false;
      if (TimeSeed != other.TimeSeed) return false;
      if (!object.Equals(FirstFormation, other.FirstFormation)) return false;
      if (!object.Equals(SecondFormation, other.SecondFormation)) return false;
      if (NeedSendRequest != other.NeedSendRequest) return false;
      if (OppenentSentRequest != other.OppenentSentRequest) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Same XOR scheme as MatchRestore: a default enum value, zero seed, null formation or false
      // flag adds nothing to the hash.
      if (PvpState != 0) hash ^= PvpState.GetHashCode();
      if (TimeSeed != 0L) hash ^= TimeSeed.GetHashCode();
      if (firstFormation_ != null) hash ^= FirstFormation.GetHashCode();
      if (secondFormation_ != null) hash ^= SecondFormation.GetHashCode();
      if (NeedSendRequest != false) hash ^= NeedSendRequest.GetHashCode();
      if (OppenentSentRequest != false) hash ^= OppenentSentRequest.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PvpState != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) PvpState);
      }
      if (TimeSeed != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(TimeSeed);
      }
      if (firstFormation_ != null) {
        // Tag 26 is field 3, length-delimited (3 << 3 | 2); tag 34 below is field 4 in the same
        // form.
        output.WriteRawTag(26);
        output.WriteMessage(FirstFormation);
      }
      if (secondFormation_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(SecondFormation);
      }
      if (NeedSendRequest != false) {
        // Tags 40 and 48 are fields 5 and 6 as varints; a true flag is written as the single byte
        // 1.
        output.WriteRawTag(40);
        output.WriteBool(NeedSendRequest);
      }
      if (OppenentSentRequest != false) {
        output.WriteRawTag(48);
        output.WriteBool(OppenentSentRequest);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PvpState != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PvpState);
      }
      if (TimeSeed != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeSeed);
      }
      if (firstFormation_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FirstFormation);
      }
      if (secondFormation_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecondFormation);
      }
      if (NeedSendRequest != false) {
        // A bool field costs exactly two bytes, one tag and one value, so a TimeState with only
        // both flags set is 4 bytes.
        size += 1 + 1;
      }
      if (OppenentSentRequest != false) {
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TimeState other) {
      if (other == null) {
        return;
      }
      if (other.PvpState != 0) {
        PvpState = other.PvpState;
      }
      if (other.TimeSeed != 0L) {
        TimeSeed = other.TimeSeed;
      }
      if (other.firstFormation_ != null) {
        if (firstFormation_ == null) {
          firstFormation_ = new global::selrizo.Formation();
        }
        FirstFormation.MergeFrom(other.FirstFormation);
      }
      if (other.secondFormation_ != null) {
        if (secondFormation_ == null) {
          secondFormation_ = new global::selrizo.Formation();
        }
        SecondFormation.MergeFrom(other.SecondFormation);
      }
      // Only true is copied, so merging can set a flag but can never clear one.
      if (other.NeedSendRequest != false) {
        NeedSendRequest = other.NeedSendRequest;
      }
      if (other.OppenentSentRequest != false) {
        OppenentSentRequest = other.OppenentSentRequest;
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
            // Writes the field directly, bypassing the property setter, which only assigns the
            // same field anyway.
            pvpState_ = (global::selrizo.PvPState) input.ReadEnum();
            break;
          }
          case 16: {
            TimeSeed = input.ReadInt64();
            break;
          }
          // Created on first sight and then merged into, so a repeated field 3 in the input
          // combines into one formation.
          case 26: {
            if (firstFormation_ == null) {
              firstFormation_ = new global::selrizo.Formation();
            }
            input.ReadMessage(firstFormation_);
            break;
          }
          case 34: {
            if (secondFormation_ == null) {
              secondFormation_ = new global::selrizo.Formation();
            }
            input.ReadMessage(secondFormation_);
            break;
          }
          // ReadBool accepts any non-zero varint as true.
          case 40: {
            NeedSendRequest = input.ReadBool();
            break;
          }
          case 48: {
            OppenentSentRequest = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A season record of three int64 fields with no nested messages, so its copy, merge and equality
  /// work field by field.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class PvpSeason : pb::IMessage<PvpSeason> {
    private static readonly pb::MessageParser<PvpSeason> _parser = new pb::MessageParser<PvpSeason>(() => new PvpSeason());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PvpSeason> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpSeason() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpSeason(PvpSeason other) : this() {
      // All three fields are value types, so copying them makes the clone fully independent.
      seasonId_ = other.seasonId_;
      startDate_ = other.startDate_;
      finishDate_ = other.finishDate_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpSeason Clone() {
      return new PvpSeason(this);
    }

    /// <summary>Field number for the "season_id" field.</summary>
    public const int SeasonIdFieldNumber = 1;
    private long seasonId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SeasonId {
      get { return seasonId_; }
      set {
        seasonId_ = value;
      }
    }

    /// <summary>Field number for the "start_date" field.</summary>
    public const int StartDateFieldNumber = 2;
    private long startDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StartDate {
      get { return startDate_; }
      set {
        startDate_ = value;
      }
    }

    /// <summary>Field number for the "finish_date" field.</summary>
    public const int FinishDateFieldNumber = 3;
    private long finishDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FinishDate {
      get { return finishDate_; }
      set {
        finishDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PvpSeason);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PvpSeason other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the three values directly; two seasons with the same id but different dates are
      // unequal.
      if (SeasonId != other.SeasonId) return false;
      if (StartDate != other.StartDate) return false;
      if (FinishDate != other.FinishDate) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // A season with all three fields zero hashes to 1.
      int hash = 1;
      if (SeasonId != 0L) hash ^= SeasonId.GetHashCode();
      if (StartDate != 0L) hash ^= StartDate.GetHashCode();
      if (FinishDate != 0L) hash ^= FinishDate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags 8, 16 and 24 are fields 1, 2 and 3 as varints; zero values are skipped.
      if (SeasonId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(SeasonId);
      }
      if (StartDate != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(StartDate);
      }
      if (FinishDate != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(FinishDate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SeasonId != 0L) {
        // Each set field costs a one-byte tag plus its varint: a SeasonId of 1 adds 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SeasonId);
      }
      if (StartDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartDate);
      }
      if (FinishDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FinishDate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PvpSeason other) {
      if (other == null) {
        return;
      }
      // As in the other merges, zero in the source is read as unset and leaves this side's value
      // in place.
      if (other.SeasonId != 0L) {
        SeasonId = other.SeasonId;
      }
      if (other.StartDate != 0L) {
        StartDate = other.StartDate;
      }
      if (other.FinishDate != 0L) {
        FinishDate = other.FinishDate;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until the end of input; repeated tags overwrite, so the last SeasonId, StartDate or
      // FinishDate seen wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            SeasonId = input.ReadInt64();
            break;
          }
          case 16: {
            StartDate = input.ReadInt64();
            break;
          }
          // Tag 24 is field 3 as a varint; a finish date sent with another wire type falls through
          // to the default case and is skipped.
          case 24: {
            FinishDate = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
