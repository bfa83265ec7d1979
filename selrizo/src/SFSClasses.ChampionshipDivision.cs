/*
 * Defines two protobuf messages, a championship division and one of its teams, and each one moves
 * to and from the protobuf binary wire format through Google.Protobuf's coded streams. A division
 * holds scalar progress values and three repeated lists, the last of which holds
 * ChampionshipDivisionTeam messages, so writing, sizing, merging and parsing a division recurse
 * into each team through the field codecs. Each class pairs WriteTo with CalculateSize, and the
 * two must agree byte for byte. Each class also has two MergeFrom overloads: one combines an
 * in-memory message, the other reads tagged fields from a stream until it ends. Scalars equal to
 * their default are never written, and merging never resets a field to its default.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace selrizo {

  #region Messages
  /// <summary>
  ///Championship division
  /// </summary>
  public sealed class ChampionshipDivision : pb::IMessage<ChampionshipDivision> {
    /// <summary>
    /// Shared parser whose factory creates a fresh empty message for every parse; the Parser
    /// property hands out this single instance.
    /// </summary>
    private static readonly pb::MessageParser<ChampionshipDivision> _parser = new pb::MessageParser<ChampionshipDivision>(() => new ChampionshipDivision());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChampionshipDivision> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index into the message types of SelrizoReflection's descriptor. It must be this message's
      // position there, or reflection reports the wrong type.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[46]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChampionshipDivision() {
    }

    /// <summary>
    /// Builds a deep copy: scalars are copied by value and each repeated list is cloned, and
    /// RepeatedField.Clone clones message elements, so editing a participant, tour or team in the
    /// copy leaves the source untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChampionshipDivision(ChampionshipDivision other) : this() {
      currentDivisionNumber_ = other.currentDivisionNumber_;
      currentTourNumber_ = other.currentTourNumber_;
      finished_ = other.finished_;
      boughtMatch_ = other.boughtMatch_;
      nextMatchTime_ = other.nextMatchTime_;
      participants_ = other.participants_.Clone();
      schedule_ = other.schedule_.Clone();
      refreshCnt_ = other.refreshCnt_;
      teams_ = other.teams_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChampionshipDivision Clone() {
      // Meets the deep-clone contract of IMessage<T> by delegating to the copy constructor.
      return new ChampionshipDivision(this);
    }

    /// <summary>Field number for the "current_division_number" field.</summary>
    public const int CurrentDivisionNumberFieldNumber = 1;
    /// <summary>
    /// Proto3 int32 with default 0; a value of 0 cannot be told apart from unset, so it is neither
    /// written nor merged.
    /// </summary>
    private int currentDivisionNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurrentDivisionNumber {
      get { return currentDivisionNumber_; }
      set {
        currentDivisionNumber_ = value;
      }
    }

    /// <summary>Field number for the "current_tour_number" field.</summary>
    public const int CurrentTourNumberFieldNumber = 2;
    private int currentTourNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurrentTourNumber {
      get { return currentTourNumber_; }
      set {
        currentTourNumber_ = value;
      }
    }

    /// <summary>Field number for the "finished" field.</summary>
    public const int FinishedFieldNumber = 3;
    private bool finished_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Finished {
      get { return finished_; }
      set {
        finished_ = value;
      }
    }

    /// <summary>Field number for the "bought_match" field.</summary>
    public const int BoughtMatchFieldNumber = 4;
    private bool boughtMatch_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool BoughtMatch {
      get { return boughtMatch_; }
      set {
        boughtMatch_ = value;
      }
    }

    /// <summary>Field number for the "next_match_time" field.</summary>
    public const int NextMatchTimeFieldNumber = 5;
    /// <summary>
    /// int64 carried as a varint; 0 means absent on the wire and in merges.
    /// </summary>
    private long nextMatchTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextMatchTime {
      get { return nextMatchTime_; }
      set {
        nextMatchTime_ = value;
      }
    }

    /// <summary>Field number for the "participants" field.</summary>
    public const int ParticipantsFieldNumber = 6;
    /// <summary>
    /// Codec for field 6 with wire tag 50, which is (6 &lt;&lt; 3) | 2: field number 6,
    /// length-delimited type. Each participant goes out as its own tagged, length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Participant> _repeated_participants_codec
        = pb::FieldCodec.ForMessage(50, global::selrizo.Participant.Parser);
    /// <summary>
    /// Readonly and created here, so the list is never null; callers change it in place through
    /// Participants and cannot replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.Participant> participants_ = new pbc::RepeatedField<global::selrizo.Participant>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Participant> Participants {
      get { return participants_; }
    }

    /// <summary>Field number for the "schedule" field.</summary>
    public const int ScheduleFieldNumber = 7;
    /// <summary>
    /// Tag 58 is (7 &lt;&lt; 3) | 2, the length-delimited form of field 7.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Tour> _repeated_schedule_codec
        = pb::FieldCodec.ForMessage(58, global::selrizo.Tour.Parser);
    private readonly pbc::RepeatedField<global::selrizo.Tour> schedule_ = new pbc::RepeatedField<global::selrizo.Tour>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Tour> Schedule {
      get { return schedule_; }
    }

    /// <summary>Field number for the "refresh_cnt" field.</summary>
    public const int RefreshCntFieldNumber = 8;
    private int refreshCnt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RefreshCnt {
      get { return refreshCnt_; }
      set {
        refreshCnt_ = value;
      }
    }

    /// <summary>Field number for the "teams" field.</summary>
    public const int TeamsFieldNumber = 9;
    /// <summary>
    /// Tag 74 is (9 &lt;&lt; 3) | 2; each team is nested as a length-prefixed
    /// ChampionshipDivisionTeam record.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.ChampionshipDivisionTeam> _repeated_teams_codec
        = pb::FieldCodec.ForMessage(74, global::selrizo.ChampionshipDivisionTeam.Parser);
    private readonly pbc::RepeatedField<global::selrizo.ChampionshipDivisionTeam> teams_ = new pbc::RepeatedField<global::selrizo.ChampionshipDivisionTeam>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.ChampionshipDivisionTeam> Teams {
      get { return teams_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChampionshipDivision);
    }

    /// <summary>
    /// Reference checks come first, then every field in declaration order. Each repeated list is
    /// compared element by element, so two divisions with the same teams in a different order are
    /// unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChampionshipDivision other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CurrentDivisionNumber != other.CurrentDivisionNumber) return false;
      if (CurrentTourNumber != other.CurrentTourNumber) return false;
      if (Finished != other.Finished) return false;
      if (BoughtMatch != other.BoughtMatch) return false;
      if (NextMatchTime != other.NextMatchTime) return false;
      if(!participants_.Equals(other.participants_)) return false;
      if(!schedule_.Equals(other.schedule_)) return false;
      if (RefreshCnt != other.RefreshCnt) return false;
      if(!teams_.Equals(other.teams_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-default scalar, so a default scalar adds nothing, in line
      // with Equals treating default and absent alike. Repeated lists are always mixed in because
      // an empty list has a fixed hash.
      int hash = 1;
      if (CurrentDivisionNumber != 0) hash ^= CurrentDivisionNumber.GetHashCode();
      if (CurrentTourNumber != 0) hash ^= CurrentTourNumber.GetHashCode();
      if (Finished != false) hash ^= Finished.GetHashCode();
      if (BoughtMatch != false) hash ^= BoughtMatch.GetHashCode();
      if (NextMatchTime != 0L) hash ^= NextMatchTime.GetHashCode();
      hash ^= participants_.GetHashCode();
      hash ^= schedule_.GetHashCode();
      if (RefreshCnt != 0) hash ^= RefreshCnt.GetHashCode();
      hash ^= teams_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as diagnostic JSON for logging and debugging, not as the wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order, and each scalar is skipped when default, so
      // an all-default division with empty lists writes zero bytes. Tag 8 is field 1 as a varint:
      // (1 << 3) | 0.
      if (CurrentDivisionNumber != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CurrentDivisionNumber);
      }
      if (CurrentTourNumber != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurrentTourNumber);
      }
      if (Finished != false) {
        output.WriteRawTag(24);
        output.WriteBool(Finished);
      }
      if (BoughtMatch != false) {
        output.WriteRawTag(32);
        output.WriteBool(BoughtMatch);
      }
      if (NextMatchTime != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(NextMatchTime);
      }
      // An empty repeated field writes nothing; otherwise the codec writes one tagged record per
      // element.
      participants_.WriteTo(output, _repeated_participants_codec);
      schedule_.WriteTo(output, _repeated_schedule_codec);
      if (RefreshCnt != 0) {
        // Tag 64 is (8 << 3) | 0, field 8 as a varint; it is written between schedule and teams to
        // keep field-number order.
        output.WriteRawTag(64);
        output.WriteInt32(RefreshCnt);
      }
      teams_.WriteTo(output, _repeated_teams_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must return exactly the number of bytes WriteTo emits, because callers size buffers and
      // length prefixes from it. Each tag here is one byte. For example, CurrentDivisionNumber =
      // 300 encodes as a 2-byte varint, giving 1 + 2 = 3 bytes.
      int size = 0;
      if (CurrentDivisionNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrentDivisionNumber);
      }
      if (CurrentTourNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrentTourNumber);
      }
      if (Finished != false) {
        // A bool is one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (BoughtMatch != false) {
        size += 1 + 1;
      }
      if (NextMatchTime != 0L) {
        // A negative value takes the full 10-byte varint; ComputeInt32Size does the same for
        // negative int32 fields.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextMatchTime);
      }
      size += participants_.CalculateSize(_repeated_participants_codec);
      size += schedule_.CalculateSize(_repeated_schedule_codec);
      if (RefreshCnt != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RefreshCnt);
      }
      size += teams_.CalculateSize(_repeated_teams_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChampionshipDivision other) {
      // A null source merges nothing.
      if (other == null) {
        return;
      }
      // Scalars are copied only when other holds a non-default value, so a merge cannot clear a
      // field back to 0 or false. For example, merging a division with Finished = false into one
      // with Finished = true leaves it true.
      if (other.CurrentDivisionNumber != 0) {
        CurrentDivisionNumber = other.CurrentDivisionNumber;
      }
      if (other.CurrentTourNumber != 0) {
        CurrentTourNumber = other.CurrentTourNumber;
      }
      if (other.Finished != false) {
        Finished = other.Finished;
      }
      if (other.BoughtMatch != false) {
        BoughtMatch = other.BoughtMatch;
      }
      if (other.NextMatchTime != 0L) {
        NextMatchTime = other.NextMatchTime;
      }
      // Repeated lists are appended, not replaced: merging two divisions of 3 participants each
      // leaves 6.
      participants_.Add(other.participants_);
      schedule_.Add(other.schedule_);
      if (other.RefreshCnt != 0) {
        RefreshCnt = other.RefreshCnt;
      }
      teams_.Add(other.teams_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each tag value is the full
      // key of field number and wire type, so each case matches one field in one wire form.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped rather than rejected, including a known field that arrives
            // with another wire type, so input carrying newer fields still parses.
            input.SkipLastField();
            break;
          // If a scalar tag appears more than once, each read overwrites the last, so the final
          // occurrence in the stream wins.
          case 8: {
            CurrentDivisionNumber = input.ReadInt32();
            break;
          }
          case 16: {
            CurrentTourNumber = input.ReadInt32();
            break;
          }
          case 24: {
            Finished = input.ReadBool();
            break;
          }
          case 32: {
            BoughtMatch = input.ReadBool();
            break;
          }
          case 40: {
            NextMatchTime = input.ReadInt64();
            break;
          }
          case 50: {
            // Each occurrence of tag 50 appends one parsed Participant and keeps existing entries,
            // so parsing into a non-empty message extends its lists.
            participants_.AddEntriesFrom(input, _repeated_participants_codec);
            break;
          }
          case 58: {
            schedule_.AddEntriesFrom(input, _repeated_schedule_codec);
            break;
          }
          case 64: {
            RefreshCnt = input.ReadInt32();
            break;
          }
          case 74: {
            teams_.AddEntriesFrom(input, _repeated_teams_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///Championship division team
  /// </summary>
  public sealed class ChampionshipDivisionTeam : pb::IMessage<ChampionshipDivisionTeam> {
    private static readonly pb::MessageParser<ChampionshipDivisionTeam> _parser = new pb::MessageParser<ChampionshipDivisionTeam>(() => new ChampionshipDivisionTeam());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChampionshipDivisionTeam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[47]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChampionshipDivisionTeam() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChampionshipDivisionTeam(ChampionshipDivisionTeam other) : this() {
      // Strings are shared because they are immutable. Strategy and Tshirt are cloned when present
      // and stay null when absent, so null, not an empty message, marks a missing submessage.
      id_ = other.id_;
      name_ = other.name_;
      Strategy = other.strategy_ != null ? other.Strategy.Clone() : null;
      Tshirt = other.tshirt_ != null ? other.Tshirt.Clone() : null;
      formation_ = other.formation_;
      top11_ = other.top11_;
      mainKickers_ = other.mainKickers_.Clone();
      reserveKickers_ = other.reserveKickers_.Clone();
      pro11_ = other.pro11_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChampionshipDivisionTeam Clone() {
      return new ChampionshipDivisionTeam(this);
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

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string, and the setter rejects null through CheckNotNull with an
    /// ArgumentNullException, so the Name.Length checks below never meet null.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "strategy" field.</summary>
    public const int StrategyFieldNumber = 11;
    /// <summary>
    /// Null means the submessage is absent, and it is written, sized and hashed only when set. Its
    /// tag 90 is (11 &lt;&lt; 3) | 2, because field numbers jump from 2 to 11.
    /// </summary>
    private global::selrizo.Strategy strategy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Strategy Strategy {
      get { return strategy_; }
      set {
        strategy_ = value;
      }
    }

    /// <summary>Field number for the "tshirt" field.</summary>
    public const int TshirtFieldNumber = 12;
    private global::selrizo.Tshirt tshirt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Tshirt Tshirt {
      get { return tshirt_; }
      set {
        tshirt_ = value;
      }
    }

    /// <summary>Field number for the "formation" field.</summary>
    public const int FormationFieldNumber = 13;
    private string formation_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Formation {
      get { return formation_; }
      set {
        formation_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "top11" field.</summary>
    public const int Top11FieldNumber = 14;
    private int top11_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Top11 {
      get { return top11_; }
      set {
        top11_ = value;
      }
    }

    /// <summary>Field number for the "main_kickers" field.</summary>
    public const int MainKickersFieldNumber = 15;
    private static readonly pb::FieldCodec<global::selrizo.Kicker> _repeated_mainKickers_codec
        = pb::FieldCodec.ForMessage(122, global::selrizo.Kicker.Parser);
    private readonly pbc::RepeatedField<global::selrizo.Kicker> mainKickers_ = new pbc::RepeatedField<global::selrizo.Kicker>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Kicker> MainKickers {
      get { return mainKickers_; }
    }

    /// <summary>Field number for the "reserve_kickers" field.</summary>
    public const int ReserveKickersFieldNumber = 16;
    /// <summary>
    /// Field 16 gives tag (16 &lt;&lt; 3) | 2 = 130, which does not fit in one 7-bit varint byte,
    /// so this tag takes two bytes on the wire; the codec counts both when sizing.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Kicker> _repeated_reserveKickers_codec
        = pb::FieldCodec.ForMessage(130, global::selrizo.Kicker.Parser);
    private readonly pbc::RepeatedField<global::selrizo.Kicker> reserveKickers_ = new pbc::RepeatedField<global::selrizo.Kicker>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Kicker> ReserveKickers {
      get { return reserveKickers_; }
    }

    /// <summary>Field number for the "pro11" field.</summary>
    public const int Pro11FieldNumber = 17;
    /// <summary>
    /// Field 17 with varint type gives tag (17 &lt;&lt; 3) | 0 = 136, also a two-byte tag.
    /// </summary>
    private int pro11_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pro11 {
      get { return pro11_; }
      set {
        pro11_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChampionshipDivisionTeam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChampionshipDivisionTeam other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Name != other.Name) return false;
      // object.Equals handles the submessages: two null strategies are equal, and a null one
      // against a set one is unequal. Strings compare by value with !=.
      if (!object.Equals(Strategy, other.Strategy)) return false;
      if (!object.Equals(Tshirt, other.Tshirt)) return false;
      if (Formation != other.Formation) return false;
      if (Top11 != other.Top11) return false;
      if(!mainKickers_.Equals(other.mainKickers_)) return false;
      if(!reserveKickers_.Equals(other.reserveKickers_)) return false;
      if (Pro11 != other.Pro11) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Mirrors Equals: an empty string or a null submessage adds nothing to the hash.
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (strategy_ != null) hash ^= Strategy.GetHashCode();
      if (tshirt_ != null) hash ^= Tshirt.GetHashCode();
      if (Formation.Length != 0) hash ^= Formation.GetHashCode();
      if (Top11 != 0) hash ^= Top11.GetHashCode();
      hash ^= mainKickers_.GetHashCode();
      hash ^= reserveKickers_.GetHashCode();
      if (Pro11 != 0) hash ^= Pro11.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (strategy_ != null) {
        // A submessage is written as its tag, then a length prefix and its body; a present but
        // empty submessage still writes its tag and a zero length.
        output.WriteRawTag(90);
        output.WriteMessage(Strategy);
      }
      if (tshirt_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(Tshirt);
      }
      if (Formation.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(Formation);
      }
      if (Top11 != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(Top11);
      }
      mainKickers_.WriteTo(output, _repeated_mainKickers_codec);
      reserveKickers_.WriteTo(output, _repeated_reserveKickers_codec);
      if (Pro11 != 0) {
        // Tag 136 as a varint is the bytes 136 and 1: the low seven bits 0001000 with the
        // continuation bit set, then the remaining 1.
        output.WriteRawTag(136, 1);
        output.WriteInt32(Pro11);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (strategy_ != null) {
        // ComputeMessageSize already includes the body's length prefix, so only the one-byte tag
        // is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Strategy);
      }
      if (tshirt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tshirt);
      }
      if (Formation.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Formation);
      }
      if (Top11 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Top11);
      }
      size += mainKickers_.CalculateSize(_repeated_mainKickers_codec);
      size += reserveKickers_.CalculateSize(_repeated_reserveKickers_codec);
      if (Pro11 != 0) {
        // Two tag bytes for field 17, matching WriteRawTag(136, 1) in WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Pro11);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChampionshipDivisionTeam other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      // Submessages merge recursively instead of being replaced: a missing local one is first
      // created empty, then only the other's non-default fields overwrite it.
      if (other.strategy_ != null) {
        if (strategy_ == null) {
          strategy_ = new global::selrizo.Strategy();
        }
        Strategy.MergeFrom(other.Strategy);
      }
      if (other.tshirt_ != null) {
        if (tshirt_ == null) {
          tshirt_ = new global::selrizo.Tshirt();
        }
        Tshirt.MergeFrom(other.Tshirt);
      }
      if (other.Formation.Length != 0) {
        Formation = other.Formation;
      }
      if (other.Top11 != 0) {
        Top11 = other.Top11;
      }
      mainKickers_.Add(other.mainKickers_);
      reserveKickers_.Add(other.reserveKickers_);
      if (other.Pro11 != 0) {
        Pro11 = other.Pro11;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Same loop as the division parser; tags 130 and 136 arrive here as single decoded uint
      // values even though each took two bytes.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 90: {
            // A repeated occurrence of field 11 merges into the existing Strategy instead of
            // replacing it, the same as MergeFrom(other).
            if (strategy_ == null) {
              strategy_ = new global::selrizo.Strategy();
            }
            input.ReadMessage(strategy_);
            break;
          }
          case 98: {
            if (tshirt_ == null) {
              tshirt_ = new global::selrizo.Tshirt();
            }
            input.ReadMessage(tshirt_);
            break;
          }
          case 106: {
            Formation = input.ReadString();
            break;
          }
          case 112: {
            Top11 = input.ReadInt32();
            break;
          }
          case 122: {
            mainKickers_.AddEntriesFrom(input, _repeated_mainKickers_codec);
            break;
          }
          case 130: {
            reserveKickers_.AddEntriesFrom(input, _repeated_reserveKickers_codec);
            break;
          }
          case 136: {
            Pro11 = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}
