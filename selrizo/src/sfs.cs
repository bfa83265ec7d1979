/*
 * Defines four protocol-buffer message classes (ProfileAlliance, Subscription, ProfilePvPLeague,
 * Quests) that hold plain values and convert to and from the protobuf binary wire format through
 * Google.Protobuf. Each class follows the same cycle: a static Parser builds an empty instance and
 * fills it with MergeFrom(CodedInputStream), WriteTo emits fields in ascending field-number order,
 * and CalculateSize predicts the exact byte count of that output. Fields at their default value
 * (0, false, empty list) are not written or counted, and MergeFrom(other) does not copy them.
 * Quests also holds two repeated fields, which a merge appends to instead of replacing.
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
  /// Holds three scalar fields: an int64 id, an AllianceRole enum and a bool. Instances are
  /// mutable, and the setters store any value as given with no range check.
  /// </summary>
  public sealed class ProfileAlliance : pb::IMessage<ProfileAlliance> {
    /// <summary>
    /// One parser is shared by all callers, and its factory lambda makes a fresh empty instance
    /// that parsing then fills through MergeFrom(CodedInputStream), so parsed messages never share
    /// state.
    /// </summary>
    private static readonly pb::MessageParser<ProfileAlliance> _parser = new pb::MessageParser<ProfileAlliance>(() => new ProfileAlliance());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ProfileAlliance> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by its position in the file descriptor's message list. The index
      // must stay in step with the order of messages in the schema, or reflection and JSON
      // formatting would describe the wrong type.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileAlliance() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileAlliance(ProfileAlliance other) : this() {
      // All three fields are value types, so plain assignment gives a fully independent copy.
      allianceId_ = other.allianceId_;
      role_ = other.role_;
      waitForApproval_ = other.waitForApproval_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileAlliance Clone() {
      // Returns a new instance through the copy constructor, so later changes to either object do
      // not affect the other.
      return new ProfileAlliance(this);
    }

    /// <summary>Field number for the "allianceId" field.</summary>
    public const int AllianceIdFieldNumber = 1;
    private long allianceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    /// <summary>Field number for the "role" field.</summary>
    public const int RoleFieldNumber = 2;
    /// <summary>
    /// Starts at 0, the enum's default numeric value, which WriteTo, CalculateSize and MergeFrom
    /// all treat as unset and skip.
    /// </summary>
    private global::selrizo.AllianceRole role_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.AllianceRole Role {
      get { return role_; }
      set {
        role_ = value;
      }
    }

    /// <summary>Field number for the "waitForApproval" field.</summary>
    public const int WaitForApprovalFieldNumber = 3;
    private bool waitForApproval_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool WaitForApproval {
      get { return waitForApproval_; }
      set {
        waitForApproval_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-ProfileAlliance argument becomes null through 'as' and so compares unequal.
      return Equals(other as ProfileAlliance);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ProfileAlliance other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field and returns at the first difference. Two fresh instances are equal
      // because all their defaults match.
      if (AllianceId != other.AllianceId) return false;
      if (Role != other.Role) return false;
      if (WaitForApproval != other.WaitForApproval) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that differs from its default, so default
      // fields add nothing and equal messages get equal hashes. For example, AllianceId 5 with the
      // other fields at default gives 1 ^ 5 = 4, because a long that fits in 32 bits hashes to its
      // own value.
      int hash = 1;
      if (AllianceId != 0L) hash ^= AllianceId.GetHashCode();
      if (Role != 0) hash ^= Role.GetHashCode();
      if (WaitForApproval != false) hash ^= WaitForApproval.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Returns JSON text of the message for logs and debugging, not the binary form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with wire type 0 (varint), following the protobuf rule tag = field number
      // * 8 + wire type. A zero id writes nothing, so a reader sees it as the default.
      if (AllianceId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
      if (Role != 0) {
        // Tag 16 is field 2 as a varint. The enum goes out as its underlying int, so a negative
        // value takes ten bytes.
        output.WriteRawTag(16);
        output.WriteEnum((int) Role);
      }
      if (WaitForApproval != false) {
        // Tag 24 is field 3 as a varint. Only true is ever written, as the single byte 1.
        output.WriteRawTag(24);
        output.WriteBool(WaitForApproval);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly. Each present field costs one tag byte (field numbers up to 15
      // fit in one byte) plus the varint length of its value. For example, AllianceId 300 needs
      // two varint bytes, giving 3, and adding WaitForApproval true adds 1 + 1 for a total of 5.
      // When this message is nested, its length prefix comes from this number, so any change to
      // WriteTo needs a matching change here.
      int size = 0;
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (Role != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Role);
      }
      if (WaitForApproval != false) {
        // A bool always encodes as one byte, so its cost is fixed at the tag byte plus one.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ProfileAlliance other) {
      // Merging from null leaves this instance unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite. A source with AllianceId 0 cannot reset a set id to 0,
      // so clearing a field needs a direct assignment.
      if (other.AllianceId != 0L) {
        AllianceId = other.AllianceId;
      }
      if (other.Role != 0) {
        Role = other.Role;
      }
      if (other.WaitForApproval != false) {
        WaitForApproval = other.WaitForApproval;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current nested message, which ends the
      // loop. If the stream carries the same field more than once, the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped, including known field numbers sent with an unexpected
            // wire type. Their data is not kept, so it is absent if this message is written back
            // out.
            input.SkipLastField();
            break;
          case 8: {
            AllianceId = input.ReadInt64();
            break;
          }
          case 16: {
            // The read int is cast straight to AllianceRole without a check, so numbers outside
            // the declared members are kept as undefined enum values.
            role_ = (global::selrizo.AllianceRole) input.ReadEnum();
            break;
          }
          case 24: {
            WaitForApproval = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds an int32 Id and an int64 EndDate. It has the same copy, equality and encoding behaviour
  /// as ProfileAlliance, field for field.
  /// </summary>
  public sealed class Subscription : pb::IMessage<Subscription> {
    private static readonly pb::MessageParser<Subscription> _parser = new pb::MessageParser<Subscription>(() => new Subscription());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Subscription> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Subscription() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Subscription(Subscription other) : this() {
      // Both fields are values, so the copy is independent of the source.
      id_ = other.id_;
      endDate_ = other.endDate_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Subscription Clone() {
      return new Subscription(this);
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

    /// <summary>Field number for the "endDate" field.</summary>
    public const int EndDateFieldNumber = 2;
    private long endDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndDate {
      get { return endDate_; }
      set {
        endDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Subscription);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Subscription other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (EndDate != other.EndDate) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Uses the same XOR scheme; with both fields at default the hash is 1.
      if (Id != 0) hash ^= Id.GetHashCode();
      if (EndDate != 0L) hash ^= EndDate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 as a varint. A negative Id is sign-extended and takes ten bytes on the
      // wire, which CalculateSize accounts for.
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (EndDate != 0L) {
        // Tag 16 is field 2 as a varint; a zero EndDate is omitted entirely.
        output.WriteRawTag(16);
        output.WriteInt64(EndDate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // For example, Id 1 and EndDate 0 give 1 + 1 = 2 bytes, because the zero EndDate is not
      // written.
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (EndDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndDate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Subscription other) {
      if (other == null) {
        return;
      }
      // Zero values in the source count as unset and are never copied over.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.EndDate != 0L) {
        EndDate = other.EndDate;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not kept.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            EndDate = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds seven numeric scalar fields numbered 1 through 7, two of them int64 and five int32. The
  /// setters apply no range checks.
  /// </summary>
  public sealed class ProfilePvPLeague : pb::IMessage<ProfilePvPLeague> {
    private static readonly pb::MessageParser<ProfilePvPLeague> _parser = new pb::MessageParser<ProfilePvPLeague>(() => new ProfilePvPLeague());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ProfilePvPLeague> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfilePvPLeague() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfilePvPLeague(ProfilePvPLeague other) : this() {
      // All seven fields are value types, so assignment gives a fully independent copy.
      seasonId_ = other.seasonId_;
      leagueLevel_ = other.leagueLevel_;
      points_ = other.points_;
      mulctEnd_ = other.mulctEnd_;
      elo_ = other.elo_;
      maxElo_ = other.maxElo_;
      winCount_ = other.winCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfilePvPLeague Clone() {
      return new ProfilePvPLeague(this);
    }

    /// <summary>Field number for the "seasonId" field.</summary>
    public const int SeasonIdFieldNumber = 1;
    private long seasonId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SeasonId {
      get { return seasonId_; }
      set {
        seasonId_ = value;
      }
    }

    /// <summary>Field number for the "leagueLevel" field.</summary>
    public const int LeagueLevelFieldNumber = 2;
    private int leagueLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeagueLevel {
      get { return leagueLevel_; }
      set {
        leagueLevel_ = value;
      }
    }

    /// <summary>Field number for the "points" field.</summary>
    public const int PointsFieldNumber = 3;
    private int points_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Points {
      get { return points_; }
      set {
        points_ = value;
      }
    }

    /// <summary>Field number for the "mulctEnd" field.</summary>
    public const int MulctEndFieldNumber = 4;
    private long mulctEnd_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MulctEnd {
      get { return mulctEnd_; }
      set {
        mulctEnd_ = value;
      }
    }

    /// <summary>Field number for the "elo" field.</summary>
    public const int EloFieldNumber = 5;
    private int elo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Elo {
      get { return elo_; }
      set {
        elo_ = value;
      }
    }

    /// <summary>Field number for the "maxElo" field.</summary>
    public const int MaxEloFieldNumber = 6;
    private int maxElo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxElo {
      get { return maxElo_; }
      set {
        maxElo_ = value;
      }
    }

    /// <summary>Field number for the "winCount" field.</summary>
    public const int WinCountFieldNumber = 7;
    private int winCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WinCount {
      get { return winCount_; }
      set {
        winCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ProfilePvPLeague);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ProfilePvPLeague other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Any single differing field makes the messages unequal; the order of checks only affects
      // how soon it returns.
      if (SeasonId != other.SeasonId) return false;
      if (LeagueLevel != other.LeagueLevel) return false;
      if (Points != other.Points) return false;
      if (MulctEnd != other.MulctEnd) return false;
      if (Elo != other.Elo) return false;
      if (MaxElo != other.MaxElo) return false;
      if (WinCount != other.WinCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs the hashes of non-default fields into a seed of 1. For example, Elo 1500 and WinCount
      // 1500 hash to the same int and cancel out, giving 1, the same hash as an all-default
      // instance, while Equals still tells the two apart.
      int hash = 1;
      if (SeasonId != 0L) hash ^= SeasonId.GetHashCode();
      if (LeagueLevel != 0) hash ^= LeagueLevel.GetHashCode();
      if (Points != 0) hash ^= Points.GetHashCode();
      if (MulctEnd != 0L) hash ^= MulctEnd.GetHashCode();
      if (Elo != 0) hash ^= Elo.GetHashCode();
      if (MaxElo != 0) hash ^= MaxElo.GetHashCode();
      if (WinCount != 0) hash ^= WinCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order with tags 8, 16, 24, 32, 40, 48 and 56.
      // Each tag is the field number times 8, with varint wire type 0.
      if (SeasonId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(SeasonId);
      }
      if (LeagueLevel != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(LeagueLevel);
      }
      if (Points != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Points);
      }
      if (MulctEnd != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(MulctEnd);
      }
      if (Elo != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Elo);
      }
      if (MaxElo != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(MaxElo);
      }
      if (WinCount != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(WinCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each non-default field adds one tag byte plus its varint length. For example, SeasonId 1,
      // LeagueLevel 3 and Elo 1500 give (1+1) + (1+1) + (1+2) = 7 bytes, since 1500 needs two
      // varint bytes.
      int size = 0;
      if (SeasonId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SeasonId);
      }
      if (LeagueLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeagueLevel);
      }
      if (Points != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Points);
      }
      if (MulctEnd != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MulctEnd);
      }
      if (Elo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Elo);
      }
      if (MaxElo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxElo);
      }
      if (WinCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ProfilePvPLeague other) {
      if (other == null) {
        return;
      }
      // Only non-zero values are copied, so a partial update message can change some fields and
      // leave the rest as they were.
      if (other.SeasonId != 0L) {
        SeasonId = other.SeasonId;
      }
      if (other.LeagueLevel != 0) {
        LeagueLevel = other.LeagueLevel;
      }
      if (other.Points != 0) {
        Points = other.Points;
      }
      if (other.MulctEnd != 0L) {
        MulctEnd = other.MulctEnd;
      }
      if (other.Elo != 0) {
        Elo = other.Elo;
      }
      if (other.MaxElo != 0) {
        MaxElo = other.MaxElo;
      }
      if (other.WinCount != 0) {
        WinCount = other.WinCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Each case key is the full tag for one field. A field that appears more than once in the
        // stream ends up with its last value.
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            SeasonId = input.ReadInt64();
            break;
          }
          case 16: {
            LeagueLevel = input.ReadInt32();
            break;
          }
          case 24: {
            Points = input.ReadInt32();
            break;
          }
          case 32: {
            MulctEnd = input.ReadInt64();
            break;
          }
          case 40: {
            Elo = input.ReadInt32();
            break;
          }
          case 48: {
            MaxElo = input.ReadInt32();
            break;
          }
          case 56: {
            WinCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds eight scalar fields and two repeated ones: Quests_, a list of Quest messages (field 7),
  /// and ClosedQuests, a list of ints (field 10). The lists are readonly references created once
  /// per instance, so callers can change their contents but cannot replace the list itself.
  /// </summary>
  public sealed class Quests : pb::IMessage<Quests> {
    private static readonly pb::MessageParser<Quests> _parser = new pb::MessageParser<Quests>(() => new Quests());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Quests> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quests() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quests(Quests other) : this() {
      paid_ = other.paid_;
      totalPaid_ = other.totalPaid_;
      dailyCurrent_ = other.dailyCurrent_;
      dailyTotal_ = other.dailyTotal_;
      dailyWithdraw_ = other.dailyWithdraw_;
      dailyUpdateTime_ = other.dailyUpdateTime_;
      // Both lists are cloned instead of shared, so adding to or removing from the copy's list
      // leaves the original's list unchanged.
      quests_ = other.quests_.Clone();
      achievementsReached_ = other.achievementsReached_;
      nextShopPackRewardIndex_ = other.nextShopPackRewardIndex_;
      closedQuests_ = other.closedQuests_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quests Clone() {
      // Returns a copy made by the copy constructor, with its own lists.
      return new Quests(this);
    }

    /// <summary>Field number for the "paid" field.</summary>
    public const int PaidFieldNumber = 1;
    private int paid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Paid {
      get { return paid_; }
      set {
        paid_ = value;
      }
    }

    /// <summary>Field number for the "totalPaid" field.</summary>
    public const int TotalPaidFieldNumber = 2;
    private int totalPaid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TotalPaid {
      get { return totalPaid_; }
      set {
        totalPaid_ = value;
      }
    }

    /// <summary>Field number for the "dailyCurrent" field.</summary>
    public const int DailyCurrentFieldNumber = 3;
    private int dailyCurrent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DailyCurrent {
      get { return dailyCurrent_; }
      set {
        dailyCurrent_ = value;
      }
    }

    /// <summary>Field number for the "dailyTotal" field.</summary>
    public const int DailyTotalFieldNumber = 4;
    private int dailyTotal_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DailyTotal {
      get { return dailyTotal_; }
      set {
        dailyTotal_ = value;
      }
    }

    /// <summary>Field number for the "dailyWithdraw" field.</summary>
    public const int DailyWithdrawFieldNumber = 5;
    private bool dailyWithdraw_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool DailyWithdraw {
      get { return dailyWithdraw_; }
      set {
        dailyWithdraw_ = value;
      }
    }

    /// <summary>Field number for the "dailyUpdateTime" field.</summary>
    public const int DailyUpdateTimeFieldNumber = 6;
    private long dailyUpdateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long DailyUpdateTime {
      get { return dailyUpdateTime_; }
      set {
        dailyUpdateTime_ = value;
      }
    }

    /// <summary>Field number for the "quests" field.</summary>
    public const int Quests_FieldNumber = 7;
    /// <summary>
    /// This codec serves field 7 with tag 58 (7 * 8 + 2). Each Quest is written as its own
    /// length-delimited record and read back with Quest.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Quest> _repeated_quests_codec
        = pb::FieldCodec.ForMessage(58, global::selrizo.Quest.Parser);
    /// <summary>
    /// Created with the instance and never reassigned, so the list is never null; an empty list
    /// writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.Quest> quests_ = new pbc::RepeatedField<global::selrizo.Quest>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Quest> Quests_ {
      get { return quests_; }
    }

    /// <summary>Field number for the "achievementsReached" field.</summary>
    public const int AchievementsReachedFieldNumber = 8;
    private int achievementsReached_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AchievementsReached {
      get { return achievementsReached_; }
      set {
        achievementsReached_ = value;
      }
    }

    /// <summary>Field number for the "nextShopPackRewardIndex" field.</summary>
    public const int NextShopPackRewardIndexFieldNumber = 9;
    private int nextShopPackRewardIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NextShopPackRewardIndex {
      get { return nextShopPackRewardIndex_; }
      set {
        nextShopPackRewardIndex_ = value;
      }
    }

    /// <summary>Field number for the "closedQuests" field.</summary>
    public const int ClosedQuestsFieldNumber = 10;
    /// <summary>
    /// This codec serves field 10 with tag 82 (10 * 8 + 2), the length-delimited wire type, so the
    /// integers are written packed into one block.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_closedQuests_codec
        = pb::FieldCodec.ForInt32(82);
    private readonly pbc::RepeatedField<int> closedQuests_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> ClosedQuests {
      get { return closedQuests_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Quests);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Quests other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Paid != other.Paid) return false;
      if (TotalPaid != other.TotalPaid) return false;
      if (DailyCurrent != other.DailyCurrent) return false;
      if (DailyTotal != other.DailyTotal) return false;
      if (DailyWithdraw != other.DailyWithdraw) return false;
      if (DailyUpdateTime != other.DailyUpdateTime) return false;
      // Lists compare element by element in order, so the same quests in a different order make
      // the messages unequal.
      if(!quests_.Equals(other.quests_)) return false;
      if (AchievementsReached != other.AchievementsReached) return false;
      if (NextShopPackRewardIndex != other.NextShopPackRewardIndex) return false;
      if(!closedQuests_.Equals(other.closedQuests_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Paid != 0) hash ^= Paid.GetHashCode();
      if (TotalPaid != 0) hash ^= TotalPaid.GetHashCode();
      if (DailyCurrent != 0) hash ^= DailyCurrent.GetHashCode();
      if (DailyTotal != 0) hash ^= DailyTotal.GetHashCode();
      if (DailyWithdraw != false) hash ^= DailyWithdraw.GetHashCode();
      if (DailyUpdateTime != 0L) hash ^= DailyUpdateTime.GetHashCode();
      // The list hashes are mixed in without a default check; they follow the list contents, so
      // equal lists give equal hashes.
      hash ^= quests_.GetHashCode();
      if (AchievementsReached != 0) hash ^= AchievementsReached.GetHashCode();
      if (NextShopPackRewardIndex != 0) hash ^= NextShopPackRewardIndex.GetHashCode();
      hash ^= closedQuests_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Paid != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Paid);
      }
      if (TotalPaid != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TotalPaid);
      }
      if (DailyCurrent != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(DailyCurrent);
      }
      if (DailyTotal != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(DailyTotal);
      }
      if (DailyWithdraw != false) {
        output.WriteRawTag(40);
        output.WriteBool(DailyWithdraw);
      }
      if (DailyUpdateTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(DailyUpdateTime);
      }
      // The repeated Quest field is written between fields 6 and 8 to keep ascending field-number
      // order, and each element gets its own tag and length prefix.
      quests_.WriteTo(output, _repeated_quests_codec);
      if (AchievementsReached != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(AchievementsReached);
      }
      if (NextShopPackRewardIndex != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(NextShopPackRewardIndex);
      }
      // Written last as one packed block: tag 82, the total byte length, then each int as a
      // varint. An empty list writes nothing, not even the tag.
      closedQuests_.WriteTo(output, _repeated_closedQuests_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Scalars cost their tag byte plus varint length, and each list's codec counts its own tags,
      // length prefixes and element sizes. For example, Paid 2, DailyWithdraw true and
      // ClosedQuests [1, 2] give (1+1) + (1+1) + (1+1+2) = 8 bytes. The last group is the tag, the
      // length byte and two one-byte values.
      int size = 0;
      if (Paid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Paid);
      }
      if (TotalPaid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalPaid);
      }
      if (DailyCurrent != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DailyCurrent);
      }
      if (DailyTotal != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DailyTotal);
      }
      if (DailyWithdraw != false) {
        size += 1 + 1;
      }
      if (DailyUpdateTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DailyUpdateTime);
      }
      size += quests_.CalculateSize(_repeated_quests_codec);
      if (AchievementsReached != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AchievementsReached);
      }
      if (NextShopPackRewardIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NextShopPackRewardIndex);
      }
      size += closedQuests_.CalculateSize(_repeated_closedQuests_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Quests other) {
      if (other == null) {
        return;
      }
      if (other.Paid != 0) {
        Paid = other.Paid;
      }
      if (other.TotalPaid != 0) {
        TotalPaid = other.TotalPaid;
      }
      if (other.DailyCurrent != 0) {
        DailyCurrent = other.DailyCurrent;
      }
      if (other.DailyTotal != 0) {
        DailyTotal = other.DailyTotal;
      }
      if (other.DailyWithdraw != false) {
        DailyWithdraw = other.DailyWithdraw;
      }
      if (other.DailyUpdateTime != 0L) {
        DailyUpdateTime = other.DailyUpdateTime;
      }
      // Lists are appended to, not replaced. Merging a source with two quests into an instance
      // holding three leaves five, and duplicates are not removed.
      quests_.Add(other.quests_);
      if (other.AchievementsReached != 0) {
        AchievementsReached = other.AchievementsReached;
      }
      if (other.NextShopPackRewardIndex != 0) {
        NextShopPackRewardIndex = other.NextShopPackRewardIndex;
      }
      // The integer list also appends, so the same number can appear twice after a merge.
      closedQuests_.Add(other.closedQuests_);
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
            Paid = input.ReadInt32();
            break;
          }
          case 16: {
            TotalPaid = input.ReadInt32();
            break;
          }
          case 24: {
            DailyCurrent = input.ReadInt32();
            break;
          }
          case 32: {
            DailyTotal = input.ReadInt32();
            break;
          }
          case 40: {
            DailyWithdraw = input.ReadBool();
            break;
          }
          case 48: {
            DailyUpdateTime = input.ReadInt64();
            break;
          }
          case 58: {
            // Each tag-58 record is parsed into a new Quest and added to the end of the list, so
            // repeated records in the stream accumulate.
            quests_.AddEntriesFrom(input, _repeated_quests_codec);
            break;
          }
          case 64: {
            AchievementsReached = input.ReadInt32();
            break;
          }
          case 72: {
            NextShopPackRewardIndex = input.ReadInt32();
            break;
          }
          // Tag 82 reads a packed block, and tag 80 (10 * 8 + 0) reads one unpacked varint.
          // Accepting both lets the list parse whichever form the sender used, appending values in
          // stream order.
          case 82:
          case 80: {
            closedQuests_.AddEntriesFrom(input, _repeated_closedQuests_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
