/*
 * Defines three protocol buffer messages for a PvP match: TeamScore with scalar tallies and
 * repeated Cards and Injuries entries, PvPTimeResult pairing a state and match id with two
 * optional TeamScore values, and PvPTimeOrder pairing a state, timeout and seed with two optional
 * Team values. Each class reads and writes itself in the protobuf binary wire format through
 * Google.Protobuf coded streams, and finds its Descriptor by index in the PvpReflection file
 * descriptor. Writing, sizing, merging, comparing and cloning a result or order recurse into each
 * nested message that is set. Scalars at zero and messages at null count as absent: they are
 * skipped on write, left out of the size and hash, and never overwrite a value during a merge.
 * CalculateSize must stay in step with WriteTo, because ComputeMessageSize uses a nested message's
 * CalculateSize for the length prefix written before its bytes.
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
/// Holds one team's tallies: a profile id, score and penalty as scalars, plus any number of Cards
/// and Injuries entries kept in arrival order.
/// </summary>
public sealed class TeamScore : pb::IMessage<TeamScore> {
  /// <summary>
  /// Shared parser whose factory returns an empty TeamScore, which parsing then fills through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<TeamScore> _parser = new pb::MessageParser<TeamScore>(() => new TeamScore());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TeamScore> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 in the PvpReflection message list, while the result and order types use 3 and 4, so
    // these indices must follow the order of messages in that descriptor.
    get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TeamScore() {
  }

  /// <summary>
  /// Copies scalars directly and clones both repeated fields, so adding entries to the copy's Cards
  /// or Injuries does not change the source's lists.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TeamScore(TeamScore other) : this() {
    profileId_ = other.profileId_;
    score_ = other.score_;
    penalty_ = other.penalty_;
    cards_ = other.cards_.Clone();
    injuries_ = other.injuries_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TeamScore Clone() {
    return new TeamScore(this);
  }

  /// <summary>
  /// Field numbers fix the wire tags used below, since a tag is the field number shifted left three
  /// bits plus the wire type: ProfileId is 1&lt;&lt;3|0 = 8 and Cards is 4&lt;&lt;3|2 = 34.
  /// </summary>
  public const int ProfileIdFieldNumber = 1;
  private long profileId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long ProfileId {
    get { return profileId_; }
    set {
      profileId_ = value;
    }
  }

  public const int ScoreFieldNumber = 2;
  private int score_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Score {
    get { return score_; }
    set {
      score_ = value;
    }
  }

  public const int PenaltyFieldNumber = 3;
  private int penalty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Penalty {
    get { return penalty_; }
    set {
      penalty_ = value;
    }
  }

  public const int CardsFieldNumber = 4;
  /// <summary>
  /// The codec carries tag 34, so each Cards element is written as its own length-delimited field 4
  /// entry and read back one element per occurrence.
  /// </summary>
  private static readonly pb::FieldCodec<global::selrizo.Cards> _repeated_cards_codec
      = pb::FieldCodec.ForMessage(34, global::selrizo.Cards.Parser);
  /// <summary>
  /// Readonly with no setter, so callers change the list's contents instead of replacing the list.
  /// </summary>
  private readonly pbc::RepeatedField<global::selrizo.Cards> cards_ = new pbc::RepeatedField<global::selrizo.Cards>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.Cards> Cards {
    get { return cards_; }
  }

  public const int InjuriesFieldNumber = 5;
  private static readonly pb::FieldCodec<global::selrizo.Injuries> _repeated_injuries_codec
      = pb::FieldCodec.ForMessage(42, global::selrizo.Injuries.Parser);
  private readonly pbc::RepeatedField<global::selrizo.Injuries> injuries_ = new pbc::RepeatedField<global::selrizo.Injuries>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.Injuries> Injuries {
    get { return injuries_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as TeamScore);
  }

  /// <summary>
  /// Two scores are equal when every scalar matches and both lists hold equal entries in the same
  /// order; a null argument is never equal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(TeamScore other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ProfileId != other.ProfileId) return false;
    if (Score != other.Score) return false;
    if (Penalty != other.Penalty) return false;
    if(!cards_.Equals(other.cards_)) return false;
    if(!injuries_.Equals(other.injuries_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each scalar's hash only when that scalar is non-zero, so a field
    // left at zero adds nothing, while both lists are always mixed in.
    int hash = 1;
    if (ProfileId != 0L) hash ^= ProfileId.GetHashCode();
    if (Score != 0) hash ^= Score.GetHashCode();
    if (Penalty != 0) hash ^= Penalty.GetHashCode();
    hash ^= cards_.GetHashCode();
    hash ^= injuries_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces a JSON rendering meant for logs and debugging, not the binary wire form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes fields in field-number order, each after a one-byte tag; zero scalars are left out, so
  /// a default TeamScore with empty lists writes zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (ProfileId != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(ProfileId);
    }
    if (Score != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Score);
    }
    if (Penalty != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Penalty);
    }
    // Each codec emits one tagged entry per element, so an empty list writes nothing.
    cards_.WriteTo(output, _repeated_cards_codec);
    injuries_.WriteTo(output, _repeated_injuries_codec);
  }

  /// <summary>
  /// Must count exactly the bytes WriteTo emits: each set scalar costs one tag byte plus its
  /// varint, so a Score of 300 costs 1 + 2 = 3 bytes, since 300 needs two seven-bit groups.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (ProfileId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ProfileId);
    }
    if (Score != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Score);
    }
    if (Penalty != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Penalty);
    }
    size += cards_.CalculateSize(_repeated_cards_codec);
    size += injuries_.CalculateSize(_repeated_injuries_codec);
    return size;
  }

  /// <summary>
  /// Non-zero scalars in other overwrite this instance's values, but a zero in other leaves the
  /// current value in place, so a merge can never reset a field to zero; a null other is ignored.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(TeamScore other) {
    if (other == null) {
      return;
    }
    if (other.ProfileId != 0L) {
      ProfileId = other.ProfileId;
    }
    if (other.Score != 0) {
      Score = other.Score;
    }
    if (other.Penalty != 0) {
      Penalty = other.Penalty;
    }
    // Entries from other are appended after the existing ones, so merging the same score twice
    // doubles both lists.
    cards_.Add(other.cards_);
    injuries_.Add(other.injuries_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of input, and matches on the full tag, so both
    // the field number and the wire type must agree for a case to apply.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags, including a known field number with an unexpected wire type, are skipped
          // instead of failing, and their data is not kept on the message.
          input.SkipLastField();
          break;
        // When a scalar appears more than once, the last value read wins.
        case 8: {
          ProfileId = input.ReadInt64();
          break;
        }
        case 16: {
          Score = input.ReadInt32();
          break;
        }
        case 24: {
          Penalty = input.ReadInt32();
          break;
        }
        // Each occurrence of tag 34 appends, so Cards entries spread across the input accumulate
        // in arrival order.
        case 34: {
          cards_.AddEntriesFrom(input, _repeated_cards_codec);
          break;
        }
        case 42: {
          injuries_.AddEntriesFrom(input, _repeated_injuries_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Carries a match state and id, two optional TeamScore messages and a perks count; there is no
/// field 3 here, so the scores use field numbers 4 and 5 with tags 34 and 42.
/// </summary>
public sealed class PvPTimeResult : pb::IMessage<PvPTimeResult> {
  private static readonly pb::MessageParser<PvPTimeResult> _parser = new pb::MessageParser<PvPTimeResult>(() => new PvPTimeResult());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PvPTimeResult> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 in the PvpReflection message list.
    get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PvPTimeResult() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PvPTimeResult(PvPTimeResult other) : this() {
    state_ = other.state_;
    matchId_ = other.matchId_;
    // Scores are cloned when present and stay null otherwise, so the copy shares no TeamScore
    // instance with the source.
    FirstTeamScore = other.firstTeamScore_ != null ? other.FirstTeamScore.Clone() : null;
    SecondTeamScore = other.secondTeamScore_ != null ? other.SecondTeamScore.Clone() : null;
    matchPerksCount_ = other.matchPerksCount_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PvPTimeResult Clone() {
    return new PvPTimeResult(this);
  }

  public const int StateFieldNumber = 1;
  /// <summary>
  /// Starts at enum value 0, the same value WriteTo treats as unset and omits.
  /// </summary>
  private global::selrizo.PvPState state_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.PvPState State {
    get { return state_; }
    set {
      state_ = value;
    }
  }

  public const int MatchIdFieldNumber = 2;
  private long matchId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long MatchId {
    get { return matchId_; }
    set {
      matchId_ = value;
    }
  }

  public const int FirstTeamScoreFieldNumber = 4;
  private global::selrizo.TeamScore firstTeamScore_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.TeamScore FirstTeamScore {
    get { return firstTeamScore_; }
    set {
      firstTeamScore_ = value;
    }
  }

  public const int SecondTeamScoreFieldNumber = 5;
  private global::selrizo.TeamScore secondTeamScore_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.TeamScore SecondTeamScore {
    get { return secondTeamScore_; }
    set {
      secondTeamScore_ = value;
    }
  }

  public const int MatchPerksCountFieldNumber = 6;
  private int matchPerksCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int MatchPerksCount {
    get { return matchPerksCount_; }
    set {
      matchPerksCount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PvPTimeResult);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PvPTimeResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (State != other.State) return false;
    if (MatchId != other.MatchId) return false;
    // object.Equals treats two null scores as equal and one null as unequal, and otherwise calls
    // TeamScore.Equals, so the comparison recurses into both teams.
    if (!object.Equals(FirstTeamScore, other.FirstTeamScore)) return false;
    if (!object.Equals(SecondTeamScore, other.SecondTeamScore)) return false;
    if (MatchPerksCount != other.MatchPerksCount) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (State != 0) hash ^= State.GetHashCode();
    if (MatchId != 0L) hash ^= MatchId.GetHashCode();
    // A null score adds nothing to the hash, while a present one mixes in its own hash even when
    // all of its fields are zero.
    if (firstTeamScore_ != null) hash ^= FirstTeamScore.GetHashCode();
    if (secondTeamScore_ != null) hash ^= SecondTeamScore.GetHashCode();
    if (MatchPerksCount != 0) hash ^= MatchPerksCount.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (State != 0) {
      output.WriteRawTag(8);
      // The enum is written as its integer value under tag 8, encoded as a varint.
      output.WriteEnum((int) State);
    }
    if (MatchId != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(MatchId);
    }
    // A set score is written under tag 34 as a length prefix and its bytes even when that
    // TeamScore is empty, so reading it back yields a non-null score and presence survives a round
    // trip.
    if (firstTeamScore_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(FirstTeamScore);
    }
    if (secondTeamScore_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(SecondTeamScore);
    }
    if (MatchPerksCount != 0) {
      // Tag 48 is field 6 with wire type 0: 6<<3 = 48.
      output.WriteRawTag(48);
      output.WriteInt32(MatchPerksCount);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (State != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
    }
    if (MatchId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(MatchId);
    }
    // ComputeMessageSize covers the score's length prefix plus its CalculateSize, so an empty
    // TeamScore still costs 1 + 1 = 2 bytes here.
    if (firstTeamScore_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FirstTeamScore);
    }
    if (secondTeamScore_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecondTeamScore);
    }
    if (MatchPerksCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MatchPerksCount);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PvPTimeResult other) {
    if (other == null) {
      return;
    }
    if (other.State != 0) {
      State = other.State;
    }
    if (other.MatchId != 0L) {
      MatchId = other.MatchId;
    }
    // Scores merge into the existing instance, with an empty one created first when this side has
    // none, so TeamScore's own rules apply inside: non-zero scalars win and lists are appended.
    if (other.firstTeamScore_ != null) {
      if (firstTeamScore_ == null) {
        firstTeamScore_ = new global::selrizo.TeamScore();
      }
      FirstTeamScore.MergeFrom(other.FirstTeamScore);
    }
    if (other.secondTeamScore_ != null) {
      if (secondTeamScore_ == null) {
        secondTeamScore_ = new global::selrizo.TeamScore();
      }
      SecondTeamScore.MergeFrom(other.SecondTeamScore);
    }
    if (other.MatchPerksCount != 0) {
      MatchPerksCount = other.MatchPerksCount;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Same loop as the TeamScore stream merge: tags are read until 0 and unknown ones are skipped.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // The cast keeps any integer read, including numbers that PvPState does not define.
          state_ = (global::selrizo.PvPState) input.ReadEnum();
          break;
        }
        case 16: {
          MatchId = input.ReadInt64();
          break;
        }
        // If tag 34 occurs more than once, the later bytes merge into the same TeamScore instead
        // of replacing it.
        case 34: {
          if (firstTeamScore_ == null) {
            firstTeamScore_ = new global::selrizo.TeamScore();
          }
          input.ReadMessage(firstTeamScore_);
          break;
        }
        case 42: {
          if (secondTeamScore_ == null) {
            secondTeamScore_ = new global::selrizo.TeamScore();
          }
          input.ReadMessage(secondTeamScore_);
          break;
        }
        case 48: {
          MatchPerksCount = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Describes a match order: an id, a state, a timeout end value, two optional Team messages and a
/// seed. The team fields jump from 3 to 11, giving tags 11&lt;&lt;3|2 = 90 and 12&lt;&lt;3|2 = 98,
/// and the seed at 13 gets 104.
/// </summary>
public sealed class PvPTimeOrder : pb::IMessage<PvPTimeOrder> {
  private static readonly pb::MessageParser<PvPTimeOrder> _parser = new pb::MessageParser<PvPTimeOrder>(() => new PvPTimeOrder());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PvPTimeOrder> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 4 in the PvpReflection message list.
    get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PvPTimeOrder() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PvPTimeOrder(PvPTimeOrder other) : this() {
    matchId_ = other.matchId_;
    state_ = other.state_;
    timeoutEnd_ = other.timeoutEnd_;
    // Teams are cloned through Team's own Clone when present, so the copy does not share them with
    // the source.
    First = other.first_ != null ? other.First.Clone() : null;
    Second = other.second_ != null ? other.Second.Clone() : null;
    timeSeed_ = other.timeSeed_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PvPTimeOrder Clone() {
    return new PvPTimeOrder(this);
  }

  public const int MatchIdFieldNumber = 1;
  private long matchId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long MatchId {
    get { return matchId_; }
    set {
      matchId_ = value;
    }
  }

  public const int StateFieldNumber = 2;
  private global::selrizo.PvPState state_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.PvPState State {
    get { return state_; }
    set {
      state_ = value;
    }
  }

  public const int TimeoutEndFieldNumber = 3;
  private long timeoutEnd_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long TimeoutEnd {
    get { return timeoutEnd_; }
    set {
      timeoutEnd_ = value;
    }
  }

  public const int FirstFieldNumber = 11;
  private global::selrizo.Team first_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.Team First {
    get { return first_; }
    set {
      first_ = value;
    }
  }

  public const int SecondFieldNumber = 12;
  private global::selrizo.Team second_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.Team Second {
    get { return second_; }
    set {
      second_ = value;
    }
  }

  public const int TimeSeedFieldNumber = 13;
  private long timeSeed_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long TimeSeed {
    get { return timeSeed_; }
    set {
      timeSeed_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PvPTimeOrder);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PvPTimeOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (MatchId != other.MatchId) return false;
    if (State != other.State) return false;
    if (TimeoutEnd != other.TimeoutEnd) return false;
    if (!object.Equals(First, other.First)) return false;
    if (!object.Equals(Second, other.Second)) return false;
    if (TimeSeed != other.TimeSeed) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Uses the same scheme as the other messages, XORing in only non-zero scalars and non-null
    // teams, so a default order hashes to exactly 1.
    int hash = 1;
    if (MatchId != 0L) hash ^= MatchId.GetHashCode();
    if (State != 0) hash ^= State.GetHashCode();
    if (TimeoutEnd != 0L) hash ^= TimeoutEnd.GetHashCode();
    if (first_ != null) hash ^= First.GetHashCode();
    if (second_ != null) hash ^= Second.GetHashCode();
    if (TimeSeed != 0L) hash ^= TimeSeed.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (MatchId != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(MatchId);
    }
    if (State != 0) {
      output.WriteRawTag(16);
      output.WriteEnum((int) State);
    }
    if (TimeoutEnd != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(TimeoutEnd);
    }
    // A set team is written after a length prefix that WriteMessage takes from Team's
    // CalculateSize, followed by Team's own bytes.
    if (first_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(First);
    }
    if (second_ != null) {
      output.WriteRawTag(98);
      output.WriteMessage(Second);
    }
    // TimeSeed is written last to match its field number 13, under tag 13<<3 = 104.
    if (TimeSeed != 0L) {
      output.WriteRawTag(104);
      output.WriteInt64(TimeSeed);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (MatchId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(MatchId);
    }
    if (State != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
    }
    if (TimeoutEnd != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeoutEnd);
    }
    // Every tag in this message is below 128, so each costs exactly one byte, which is why each
    // term adds 1.
    if (first_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(First);
    }
    if (second_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Second);
    }
    if (TimeSeed != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeSeed);
    }
    return size;
  }

  /// <summary>
  /// A null other is ignored, and zero scalars in other leave the current values in place.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PvPTimeOrder other) {
    if (other == null) {
      return;
    }
    if (other.MatchId != 0L) {
      MatchId = other.MatchId;
    }
    if (other.State != 0) {
      State = other.State;
    }
    if (other.TimeoutEnd != 0L) {
      TimeoutEnd = other.TimeoutEnd;
    }
    // Teams merge through Team.MergeFrom into an existing or freshly created instance, so a Team
    // already present is updated instead of being replaced.
    if (other.first_ != null) {
      if (first_ == null) {
        first_ = new global::selrizo.Team();
      }
      First.MergeFrom(other.First);
    }
    if (other.second_ != null) {
      if (second_ == null) {
        second_ = new global::selrizo.Team();
      }
      Second.MergeFrom(other.Second);
    }
    if (other.TimeSeed != 0L) {
      TimeSeed = other.TimeSeed;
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
          MatchId = input.ReadInt64();
          break;
        }
        case 16: {
          state_ = (global::selrizo.PvPState) input.ReadEnum();
          break;
        }
        case 24: {
          TimeoutEnd = input.ReadInt64();
          break;
        }
        // Tag 90 is field 11 as a length-delimited message, and a repeated occurrence merges into
        // the same Team object.
        case 90: {
          if (first_ == null) {
            first_ = new global::selrizo.Team();
          }
          input.ReadMessage(first_);
          break;
        }
        case 98: {
          if (second_ == null) {
            second_ = new global::selrizo.Team();
          }
          input.ReadMessage(second_);
          break;
        }
        // Tag 104 is field 13 as a varint, and as with the other scalars the last occurrence read
        // wins.
        case 104: {
          TimeSeed = input.ReadInt64();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
