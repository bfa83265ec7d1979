/*
 * Defines four protocol buffer message classes holding integer and enum records, and converts each
 * to and from the protobuf binary wire format. Each class keeps its values in private backing
 * fields behind plain properties. WriteTo emits every non-zero field as a tag plus a varint, and
 * CalculateSize predicts exactly those bytes. MergeFrom(CodedInputStream) reads tags until the
 * input ends, assigns the known fields and skips the rest. Tour nests Match through a repeated
 * field and a shared static codec, so reading or writing a Tour drives Match's own parser and
 * writer once per element. Each class's Descriptor is an entry, by index, in the list held by
 * SelrizoReflection.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace selrizo {

  #region Messages
  /// <summary>
  /// Seven int32 fields, numbered 1 to 7, all encoded as varints. Zero means unset and is never
  /// written, so an all-zero Participant serializes to zero bytes.
  /// </summary>
  public sealed class Participant : pb::IMessage<Participant> {
    /// <summary>
    /// Shared parser. Its factory yields an empty Participant that the library then fills through
    /// MergeFrom, so parsing an empty buffer gives all-zero fields.
    /// </summary>
    private static readonly pb::MessageParser<Participant> _parser = new pb::MessageParser<Participant>(() => new Participant());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Participant> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 48 picks this message's entry from the descriptor list in SelrizoReflection. It must
      // stay aligned with that list, or descriptor-driven code such as ToString's JSON output
      // would see another message's fields.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[48]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Participant() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Participant(Participant other) : this() {
      // Copies every backing field directly. All are value-type ints, so the clone shares no state
      // with its source.
      id_ = other.id_;
      score_ = other.score_;
      wins_ = other.wins_;
      loses_ = other.loses_;
      draws_ = other.draws_;
      scoredGoals_ = other.scoredGoals_;
      allowedGoals_ = other.allowedGoals_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Participant Clone() {
      return new Participant(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// The setter accepts any int, including negatives, with no range check. The value stays until
    /// it is set again or overwritten by a MergeFrom.
    /// </summary>
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "score" field.</summary>
    public const int ScoreFieldNumber = 2;
    private int score_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    /// <summary>Field number for the "wins" field.</summary>
    public const int WinsFieldNumber = 3;
    private int wins_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Wins {
      get { return wins_; }
      set {
        wins_ = value;
      }
    }

    /// <summary>Field number for the "loses" field.</summary>
    public const int LosesFieldNumber = 4;
    private int loses_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Loses {
      get { return loses_; }
      set {
        loses_ = value;
      }
    }

    /// <summary>Field number for the "draws" field.</summary>
    public const int DrawsFieldNumber = 5;
    private int draws_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Draws {
      get { return draws_; }
      set {
        draws_ = value;
      }
    }

    /// <summary>Field number for the "scoredGoals" field.</summary>
    public const int ScoredGoalsFieldNumber = 6;
    private int scoredGoals_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ScoredGoals {
      get { return scoredGoals_; }
      set {
        scoredGoals_ = value;
      }
    }

    /// <summary>Field number for the "allowedGoals" field.</summary>
    public const int AllowedGoalsFieldNumber = 7;
    private int allowedGoals_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AllowedGoals {
      get { return allowedGoals_; }
      set {
        allowedGoals_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The `as` cast turns null or any non-Participant argument into null, which the typed
      // overload then rejects.
      return Equals(other as Participant);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Participant other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality is by field value: two distinct objects with the same seven values are equal.
      if (Id != other.Id) return false;
      if (Score != other.Score) return false;
      if (Wins != other.Wins) return false;
      if (Loses != other.Loses) return false;
      if (Draws != other.Draws) return false;
      if (ScoredGoals != other.ScoredGoals) return false;
      if (AllowedGoals != other.AllowedGoals) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field, where an int's hash is its own
      // value. Example: Id 5 and Wins 3 give 1 ^ 5 ^ 3 = 7. Equal values in two fields cancel, so
      // Wins 3 with Loses 3 hashes to 1, like an empty message, while Equals still tells them
      // apart.
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Score != 0) hash ^= Score.GetHashCode();
      if (Wins != 0) hash ^= Wins.GetHashCode();
      if (Loses != 0) hash ^= Loses.GetHashCode();
      if (Draws != 0) hash ^= Draws.GetHashCode();
      if (ScoredGoals != 0) hash ^= ScoredGoals.GetHashCode();
      if (AllowedGoals != 0) hash ^= AllowedGoals.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the library's formatter, which finds the fields
      // through the descriptor above.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in number order, each only when non-zero. A raw tag is the field number
      // shifted left three bits plus wire type 0 (varint), so field 1 gives 8 and field 7 gives
      // 56. These same values are the cases in MergeFrom(CodedInputStream).
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (Score != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Score);
      }
      if (Wins != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Wins);
      }
      if (Loses != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Loses);
      }
      if (Draws != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Draws);
      }
      if (ScoredGoals != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ScoredGoals);
      }
      if (AllowedGoals != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(AllowedGoals);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits: one tag byte per non-zero field plus that
      // field's varint length. Example: Id 300 needs a 2-byte varint, so 3 bytes in all, while a
      // negative int32 takes 10 bytes plus its tag. Any change to which fields WriteTo skips needs
      // the same change here.
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (Score != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Score);
      }
      if (Wins != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Wins);
      }
      if (Loses != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Loses);
      }
      if (Draws != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Draws);
      }
      if (ScoredGoals != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoredGoals);
      }
      if (AllowedGoals != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AllowedGoals);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Participant other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-zero source fields overwrite this instance, so a merge can never reset a field to
      // zero. To clear a value, set the property directly.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Score != 0) {
        Score = other.Score;
      }
      if (other.Wins != 0) {
        Wins = other.Wins;
      }
      if (other.Loses != 0) {
        Loses = other.Loses;
      }
      if (other.Draws != 0) {
        Draws = other.Draws;
      }
      if (other.ScoredGoals != 0) {
        ScoredGoals = other.ScoredGoals;
      }
      if (other.AllowedGoals != 0) {
        AllowedGoals = other.AllowedGoals;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A tag that appears twice
      // overwrites the earlier value, so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and dropped, not kept for later writing. This includes
            // a known field number arriving with another wire type, since that gives a different
            // tag value (field 1 length-delimited is 10, not 8).
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            Score = input.ReadInt32();
            break;
          }
          case 24: {
            Wins = input.ReadInt32();
            break;
          }
          case 32: {
            Loses = input.ReadInt32();
            break;
          }
          case 40: {
            Draws = input.ReadInt32();
            break;
          }
          case 48: {
            ScoredGoals = input.ReadInt32();
            break;
          }
          case 56: {
            AllowedGoals = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds an int32 TourNumber (field 1), a repeated Match list (field 2) and a 64-bit Time (field
  /// 3). The list is the only member that is not a plain value.
  /// </summary>
  public sealed class Tour : pb::IMessage<Tour> {
    private static readonly pb::MessageParser<Tour> _parser = new pb::MessageParser<Tour>(() => new Tour());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Tour> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 49 of the shared descriptor list; it must stay aligned with the message order there.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[49]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Tour() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Tour(Tour other) : this() {
      tourNumber_ = other.tourNumber_;
      // The match list is duplicated through Clone rather than shared, so adding to or removing
      // from the clone's list leaves the source's list untouched.
      match_ = other.match_.Clone();
      time_ = other.time_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Tour Clone() {
      return new Tour(this);
    }

    /// <summary>Field number for the "tourNumber" field.</summary>
    public const int TourNumberFieldNumber = 1;
    private int tourNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TourNumber {
      get { return tourNumber_; }
      set {
        tourNumber_ = value;
      }
    }

    /// <summary>Field number for the "match" field.</summary>
    public const int MatchFieldNumber = 2;
    /// <summary>
    /// Codec for field 2. Tag 18 is field number 2 with wire type 2 (length-delimited), and
    /// Match.Parser builds each element, so every Match is written and read as a length-prefixed
    /// embedded message.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Match> _repeated_match_codec
        = pb::FieldCodec.ForMessage(18, global::selrizo.Match.Parser);
    /// <summary>
    /// Readonly and created inline, so the list is never null and has no setter. Callers change its
    /// contents through the list's own methods such as Add and Clear.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.Match> match_ = new pbc::RepeatedField<global::selrizo.Match>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Match> Match {
      get { return match_; }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 3;
    /// <summary>
    /// Written as an int64 varint under tag 24; nothing here fixes its unit or range.
    /// </summary>
    private long time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Tour);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Tour other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TourNumber != other.TourNumber) return false;
      // RepeatedField equality compares counts, then elements in order using Match.Equals. The
      // same matches in a different order make two tours unequal.
      if(!match_.Equals(other.match_)) return false;
      if (Time != other.Time) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (TourNumber != 0) hash ^= TourNumber.GetHashCode();
      // The list's hash is mixed in unconditionally, unlike the scalar fields, which count only
      // when non-zero.
      hash ^= match_.GetHashCode();
      if (Time != 0L) hash ^= Time.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TourNumber != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TourNumber);
      }
      // Writes each Match as tag 18, a length prefix and the Match's own bytes, in list order,
      // between fields 1 and 3. An empty list writes nothing.
      match_.WriteTo(output, _repeated_match_codec);
      if (Time != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Time);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TourNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TourNumber);
      }
      // Uses the same codec as WriteTo, so the count covers each element's tag, its length prefix
      // and the element's own CalculateSize result.
      size += match_.CalculateSize(_repeated_match_codec);
      if (Time != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Time);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Tour other) {
      if (other == null) {
        return;
      }
      if (other.TourNumber != 0) {
        TourNumber = other.TourNumber;
      }
      // Appends the source's matches after the existing ones instead of replacing them. Duplicates
      // are kept, so merging the same source twice adds its matches twice.
      match_.Add(other.match_);
      if (other.Time != 0L) {
        Time = other.Time;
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
            TourNumber = input.ReadInt32();
            break;
          }
          case 18: {
            // Each occurrence of tag 18 reads one length-delimited Match and appends it. Matches
            // therefore accumulate in input order, even when they are interleaved with other
            // fields.
            match_.AddEntriesFrom(input, _repeated_match_codec);
            break;
          }
          case 24: {
            // Read as an int64 varint; as with the other scalars, the last occurrence wins.
            Time = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Four int32 fields: two ids (1, 2) and two scores (3, 4), all varint-encoded and all omitted
  /// when zero. A score of 0 therefore never appears on the wire and reads back as 0 from its
  /// absence.
  /// </summary>
  public sealed class Match : pb::IMessage<Match> {
    private static readonly pb::MessageParser<Match> _parser = new pb::MessageParser<Match>(() => new Match());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Match> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 50 of the shared descriptor list; it must stay aligned with the message order there.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[50]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Match() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Match(Match other) : this() {
      team0Id_ = other.team0Id_;
      team1Id_ = other.team1Id_;
      team0Score_ = other.team0Score_;
      team1Score_ = other.team1Score_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Match Clone() {
      return new Match(this);
    }

    /// <summary>Field number for the "team0Id" field.</summary>
    public const int Team0IdFieldNumber = 1;
    private int team0Id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Team0Id {
      get { return team0Id_; }
      set {
        team0Id_ = value;
      }
    }

    /// <summary>Field number for the "team1Id" field.</summary>
    public const int Team1IdFieldNumber = 2;
    private int team1Id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Team1Id {
      get { return team1Id_; }
      set {
        team1Id_ = value;
      }
    }

    /// <summary>Field number for the "team0Score" field.</summary>
    public const int Team0ScoreFieldNumber = 3;
    private int team0Score_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Team0Score {
      get { return team0Score_; }
      set {
        team0Score_ = value;
      }
    }

    /// <summary>Field number for the "team1Score" field.</summary>
    public const int Team1ScoreFieldNumber = 4;
    private int team1Score_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Team1Score {
      get { return team1Score_; }
      set {
        team1Score_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Match);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Match other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Team0Id != other.Team0Id) return false;
      if (Team1Id != other.Team1Id) return false;
      if (Team0Score != other.Team0Score) return false;
      if (Team1Score != other.Team1Score) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XOR ignores which field a value came from, so Team0Id 2 with Team1Id 7 hashes the same as
      // Team0Id 7 with Team1Id 2; Equals still tells them apart.
      if (Team0Id != 0) hash ^= Team0Id.GetHashCode();
      if (Team1Id != 0) hash ^= Team1Id.GetHashCode();
      if (Team0Score != 0) hash ^= Team0Score.GetHashCode();
      if (Team1Score != 0) hash ^= Team1Score.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags 8, 16, 24 and 32 are field numbers 1 to 4 as varints, and they must match the cases
      // in MergeFrom(CodedInputStream).
      if (Team0Id != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Team0Id);
      }
      if (Team1Id != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Team1Id);
      }
      if (Team0Score != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Team0Score);
      }
      if (Team1Score != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Team1Score);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Example: Team0Id 1, Team1Id 2, Team0Score 3 and Team1Score 0 give three fields of one tag
      // byte plus one value byte, 6 bytes in all; the zero score adds nothing.
      int size = 0;
      if (Team0Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Team0Id);
      }
      if (Team1Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Team1Id);
      }
      if (Team0Score != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Team0Score);
      }
      if (Team1Score != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Team1Score);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Match other) {
      if (other == null) {
        return;
      }
      // A zero in the source never overwrites, so merging in a match whose Team1Score is 0 keeps
      // the current Team1Score.
      if (other.Team0Id != 0) {
        Team0Id = other.Team0Id;
      }
      if (other.Team1Id != 0) {
        Team1Id = other.Team1Id;
      }
      if (other.Team0Score != 0) {
        Team0Score = other.Team0Score;
      }
      if (other.Team1Score != 0) {
        Team1Score = other.Team1Score;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // When a Match sits inside a Tour, the input is limited to that element's length prefix.
      // ReadTag then returns 0 at the element's end, so parsing stops without consuming the Tour's
      // later fields.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Team0Id = input.ReadInt32();
            break;
          }
          case 16: {
            Team1Id = input.ReadInt32();
            break;
          }
          case 24: {
            Team0Score = input.ReadInt32();
            break;
          }
          case 32: {
            Team1Score = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Two int32 fields (KickerId, Disqual) and three enum fields: one InjuryType and two Position.
  /// Position and CurrentPosition share an enum type but are separate fields, 4 and 5.
  /// </summary>
  public sealed class UpdatedKicker : pb::IMessage<UpdatedKicker> {
    private static readonly pb::MessageParser<UpdatedKicker> _parser = new pb::MessageParser<UpdatedKicker>(() => new UpdatedKicker());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UpdatedKicker> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 51 of the shared descriptor list; it must stay aligned with the message order there.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[51]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdatedKicker() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdatedKicker(UpdatedKicker other) : this() {
      kickerId_ = other.kickerId_;
      disqual_ = other.disqual_;
      injury_ = other.injury_;
      position_ = other.position_;
      currentPosition_ = other.currentPosition_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdatedKicker Clone() {
      return new UpdatedKicker(this);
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

    /// <summary>Field number for the "disqual" field.</summary>
    public const int DisqualFieldNumber = 2;
    private int disqual_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Disqual {
      get { return disqual_; }
      set {
        disqual_ = value;
      }
    }

    /// <summary>Field number for the "injury" field.</summary>
    public const int InjuryFieldNumber = 3;
    /// <summary>
    /// Enum-typed field whose zero-valued member counts as unset and is never written.
    /// </summary>
    private global::selrizo.InjuryType injury_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.InjuryType Injury {
      get { return injury_; }
      set {
        injury_ = value;
      }
    }

    /// <summary>Field number for the "position" field.</summary>
    public const int PositionFieldNumber = 4;
    private global::selrizo.Position position_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Position Position {
      get { return position_; }
      set {
        position_ = value;
      }
    }

    /// <summary>Field number for the "currentPosition" field.</summary>
    public const int CurrentPositionFieldNumber = 5;
    private global::selrizo.Position currentPosition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Position CurrentPosition {
      get { return currentPosition_; }
      set {
        currentPosition_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UpdatedKicker);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpdatedKicker other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KickerId != other.KickerId) return false;
      if (Disqual != other.Disqual) return false;
      if (Injury != other.Injury) return false;
      if (Position != other.Position) return false;
      if (CurrentPosition != other.CurrentPosition) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      if (Disqual != 0) hash ^= Disqual.GetHashCode();
      // Enum fields are compared to 0 through their underlying int, so the zero member contributes
      // nothing to the hash.
      if (Injury != 0) hash ^= Injury.GetHashCode();
      if (Position != 0) hash ^= Position.GetHashCode();
      if (CurrentPosition != 0) hash ^= CurrentPosition.GetHashCode();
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
      if (Disqual != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Disqual);
      }
      // Enums are cast to int and written as varints under tags 24, 32 and 40; a zero value is
      // skipped, as with the ints.
      if (Injury != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Injury);
      }
      if (Position != 0) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Position);
      }
      if (CurrentPosition != 0) {
        output.WriteRawTag(40);
        output.WriteEnum((int) CurrentPosition);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (Disqual != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Disqual);
      }
      if (Injury != 0) {
        // Sizes the enum's underlying int as a varint, matching what WriteEnum writes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Injury);
      }
      if (Position != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Position);
      }
      if (CurrentPosition != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CurrentPosition);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpdatedKicker other) {
      if (other == null) {
        return;
      }
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      if (other.Disqual != 0) {
        Disqual = other.Disqual;
      }
      // An enum at zero counts as unset, so a merge cannot move Injury back to its zero member.
      if (other.Injury != 0) {
        Injury = other.Injury;
      }
      if (other.Position != 0) {
        Position = other.Position;
      }
      if (other.CurrentPosition != 0) {
        CurrentPosition = other.CurrentPosition;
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
            KickerId = input.ReadInt32();
            break;
          }
          case 16: {
            Disqual = input.ReadInt32();
            break;
          }
          case 24: {
            // The int from ReadEnum is cast straight to the enum, so a number with no named member
            // is kept as that raw value rather than rejected. The backing field is assigned
            // directly, which matches the setter, since the setter only stores.
            injury_ = (global::selrizo.InjuryType) input.ReadEnum();
            break;
          }
          case 32: {
            // Position and CurrentPosition are read independently from tags 32 and 40, so either
            // may be present without the other.
            position_ = (global::selrizo.Position) input.ReadEnum();
            break;
          }
          case 40: {
            currentPosition_ = (global::selrizo.Position) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}
