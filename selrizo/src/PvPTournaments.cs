/*
 * Holds a player's PvP tournament status as a protobuf message: three int-to-int maps (won
 * tournaments, daily attempts, event tiers), schedule, tournament and event ids, a nested
 * PvPTournamentState and a next reset time. WriteTo and CalculateSize walk the fields in number
 * order, writing each map as a run of key/value entries and each scalar only when it is non-zero
 * or not None. MergeFrom(CodedInputStream) reads those tags back. MergeFrom(PvPTournaments) merges
 * maps key by key and overwrites scalars only with non-default values. Clone, Equals and
 * GetHashCode cover the same eight fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class PvPTournaments : pb::IMessage<PvPTournaments> {
    private static readonly pb::MessageParser<PvPTournaments> _parser = new pb::MessageParser<PvPTournaments>(() => new PvPTournaments());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PvPTournaments> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up message index 61 in the SelrizoReflection file descriptor, not in PvpReflection,
      // so that list's order decides which descriptor is returned.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[61]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTournaments() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTournaments(PvPTournaments other) : this() {
      // Each map is cloned, so the copy and the source can gain or lose entries independently.
      wonTournaments_ = other.wonTournaments_.Clone();
      scheduleId_ = other.scheduleId_;
      tournamentId_ = other.tournamentId_;
      eventId_ = other.eventId_;
      state_ = other.state_;
      dailyAttempts_ = other.dailyAttempts_.Clone();
      nextResetTime_ = other.nextResetTime_;
      eventTiers_ = other.eventTiers_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTournaments Clone() {
      return new PvPTournaments(this);
    }

    /// <summary>Field number for the "won_tournaments" field.</summary>
    public const int WonTournamentsFieldNumber = 1;
    /// <summary>
    /// Each entry is a small nested record whose key goes out with tag 8 (field 1, varint) and
    /// whose value goes out with tag 16 (field 2, varint); the third argument, 10, is the outer tag
    /// for field 1 with wire type 2.
    /// </summary>
    private static readonly pbc::MapField<int, int>.Codec _map_wonTournaments_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8, 0), pb::FieldCodec.ForInt32(16, 0), 10);
    /// <summary>
    /// Readonly with a getter only, so callers add, change or remove entries in place.
    /// </summary>
    private readonly pbc::MapField<int, int> wonTournaments_ = new pbc::MapField<int, int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> WonTournaments {
      get { return wonTournaments_; }
    }

    /// <summary>Field number for the "schedule_id" field.</summary>
    public const int ScheduleIdFieldNumber = 2;
    private long scheduleId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ScheduleId {
      get { return scheduleId_; }
      set {
        scheduleId_ = value;
      }
    }

    /// <summary>Field number for the "tournament_id" field.</summary>
    public const int TournamentIdFieldNumber = 3;
    private int tournamentId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TournamentId {
      get { return tournamentId_; }
      set {
        tournamentId_ = value;
      }
    }

    /// <summary>Field number for the "event_id" field.</summary>
    public const int EventIdFieldNumber = 4;
    private int eventId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EventId {
      get { return eventId_; }
      set {
        eventId_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 5;
    /// <summary>
    /// None (0) is the default state: it is not written, not hashed and never merged over another
    /// state.
    /// </summary>
    private global::selrizo.PvPTournaments.Types.PvPTournamentState state_ = global::selrizo.PvPTournaments.Types.PvPTournamentState.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PvPTournaments.Types.PvPTournamentState State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "daily_attempts" field.</summary>
    public const int DailyAttemptsFieldNumber = 6;
    /// <summary>
    /// Same entry layout as the won-tournaments map; the outer tag 50 is field 6 with wire type 2.
    /// </summary>
    private static readonly pbc::MapField<int, int>.Codec _map_dailyAttempts_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8, 0), pb::FieldCodec.ForInt32(16, 0), 50);
    private readonly pbc::MapField<int, int> dailyAttempts_ = new pbc::MapField<int, int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> DailyAttempts {
      get { return dailyAttempts_; }
    }

    /// <summary>Field number for the "next_reset_time" field.</summary>
    public const int NextResetTimeFieldNumber = 7;
    private long nextResetTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextResetTime {
      get { return nextResetTime_; }
      set {
        nextResetTime_ = value;
      }
    }

    /// <summary>Field number for the "event_tiers" field.</summary>
    public const int EventTiersFieldNumber = 8;
    /// <summary>
    /// Same entry layout again; the outer tag 66 is field 8 with wire type 2 (8 &lt;&lt; 3 | 2 =
    /// 66).
    /// </summary>
    private static readonly pbc::MapField<int, int>.Codec _map_eventTiers_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8, 0), pb::FieldCodec.ForInt32(16, 0), 66);
    private readonly pbc::MapField<int, int> eventTiers_ = new pbc::MapField<int, int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> EventTiers {
      get { return eventTiers_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PvPTournaments);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PvPTournaments other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // MapField.Equals compares key/value pairs, not map references.
      if (!WonTournaments.Equals(other.WonTournaments)) return false;
      if (ScheduleId != other.ScheduleId) return false;
      if (TournamentId != other.TournamentId) return false;
      if (EventId != other.EventId) return false;
      if (State != other.State) return false;
      if (!DailyAttempts.Equals(other.DailyAttempts)) return false;
      if (NextResetTime != other.NextResetTime) return false;
      if (!EventTiers.Equals(other.EventTiers)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Maps are always XORed in, empty or not, while scalars are skipped when they hold their
      // default values.
      hash ^= WonTournaments.GetHashCode();
      if (ScheduleId != 0L) hash ^= ScheduleId.GetHashCode();
      if (TournamentId != 0) hash ^= TournamentId.GetHashCode();
      if (EventId != 0) hash ^= EventId.GetHashCode();
      if (State != global::selrizo.PvPTournaments.Types.PvPTournamentState.None) hash ^= State.GetHashCode();
      hash ^= DailyAttempts.GetHashCode();
      if (NextResetTime != 0L) hash ^= NextResetTime.GetHashCode();
      hash ^= EventTiers.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order, and each map writes one tagged entry per key.
      wonTournaments_.WriteTo(output, _map_wonTournaments_codec);
      if (ScheduleId != 0L) {
        // Tag 16 is field 2 as a varint; tags 24, 32, 40 and 56 below carry fields 3, 4, 5 and 7
        // the same way.
        output.WriteRawTag(16);
        output.WriteInt64(ScheduleId);
      }
      if (TournamentId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TournamentId);
      }
      if (EventId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(EventId);
      }
      if (State != global::selrizo.PvPTournaments.Types.PvPTournamentState.None) {
        output.WriteRawTag(40);
        output.WriteEnum((int) State);
      }
      dailyAttempts_.WriteTo(output, _map_dailyAttempts_codec);
      if (NextResetTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(NextResetTime);
      }
      eventTiers_.WriteTo(output, _map_eventTiers_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // A map's size covers, for every entry, its outer tag, length prefix and key/value bytes, so
      // an empty map adds nothing.
      size += wonTournaments_.CalculateSize(_map_wonTournaments_codec);
      if (ScheduleId != 0L) {
        // One tag byte plus the varint length of the value; for example, a ScheduleId of 300 needs
        // two varint bytes, so this adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ScheduleId);
      }
      if (TournamentId != 0) {
        // A negative TournamentId is sign-extended to 64 bits on the wire and so takes ten varint
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TournamentId);
      }
      if (EventId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EventId);
      }
      if (State != global::selrizo.PvPTournaments.Types.PvPTournamentState.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      size += dailyAttempts_.CalculateSize(_map_dailyAttempts_codec);
      if (NextResetTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextResetTime);
      }
      size += eventTiers_.CalculateSize(_map_eventTiers_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PvPTournaments other) {
      if (other == null) {
        return;
      }
      // Entries from other are copied in: a key present in both maps ends up with other's value,
      // and keys found only here stay unchanged.
      wonTournaments_.MergeFrom(other.wonTournaments_);
      // A scalar is overwritten only when other holds a non-default value, so a zero ScheduleId in
      // other leaves the current one untouched.
      if (other.ScheduleId != 0L) {
        ScheduleId = other.ScheduleId;
      }
      if (other.TournamentId != 0) {
        TournamentId = other.TournamentId;
      }
      if (other.EventId != 0) {
        EventId = other.EventId;
      }
      if (other.State != global::selrizo.PvPTournaments.Types.PvPTournamentState.None) {
        State = other.State;
      }
      dailyAttempts_.MergeFrom(other.dailyAttempts_);
      if (other.NextResetTime != 0L) {
        NextResetTime = other.NextResetTime;
      }
      eventTiers_.MergeFrom(other.eventTiers_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tag 0 marks the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and discarded.
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 record carries one entry; if a key appears more than once in the stream,
            // the later value replaces the earlier one.
            wonTournaments_.AddEntriesFrom(input, _map_wonTournaments_codec);
            break;
          }
          case 16: {
            ScheduleId = input.ReadInt64();
            break;
          }
          case 24: {
            TournamentId = input.ReadInt32();
            break;
          }
          case 32: {
            EventId = input.ReadInt32();
            break;
          }
          case 40: {
            // The number is cast without a range check, so values beyond Play are kept as plain
            // numbers.
            State = (global::selrizo.PvPTournaments.Types.PvPTournamentState) input.ReadEnum();
            break;
          }
          case 50: {
            dailyAttempts_.AddEntriesFrom(input, _map_dailyAttempts_codec);
            break;
          }
          case 56: {
            NextResetTime = input.ReadInt64();
            break;
          }
          case 66: {
            eventTiers_.AddEntriesFrom(input, _map_eventTiers_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the PvPTournaments message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static partial class Types {
      /// <summary>
      /// None is the zero value that the message treats as unset; OriginalName keeps the proto
      /// spelling for reflection and JSON output.
      /// </summary>
      public enum PvPTournamentState {
        [pbr::OriginalName("NONE")] None = 0,
        [pbr::OriginalName("WAIT")] Wait = 1,
        [pbr::OriginalName("PLAY")] Play = 2,
      }

    }
    #endregion

  }

}

#endregion Designer generated code
