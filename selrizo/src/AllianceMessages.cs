/*
 * Defines three protobuf message types for alliance data: a member record with role and point
 * tallies, a smaller player record with league points, and a paged search query with a title and a
 * flag. Each type offers typed properties, value equality, hashing, size calculation and binary
 * encoding and decoding. Data goes out through CalculateSize and WriteTo, which must agree byte
 * for byte, and comes back in through Parser or MergeFrom(CodedInputStream), which assigns fields
 * as their tags arrive. Every scalar follows proto3 defaults: zero, false or an empty string is
 * neither written nor merged, so it cannot be told apart from an absent field. Each type finds its
 * schema by position in AllianceReflection.Descriptor.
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
  /// Holds one alliance member's identity, ranks and point tallies. Field numbers 1–7 and 10–13 are
  /// used, and 8 and 9 are not assigned here, so the wire tags jump from 56 straight to 80.
  /// </summary>
  public sealed class AllianceMemberInfo : pb::IMessage<AllianceMemberInfo> {
    /// <summary>
    /// These constants fix each field's identity on the wire. Renumbering one breaks compatibility
    /// with any peer that still reads the old number.
    /// </summary>
    public const int PlayerIdFieldNumber = 1;
    private long playerId_;

    public const int DisplayNameFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string rather than null. This lets the Length checks in WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom run without a null test. The DisplayName setter
    /// keeps the value non-null.
    /// </summary>
    private string displayName_ = "";

    public const int CountryIdFieldNumber = 3;
    private int countryId_;

    public const int ManagerLevelFieldNumber = 4;
    private int managerLevel_;

    public const int VipLvlFieldNumber = 5;
    private int vipLvl_;

    public const int LevelFieldNumber = 6;
    private int level_;

    public const int RoleFieldNumber = 7;
    /// <summary>
    /// Zero is the enum's default. A role of zero is treated as unset and is never serialized.
    /// </summary>
    private selrizo.AllianceRole role_ = 0;

    public const int PointsFieldNumber = 10;
    private int points_;

    public const int TodayPointsFieldNumber = 11;
    private int todayPoints_;

    public const int YesterdayPointsFieldNumber = 12;
    private int yesterdayPoints_;

    public const int PrevSeasonPointsFieldNumber = 13;
    private int prevSeasonPoints_;

    /// <summary>
    /// For each parse, the parser builds a fresh instance through this factory and then fills it
    /// from the stream through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<AllianceMemberInfo> _parser = new pb::MessageParser<AllianceMemberInfo>(() => new AllianceMemberInfo());
    public static pb::MessageParser<AllianceMemberInfo> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Picks entry 7 of the reflection descriptor's message list. That position must correspond
      // to this type, because ToString's JSON output and any reflection take field names and types
      // from it.
      get { return AllianceReflection.Descriptor.MessageTypes[7]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public AllianceMemberInfo() {
    }

    /// <summary>
    /// Used by Clone. Every field is a value type or an immutable string, so the copy shares no
    /// mutable state with its source.
    /// </summary>
    public AllianceMemberInfo(AllianceMemberInfo other) : this() {
      playerId_ = other.playerId_;
      displayName_ = other.displayName_;
      countryId_ = other.countryId_;
      managerLevel_ = other.managerLevel_;
      vipLvl_ = other.vipLvl_;
      level_ = other.level_;
      role_ = other.role_;
      points_ = other.points_;
      todayPoints_ = other.todayPoints_;
      yesterdayPoints_ = other.yesterdayPoints_;
      prevSeasonPoints_ = other.prevSeasonPoints_;
    }

    public AllianceMemberInfo Clone() {
      return new AllianceMemberInfo(this);
    }

    public long PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    public string DisplayName {
      get { return displayName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. This keeps the empty-not-null rule
        // that the serialization methods depend on.
        displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public int CountryId {
      get { return countryId_; }
      set {
        countryId_ = value;
      }
    }

    public int ManagerLevel {
      get { return managerLevel_; }
      set {
        managerLevel_ = value;
      }
    }

    public int VipLvl {
      get { return vipLvl_; }
      set {
        vipLvl_ = value;
      }
    }

    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>
    /// Any int can end up here, including numbers with no named AllianceRole member, because
    /// parsing casts the raw value straight to the enum.
    /// </summary>
    public selrizo.AllianceRole Role {
      get { return role_; }
      set {
        role_ = value;
      }
    }

    public int Points {
      get { return points_; }
      set {
        points_ = value;
      }
    }

    public int TodayPoints {
      get { return todayPoints_; }
      set {
        todayPoints_ = value;
      }
    }

    public int YesterdayPoints {
      get { return yesterdayPoints_; }
      set {
        yesterdayPoints_ = value;
      }
    }

    public int PrevSeasonPoints {
      get { return prevSeasonPoints_; }
      set {
        prevSeasonPoints_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as AllianceMemberInfo);
    }

    /// <summary>
    /// Compares all eleven fields in declaration order and returns false at the first mismatch.
    /// DisplayName is compared with C# string inequality, which is ordinal and case-sensitive.
    /// </summary>
    public bool Equals(AllianceMemberInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PlayerId != other.PlayerId) return false;
      if (DisplayName != other.DisplayName) return false;
      if (CountryId != other.CountryId) return false;
      if (ManagerLevel != other.ManagerLevel) return false;
      if (VipLvl != other.VipLvl) return false;
      if (Level != other.Level) return false;
      if (Role != other.Role) return false;
      if (Points != other.Points) return false;
      if (TodayPoints != other.TodayPoints) return false;
      if (YesterdayPoints != other.YesterdayPoints) return false;
      if (PrevSeasonPoints != other.PrevSeasonPoints) return false;
      return true;
    }

    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each non-default field. Equal messages skip the same
      // default fields, so they produce equal hashes. A message with every field at its default
      // hashes to 1.
      int hash = 1;
      if (PlayerId != 0L) hash ^= PlayerId.GetHashCode();
      if (DisplayName.Length != 0) hash ^= DisplayName.GetHashCode();
      if (CountryId != 0) hash ^= CountryId.GetHashCode();
      if (ManagerLevel != 0) hash ^= ManagerLevel.GetHashCode();
      if (VipLvl != 0) hash ^= VipLvl.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (Role != 0) hash ^= Role.GetHashCode();
      if (Points != 0) hash ^= Points.GetHashCode();
      if (TodayPoints != 0) hash ^= TodayPoints.GetHashCode();
      if (YesterdayPoints != 0) hash ^= YesterdayPoints.GetHashCode();
      if (PrevSeasonPoints != 0) hash ^= PrevSeasonPoints.GetHashCode();
      return hash;
    }

    public override string ToString() {
      // ToDiagnosticString renders the message as JSON, taking field names from Descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the fields in ascending field-number order. Each field is a one-byte tag, (field
    /// number &lt;&lt; 3) | wire type, followed by its value. For example, PlayerId is field 1 as a
    /// varint, giving 1&lt;&lt;3|0 = 8, and DisplayName is field 2 length-delimited, giving
    /// 2&lt;&lt;3|2 = 18.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerId);
      }
      if (DisplayName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(DisplayName);
      }
      if (CountryId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CountryId);
      }
      if (ManagerLevel != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ManagerLevel);
      }
      if (VipLvl != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(VipLvl);
      }
      if (Level != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Level);
      }
      if (Role != 0) {
        output.WriteRawTag(56);
        // The enum is written as its underlying int, so unnamed numeric roles round-trip
        // unchanged.
        output.WriteEnum((int) Role);
      }
      if (Points != 0) {
        // Field 10 as a varint gives 10<<3 = 80; fields 11, 12 and 13 follow as tags 88, 96 and
        // 104.
        output.WriteRawTag(80);
        output.WriteInt32(Points);
      }
      if (TodayPoints != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(TodayPoints);
      }
      if (YesterdayPoints != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(YesterdayPoints);
      }
      if (PrevSeasonPoints != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(PrevSeasonPoints);
      }
    }

    /// <summary>
    /// Must mirror WriteTo exactly, with the same fields under the same conditions, so a buffer
    /// sized from this result holds exactly what WriteTo emits. Each present field costs one tag
    /// byte, which suffices because every field number here is at most 15, plus its encoded value.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PlayerId != 0L) {
        // A varint takes one byte for 0–127 and grows by one byte per further 7 bits, up to 10
        // bytes. For example, PlayerId 300 costs 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerId);
      }
      if (DisplayName.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix. A
        // DisplayName of "abc" costs 1 (tag) + 1 (length) + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
      }
      if (CountryId != 0) {
        // A negative int32 is sign-extended to 64 bits, so CountryId -1 costs 1 + 10 = 11 bytes.
        // The same holds for every int field in this document.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
      }
      if (ManagerLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ManagerLevel);
      }
      if (VipLvl != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipLvl);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Role != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Role);
      }
      if (Points != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Points);
      }
      if (TodayPoints != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TodayPoints);
      }
      if (YesterdayPoints != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(YesterdayPoints);
      }
      if (PrevSeasonPoints != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PrevSeasonPoints);
      }
      return size;
    }

    /// <summary>
    /// Overwrites only the fields that are non-default in other and leaves the rest; a null other
    /// changes nothing. Because zero and empty mean unset, a merge can never reset a field back to
    /// 0 or "".
    /// </summary>
    public void MergeFrom(AllianceMemberInfo other) {
      if (other == null) {
        return;
      }
      if (other.PlayerId != 0L) {
        PlayerId = other.PlayerId;
      }
      if (other.DisplayName.Length != 0) {
        DisplayName = other.DisplayName;
      }
      if (other.CountryId != 0) {
        CountryId = other.CountryId;
      }
      if (other.ManagerLevel != 0) {
        ManagerLevel = other.ManagerLevel;
      }
      if (other.VipLvl != 0) {
        VipLvl = other.VipLvl;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.Role != 0) {
        Role = other.Role;
      }
      if (other.Points != 0) {
        Points = other.Points;
      }
      if (other.TodayPoints != 0) {
        TodayPoints = other.TodayPoints;
      }
      if (other.YesterdayPoints != 0) {
        YesterdayPoints = other.YesterdayPoints;
      }
      if (other.PrevSeasonPoints != 0) {
        PrevSeasonPoints = other.PrevSeasonPoints;
      }
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0 at the end of input, assigning each recognised
    /// field. A repeated tag overwrites the earlier value, so the last occurrence wins.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped with SkipLastField and their data is dropped rather
            // than kept for re-serialization. This includes a known field number arriving with a
            // different wire type, such as tag 9 for field 1.
            input.SkipLastField();
            break;
          case 8: {
            PlayerId = input.ReadInt64();
            break;
          }
          case 18: {
            DisplayName = input.ReadString();
            break;
          }
          case 24: {
            CountryId = input.ReadInt32();
            break;
          }
          case 32: {
            ManagerLevel = input.ReadInt32();
            break;
          }
          case 40: {
            VipLvl = input.ReadInt32();
            break;
          }
          case 48: {
            Level = input.ReadInt32();
            break;
          }
          case 56: {
            // ReadEnum yields the raw int, and the cast keeps values outside AllianceRole's named
            // members as they are.
            Role = (selrizo.AllianceRole) input.ReadEnum();
            break;
          }
          case 80: {
            Points = input.ReadInt32();
            break;
          }
          case 88: {
            TodayPoints = input.ReadInt32();
            break;
          }
          case 96: {
            YesterdayPoints = input.ReadInt32();
            break;
          }
          case 104: {
            PrevSeasonPoints = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A player record with contiguous field numbers 1–7. Level is field 5 and VipLevel is field 6,
  /// the reverse of AllianceMemberInfo. Bytes from one type parsed as the other would therefore
  /// swap those two values, and tag 56 would land on Role or PvpLeaguePoints respectively.
  /// </summary>
  public sealed class AllianceAnticipantInfo : pb::IMessage<AllianceAnticipantInfo> {
    public const int PlayerIdFieldNumber = 1;
    /// <summary>
    /// Int64 field; a present value is written under tag 8, like the other type's PlayerId.
    /// </summary>
    private long playerId_;

    public const int DisplayNameFieldNumber = 2;
    /// <summary>
    /// Kept non-null from construction onward, for the same Length checks as in AllianceMemberInfo.
    /// </summary>
    private string displayName_ = "";

    public const int CountryIdFieldNumber = 3;
    private int countryId_;

    public const int ManagerLevelFieldNumber = 4;
    private int managerLevel_;

    public const int LevelFieldNumber = 5;
    private int level_;

    public const int VipLevelFieldNumber = 6;
    private int vipLevel_;

    public const int PvpLeaguePointsFieldNumber = 7;
    private int pvpLeaguePoints_;

    /// <summary>
    /// Each ParseFrom call creates a new instance through this factory before reading into it.
    /// </summary>
    private static readonly pb::MessageParser<AllianceAnticipantInfo> _parser = new pb::MessageParser<AllianceAnticipantInfo>(() => new AllianceAnticipantInfo());
    public static pb::MessageParser<AllianceAnticipantInfo> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Resolves entry 8 of the reflection descriptor's message list, which ToString's JSON output
      // relies on for field names.
      get { return AllianceReflection.Descriptor.MessageTypes[8]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public AllianceAnticipantInfo() {
    }

    /// <summary>
    /// Copies all seven fields; the string is immutable, so sharing its reference is harmless.
    /// </summary>
    public AllianceAnticipantInfo(AllianceAnticipantInfo other) : this() {
      playerId_ = other.playerId_;
      displayName_ = other.displayName_;
      countryId_ = other.countryId_;
      managerLevel_ = other.managerLevel_;
      level_ = other.level_;
      vipLevel_ = other.vipLevel_;
      pvpLeaguePoints_ = other.pvpLeaguePoints_;
    }

    public AllianceAnticipantInfo Clone() {
      return new AllianceAnticipantInfo(this);
    }

    public long PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    public string DisplayName {
      get { return displayName_; }
      set {
        // Rejects null with ArgumentNullException, so DisplayName.Length is always readable.
        displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public int CountryId {
      get { return countryId_; }
      set {
        countryId_ = value;
      }
    }

    public int ManagerLevel {
      get { return managerLevel_; }
      set {
        managerLevel_ = value;
      }
    }

    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    public int VipLevel {
      get { return vipLevel_; }
      set {
        vipLevel_ = value;
      }
    }

    /// <summary>
    /// No range is enforced. A negative value encodes as a 10-byte varint, and zero is never sent.
    /// </summary>
    public int PvpLeaguePoints {
      get { return pvpLeaguePoints_; }
      set {
        pvpLeaguePoints_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as AllianceAnticipantInfo);
    }

    /// <summary>
    /// Checks the seven fields in declaration order and stops at the first difference; a null
    /// argument is never equal.
    /// </summary>
    public bool Equals(AllianceAnticipantInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PlayerId != other.PlayerId) return false;
      if (DisplayName != other.DisplayName) return false;
      if (CountryId != other.CountryId) return false;
      if (ManagerLevel != other.ManagerLevel) return false;
      if (Level != other.Level) return false;
      if (VipLevel != other.VipLevel) return false;
      if (PvpLeaguePoints != other.PvpLeaguePoints) return false;
      return true;
    }

    /// <summary>
    /// Seeds with 1 and XORs in the hashes of non-default fields only, matching the fields that
    /// Equals compares.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (PlayerId != 0L) hash ^= PlayerId.GetHashCode();
      if (DisplayName.Length != 0) hash ^= DisplayName.GetHashCode();
      if (CountryId != 0) hash ^= CountryId.GetHashCode();
      if (ManagerLevel != 0) hash ^= ManagerLevel.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (VipLevel != 0) hash ^= VipLevel.GetHashCode();
      if (PvpLeaguePoints != 0) hash ^= PvpLeaguePoints.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// All seven tags fit in one byte. PvpLeaguePoints is field 7 as a varint, giving 7&lt;&lt;3|0
    /// = 56.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PlayerId);
      }
      if (DisplayName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(DisplayName);
      }
      if (CountryId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CountryId);
      }
      if (ManagerLevel != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ManagerLevel);
      }
      if (Level != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Level);
      }
      if (VipLevel != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(VipLevel);
      }
      if (PvpLeaguePoints != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(PvpLeaguePoints);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field for field. For example, PlayerId 5 and Level 40 only give (1+1)+(1+1)
    /// = 4 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PlayerId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerId);
      }
      if (DisplayName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
      }
      if (CountryId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
      }
      if (ManagerLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ManagerLevel);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (VipLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipLevel);
      }
      if (PvpLeaguePoints != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PvpLeaguePoints);
      }
      return size;
    }

    /// <summary>
    /// Copies only non-default fields from other, so zero league points or an empty name in other
    /// leaves the current value in place.
    /// </summary>
    public void MergeFrom(AllianceAnticipantInfo other) {
      if (other == null) {
        return;
      }
      if (other.PlayerId != 0L) {
        PlayerId = other.PlayerId;
      }
      if (other.DisplayName.Length != 0) {
        DisplayName = other.DisplayName;
      }
      if (other.CountryId != 0) {
        CountryId = other.CountryId;
      }
      if (other.ManagerLevel != 0) {
        ManagerLevel = other.ManagerLevel;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.VipLevel != 0) {
        VipLevel = other.VipLevel;
      }
      if (other.PvpLeaguePoints != 0) {
        PvpLeaguePoints = other.PvpLeaguePoints;
      }
    }

    /// <summary>
    /// Consumes tags until ReadTag returns 0. Cases cover tags 8–56; anything else falls to the
    /// default case.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipped data is discarded, so unknown fields are lost if this message is written
            // again.
            input.SkipLastField();
            break;
          case 8: {
            PlayerId = input.ReadInt64();
            break;
          }
          case 18: {
            DisplayName = input.ReadString();
            break;
          }
          case 24: {
            CountryId = input.ReadInt32();
            break;
          }
          case 32: {
            ManagerLevel = input.ReadInt32();
            break;
          }
          case 40: {
            Level = input.ReadInt32();
            break;
          }
          case 48: {
            VipLevel = input.ReadInt32();
            break;
          }
          case 56: {
            PvpLeaguePoints = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A search query with a title, paging values and a flag. Page and ItemsPerPage are not
  /// range-checked here, so zero, negative or very large values pass unchanged, and zero is
  /// indistinguishable from unset once encoded.
  /// </summary>
  public sealed class SearchAlliancesRequest : pb::IMessage<SearchAlliancesRequest> {
    public const int TitleFieldNumber = 1;
    /// <summary>
    /// Empty by default so that Title.Length can be read without a null check.
    /// </summary>
    private string title_ = "";

    public const int PageFieldNumber = 2;
    private int page_;

    public const int ItemsPerPageFieldNumber = 3;
    private int itemsPerPage_;

    public const int UseLanguageFieldNumber = 4;
    /// <summary>
    /// False is the default and is never encoded; only true reaches the wire.
    /// </summary>
    private bool useLanguage_;

    private static readonly pb::MessageParser<SearchAlliancesRequest> _parser = new pb::MessageParser<SearchAlliancesRequest>(() => new SearchAlliancesRequest());
    /// <summary>
    /// Each parse builds a new request through the factory and fills it with
    /// MergeFrom(CodedInputStream).
    /// </summary>
    public static pb::MessageParser<SearchAlliancesRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Resolves entry 9 of the reflection descriptor's message list for this type.
      get { return AllianceReflection.Descriptor.MessageTypes[9]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SearchAlliancesRequest() {
    }

    /// <summary>
    /// Copies all four fields; the title string is immutable, so the clone is independent.
    /// </summary>
    public SearchAlliancesRequest(SearchAlliancesRequest other) : this() {
      title_ = other.title_;
      page_ = other.page_;
      itemsPerPage_ = other.itemsPerPage_;
      useLanguage_ = other.useLanguage_;
    }

    public SearchAlliancesRequest Clone() {
      return new SearchAlliancesRequest(this);
    }

    public string Title {
      get { return title_; }
      set {
        // A null title throws here, which keeps Title safe for the Length checks below.
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public int Page {
      get { return page_; }
      set {
        page_ = value;
      }
    }

    public int ItemsPerPage {
      get { return itemsPerPage_; }
      set {
        itemsPerPage_ = value;
      }
    }

    public bool UseLanguage {
      get { return useLanguage_; }
      set {
        useLanguage_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as SearchAlliancesRequest);
    }

    /// <summary>
    /// Compares Title with ordinal string equality, then the paging values and the flag, returning
    /// false at the first mismatch.
    /// </summary>
    public bool Equals(SearchAlliancesRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Title != other.Title) return false;
      if (Page != other.Page) return false;
      if (ItemsPerPage != other.ItemsPerPage) return false;
      if (UseLanguage != other.UseLanguage) return false;
      return true;
    }

    /// <summary>
    /// A default request hashes to 1. A false UseLanguage is left out, in line with how it is
    /// encoded.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Title.Length != 0) hash ^= Title.GetHashCode();
      if (Page != 0) hash ^= Page.GetHashCode();
      if (ItemsPerPage != 0) hash ^= ItemsPerPage.GetHashCode();
      if (UseLanguage != false) hash ^= UseLanguage.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Title is field 1 length-delimited, giving 1&lt;&lt;3|2 = 10. Page, ItemsPerPage and
    /// UseLanguage are varint fields 2, 3 and 4, giving 16, 24 and 32.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Title.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Title);
      }
      if (Page != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Page);
      }
      if (ItemsPerPage != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ItemsPerPage);
      }
      if (UseLanguage != false) {
        output.WriteRawTag(32);
        // A bool is encoded as a one-byte varint.
        output.WriteBool(UseLanguage);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Title.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (Page != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Page);
      }
      if (ItemsPerPage != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemsPerPage);
      }
      if (UseLanguage != false) {
        // One tag byte plus one value byte. For example, Title "abc", Page 2 and UseLanguage true
        // give (1+1+3)+(1+1)+(1+1) = 9 bytes.
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Applies only non-default values from other, so a false UseLanguage in other cannot turn an
    /// existing true back to false.
    /// </summary>
    public void MergeFrom(SearchAlliancesRequest other) {
      if (other == null) {
        return;
      }
      if (other.Title.Length != 0) {
        Title = other.Title;
      }
      if (other.Page != 0) {
        Page = other.Page;
      }
      if (other.ItemsPerPage != 0) {
        ItemsPerPage = other.ItemsPerPage;
      }
      if (other.UseLanguage != false) {
        UseLanguage = other.UseLanguage;
      }
    }

    /// <summary>
    /// Assigns fields by tag until ReadTag returns 0. A later occurrence of the same tag replaces
    /// the earlier value.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown or mismatched-wire-type tags are skipped and their bytes are not retained.
            input.SkipLastField();
            break;
          case 10: {
            Title = input.ReadString();
            break;
          }
          case 16: {
            Page = input.ReadInt32();
            break;
          }
          case 24: {
            ItemsPerPage = input.ReadInt32();
            break;
          }
          case 32: {
            UseLanguage = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
