/*
 * Builds the file descriptor for tournament.proto and defines two of its message classes,
 * PvPTournament and TournamentParticipant. TournamentReflection creates the descriptor once, in
 * its static constructor, from embedded serialized bytes plus the descriptors of its imports. Each
 * message's static Descriptor then reads its own entry from that descriptor by index. Each message
 * class writes only non-default fields through CalculateSize and WriteTo, and reads through Parser
 * or MergeFrom(CodedInputStream) by switching on wire tags. Each also offers a deep Clone,
 * field-wise merging and value equality, with the nested TournamentSchedule and Tshirt cloned and
 * merged recursively.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>Holder for reflection information generated from tournament.proto</summary>
  public static class TournamentReflection {

    #region Descriptor
    /// <summary>File descriptor for tournament.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The first read triggers the static constructor, so callers always receive a fully built
      // descriptor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this type initializer once, before the first access to Descriptor.
    /// </summary>
    static TournamentReflection() {
      // The Base64 text decodes to the serialized file descriptor. Its message and enum order must
      // agree with the type-info list below, because the library pairs the two by position.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChB0b3VybmFtZW50LnByb3RvEgVsbHhsbBoLbGx4bGwucHJvdG8aCmVudW0u",
            "cHJvdG8aCnRlYW0ucHJvdG8aCXB2cC5wcm90bxoOcmVzb3VyY2UucHJvdG8a",
            "Hmdvb2dsZS9wcm90b2J1Zi93cmFwcGVycy5wcm90byKcAQoNUHZQVG91cm5h",
            "bWVudBITCgtzY2hlZHVsZV9pZBgBIAEoAxIQCghldmVudF9pZBgCIAEoBRIV",
            "Cg10b3VybmFtZW50X2lkGAMgASgFEgwKBHRpZXIYBCABKAUSKwoIc2NoZWR1",
            "bGUYBSABKAsyGS5sbHhsbC5Ub3VybmFtZW50U2NoZWR1bGUSEgoKc3RhcnRf",
            "dGltZRgGIAEoAyJ2ChVUb3VybmFtZW50UGFydGljaXBhbnQSEgoKcHJvZmls",
            "ZV9pZBgBIAEoAxIUCgxkaXNwbGF5X25hbWUYAiABKAkSHQoGdHNoaXJ0GAMg",
            "ASgLMg0ubGx4bGwuVHNoaXJ0EhQKDHBvd2VyX3BvaW50cxgEIAEoBSLxAQoP",
            "VG91cm5hbWVudE1hdGNoEg0KBXN0YWdlGAEgASgFEiAKBXN0YXRlGAIgASgO",
            "MhEubGx4bGwuTWF0Y2hTdGF0ZRIqCgpmaXJzdF9wcmV2GAMgASgLMhYubGx4",
            "bGwuVG91cm5hbWVudE1hdGNoEisKC3NlY29uZF9wcmV2GAQgASgLMhYubGx4",
            "bGwuVG91cm5hbWVudE1hdGNoEh8KBXRlYW0xGAUgASgLMhAubGx4bGwuVGVh",
            "bVNjb3JlEh8KBXRlYW0yGAYgASgLMhAubGx4bGwuVGVhbVNjb3JlEhIKCnN0",
            "YXJ0X3RpbWUYByABKAMiigIKD1dvcmxkVG91cm5hbWVudBISCgpjb3VudHJ5",
            "X2lkGAEgASgFEisKCHNjaGVkdWxlGAIgASgLMhkubGx4bGwuVG91cm5hbWVu",
            "dFNjaGVkdWxlEhwKFGF2YWlsYWJsZV9zaW5jZV90aW1lGAMgASgDEjYKEW1h",
            "eF9zdGFnZV9yZWFjaGVkGAQgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMy",
            "VmFsdWUSFAoMYWN0dWFsX3N0YWdlGAUgASgFEhoKEm1heF9vcHBvbmVudF90",
            "b3AxMRgGIAEoBRIVCg13b25fY291bnRyaWVzGAcgASgFEhcKD2NvdW50cmll",
            "c19jb3VudBgIIAEoBSJxChJUb3VybmFtZW50U2NoZWR1bGUSMgoMcGFydGlj",
            "aXBhbnRzGAEgAygLMhwubGx4bGwuVG91cm5hbWVudFBhcnRpY2lwYW50EicK",
            "B3BsYXlvZmYYAiABKAsyFi5sbHhsbC5Ub3VybmFtZW50TWF0Y2giiwIKFlRv",
            "dXJuYW1lbnRKb2luUmVzcG9uc2USKAoKdG91cm5hbWVudBgBIAEoCzIULmxs",
            "eGxsLlB2UFRvdXJuYW1lbnQSSAoOZGFpbHlfYXR0ZW1wdHMYAiADKAsyMC5s",
            "bHhsbC5Ub3VybmFtZW50Sm9pblJlc3BvbnNlLkRhaWx5QXR0ZW1wdHNFbnRy",
            "eRIXCg9uZXh0X3Jlc2V0X3RpbWUYAyABKAMSLgoPcmVzb3VyY2VfdXBkYXRl",
            "GAQgASgLMhUubGx4bGwuUmVzb3VyY2VVcGRhdGUaNAoSRGFpbHlBdHRlbXB0",
            "c0VudHJ5EgsKA2tleRgBIAEoBRINCgV2YWx1ZRgCIAEoBToCOAEqOAoKTWF0",
            "Y2hTdGF0ZRIPCgtOT1RfU1RBUlRFRBAAEgsKB1NUQVJURUQQARIMCghGSU5J",
            "U0hFRBACQjEKHnJ1Lm5la2tpLmxseGxsLnNoYXJlZC5wcm90b2J1ZkIHVG91",
            "ckRUT6oCBWxseGxsYgZwcm90bzM="));
      // The dependency array supplies the already-built descriptors of each import, which is why
      // touching this type also initializes those reflection classes. The type info lists one enum
      // and six message types in descriptor order. Each message type carries its property names in
      // field order, which reflection and JSON formatting use to bind fields to properties. The
      // single null in the last entry's nested array means that nested descriptor has no CLR class
      // of its own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::selrizo.SelrizoReflection.Descriptor, global::selrizo.EnumReflection.Descriptor, global::selrizo.TeamReflection.Descriptor, global::selrizo.PvpReflection.Descriptor, global::selrizo.ResourceReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::selrizo.MatchState), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.PvPTournament), global::selrizo.PvPTournament.Parser, new[]{ "ScheduleId", "EventId", "TournamentId", "Tier", "Schedule", "StartTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.TournamentParticipant), global::selrizo.TournamentParticipant.Parser, new[]{ "ProfileId", "DisplayName", "Tshirt", "PowerPoints" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.TournamentMatch), global::selrizo.TournamentMatch.Parser, new[]{ "Stage", "State", "FirstPrev", "SecondPrev", "Team1", "Team2", "StartTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.WorldTournament), global::selrizo.WorldTournament.Parser, new[]{ "CountryId", "Schedule", "AvailableSinceTime", "MaxStageReached", "ActualStage", "MaxOpponentTop11", "WonCountries", "CountriesCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.TournamentSchedule), global::selrizo.TournamentSchedule.Parser, new[]{ "Participants", "Playoff" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.TournamentJoinResponse), global::selrizo.TournamentJoinResponse.Parser, new[]{ "Tournament", "DailyAttempts", "NextResetTime", "ResourceUpdate" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class PvPTournament : pb::IMessage<PvPTournament>
      , pb::IMessage
  {
    /// <summary>
    /// Parse calls build an empty PvPTournament from this factory and then fill it through
    /// MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<PvPTournament> _parser = new pb::MessageParser<PvPTournament>(() => new PvPTournament());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PvPTournament> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 pairs with the first type-info entry above, which is PvPTournament.
      get { return global::selrizo.TournamentReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTournament() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTournament(PvPTournament other) : this() {
      scheduleId_ = other.scheduleId_;
      eventId_ = other.eventId_;
      tournamentId_ = other.tournamentId_;
      tier_ = other.tier_;
      // Schedule is deep-cloned, so the copy's schedule can change without affecting the original;
      // the scalar fields are copied by value.
      Schedule = other.schedule_ != null ? other.Schedule.Clone() : null;
      startTime_ = other.startTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTournament Clone() {
      return new PvPTournament(this);
    }

    /// <summary>Field number for the "schedule_id" field.</summary>
    public const int ScheduleIdFieldNumber = 1;
    private long scheduleId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ScheduleId {
      get { return scheduleId_; }
      set {
        scheduleId_ = value;
      }
    }

    /// <summary>Field number for the "event_id" field.</summary>
    public const int EventIdFieldNumber = 2;
    private int eventId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EventId {
      get { return eventId_; }
      set {
        eventId_ = value;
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

    /// <summary>Field number for the "tier" field.</summary>
    public const int TierFieldNumber = 4;
    private int tier_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Tier {
      get { return tier_; }
      set {
        tier_ = value;
      }
    }

    /// <summary>Field number for the "schedule" field.</summary>
    public const int ScheduleFieldNumber = 5;
    private global::selrizo.TournamentSchedule schedule_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.TournamentSchedule Schedule {
      get { return schedule_; }
      set {
        schedule_ = value;
      }
    }

    /// <summary>Field number for the "start_time" field.</summary>
    public const int StartTimeFieldNumber = 6;
    private long startTime_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PvPTournament);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PvPTournament other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The scalars are compared by value and the nested schedule by its own Equals, so two
      // separately parsed messages with the same content are equal.
      if (ScheduleId != other.ScheduleId) return false;
      if (EventId != other.EventId) return false;
      if (TournamentId != other.TournamentId) return false;
      if (Tier != other.Tier) return false;
      // object.Equals treats two null schedules as equal and a null against a non-null schedule as
      // unequal.
      if (!object.Equals(Schedule, other.Schedule)) return false;
      if (StartTime != other.StartTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Hashing XORs only the non-default fields, starting from 1, so an empty PvPTournament
      // hashes to 1, consistent with Equals.
      int hash = 1;
      if (ScheduleId != 0L) hash ^= ScheduleId.GetHashCode();
      if (EventId != 0) hash ^= EventId.GetHashCode();
      if (TournamentId != 0) hash ^= TournamentId.GetHashCode();
      if (Tier != 0) hash ^= Tier.GetHashCode();
      if (schedule_ != null) hash ^= Schedule.GetHashCode();
      if (StartTime != 0L) hash ^= StartTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ScheduleId != 0L) {
        // Tags 8, 16, 24 and 32 are fields 1 to 4 with wire type 0 (varint); fields with default
        // values are omitted entirely.
        output.WriteRawTag(8);
        output.WriteInt64(ScheduleId);
      }
      if (EventId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(EventId);
      }
      if (TournamentId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TournamentId);
      }
      if (Tier != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Tier);
      }
      if (schedule_ != null) {
        // Tag 42 is (5 << 3) | 2, a length-delimited nested message.
        output.WriteRawTag(42);
        output.WriteMessage(Schedule);
      }
      if (StartTime != 0L) {
        // Tag 48 is (6 << 3) | 0, a varint for field 6.
        output.WriteRawTag(48);
        output.WriteInt64(StartTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every present field costs one tag byte plus its payload. For example, Tier = 5 adds 1 + 1
      // = 2, while EventId = -1 adds 1 + 10 = 11, because a negative int32 is sign-extended to a
      // 10-byte varint.
      int size = 0;
      if (ScheduleId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ScheduleId);
      }
      if (EventId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EventId);
      }
      if (TournamentId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TournamentId);
      }
      if (Tier != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Tier);
      }
      if (schedule_ != null) {
        // ComputeMessageSize counts both the nested message's length prefix and its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Schedule);
      }
      if (StartTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PvPTournament other) {
      if (other == null) {
        return;
      }
      // Zero values in other count as unset and are not copied, so a merge cannot clear a field
      // back to 0.
      if (other.ScheduleId != 0L) {
        ScheduleId = other.ScheduleId;
      }
      if (other.EventId != 0) {
        EventId = other.EventId;
      }
      if (other.TournamentId != 0) {
        TournamentId = other.TournamentId;
      }
      if (other.Tier != 0) {
        Tier = other.Tier;
      }
      if (other.schedule_ != null) {
        // An existing schedule is merged into rather than replaced; a new empty one is created
        // only when none exists yet.
        if (schedule_ == null) {
          Schedule = new global::selrizo.TournamentSchedule();
        }
        Schedule.MergeFrom(other.Schedule);
      }
      if (other.StartTime != 0L) {
        StartTime = other.StartTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop reads tags until ReadTag returns 0 at the end of the input; for scalar fields
      // that repeat, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Fields with unknown tags are skipped and discarded, so they are not written back out
            // by WriteTo.
            input.SkipLastField();
            break;
          case 8: {
            ScheduleId = input.ReadInt64();
            break;
          }
          case 16: {
            EventId = input.ReadInt32();
            break;
          }
          case 24: {
            TournamentId = input.ReadInt32();
            break;
          }
          case 32: {
            Tier = input.ReadInt32();
            break;
          }
          case 42: {
            // Multiple occurrences of field 5 merge into the same TournamentSchedule, following
            // protobuf's rule for repeated embedded messages.
            if (schedule_ == null) {
              Schedule = new global::selrizo.TournamentSchedule();
            }
            input.ReadMessage(Schedule);
            break;
          }
          case 48: {
            StartTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  public sealed class TournamentParticipant : pb::IMessage<TournamentParticipant>
      , pb::IMessage
  {
    /// <summary>
    /// Each parse starts from a new empty TournamentParticipant, which MergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<TournamentParticipant> _parser = new pb::MessageParser<TournamentParticipant>(() => new TournamentParticipant());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TournamentParticipant> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 pairs with the second type-info entry, which is TournamentParticipant.
      get { return global::selrizo.TournamentReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TournamentParticipant() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TournamentParticipant(TournamentParticipant other) : this() {
      profileId_ = other.profileId_;
      // Strings are immutable, so sharing the reference is enough; Tshirt is deep-cloned instead.
      displayName_ = other.displayName_;
      Tshirt = other.tshirt_ != null ? other.Tshirt.Clone() : null;
      powerPoints_ = other.powerPoints_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TournamentParticipant Clone() {
      return new TournamentParticipant(this);
    }

    /// <summary>Field number for the "profile_id" field.</summary>
    public const int ProfileIdFieldNumber = 1;
    private long profileId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ProfileId {
      get { return profileId_; }
      set {
        profileId_ = value;
      }
    }

    /// <summary>Field number for the "display_name" field.</summary>
    public const int DisplayNameFieldNumber = 2;
    /// <summary>
    /// The field starts as "" and the setter rejects null, so the Length checks below never meet a
    /// null.
    /// </summary>
    private string displayName_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DisplayName {
      get { return displayName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the non-null rule for
        // DisplayName.
        displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "tshirt" field.</summary>
    public const int TshirtFieldNumber = 3;
    private global::selrizo.Tshirt tshirt_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Tshirt Tshirt {
      get { return tshirt_; }
      set {
        tshirt_ = value;
      }
    }

    /// <summary>Field number for the "power_points" field.</summary>
    public const int PowerPointsFieldNumber = 4;
    private int powerPoints_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PowerPoints {
      get { return powerPoints_; }
      set {
        powerPoints_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TournamentParticipant);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TournamentParticipant other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ProfileId != other.ProfileId) return false;
      // String inequality compares contents ordinally, not references.
      if (DisplayName != other.DisplayName) return false;
      if (!object.Equals(Tshirt, other.Tshirt)) return false;
      if (PowerPoints != other.PowerPoints) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ProfileId != 0L) hash ^= ProfileId.GetHashCode();
      // An empty display name is treated as unset and left out of the hash, just as WriteTo leaves
      // it out of the output.
      if (DisplayName.Length != 0) hash ^= DisplayName.GetHashCode();
      if (tshirt_ != null) hash ^= Tshirt.GetHashCode();
      if (PowerPoints != 0) hash ^= PowerPoints.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ProfileId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ProfileId);
      }
      if (DisplayName.Length != 0) {
        // Tag 18 is field 2, length-delimited; the string is written as a length prefix followed
        // by its UTF-8 bytes.
        output.WriteRawTag(18);
        output.WriteString(DisplayName);
      }
      if (tshirt_ != null) {
        // Tag 26 is (3 << 3) | 2, the nested Tshirt message.
        output.WriteRawTag(26);
        output.WriteMessage(Tshirt);
      }
      if (PowerPoints != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(PowerPoints);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ProfileId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ProfileId);
      }
      if (DisplayName.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 byte count; for example, "Ann"
        // gives 1 + 3 = 4, and the tag byte makes 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
      }
      if (tshirt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tshirt);
      }
      if (PowerPoints != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PowerPoints);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TournamentParticipant other) {
      if (other == null) {
        return;
      }
      if (other.ProfileId != 0L) {
        ProfileId = other.ProfileId;
      }
      // An empty name in other does not overwrite the current name.
      if (other.DisplayName.Length != 0) {
        DisplayName = other.DisplayName;
      }
      if (other.tshirt_ != null) {
        if (tshirt_ == null) {
          Tshirt = new global::selrizo.Tshirt();
        }
        // The Tshirt is merged field by field into the existing or newly created instance.
        Tshirt.MergeFrom(other.Tshirt);
      }
      if (other.PowerPoints != 0) {
        PowerPoints = other.PowerPoints;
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
            ProfileId = input.ReadInt64();
            break;
          }
          case 18: {
            // ReadString decodes the length-delimited bytes as UTF-8; a later occurrence of the
            // field replaces an earlier one.
            DisplayName = input.ReadString();
            break;
          }
          case 26: {
            // Repeated Tshirt fields merge into one instance instead of the last one replacing it.
            if (tshirt_ == null) {
              Tshirt = new global::selrizo.Tshirt();
            }
            input.ReadMessage(Tshirt);
            break;
          }
          case 32: {
            PowerPoints = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion Messages
}

#endregion Designer generated code
