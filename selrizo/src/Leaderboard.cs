/*
 * Defines three proto3 message types that carry leaderboard data: a row of player scalars and two
 * strings, a board holding a repeated list of rows plus two 64-bit values, and a wrapper holding
 * two optional boards. Each type writes itself with WriteTo, reports its byte length with
 * CalculateSize, and reads with MergeFrom(CodedInputStream) through its static Parser, so all
 * three must agree on the same tag numbers. Fields equal to zero or an empty string are never
 * written, so a reader sees them as defaults. Writing, sizing, merging and comparing recurse from
 * wrapper to board to row.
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
  /// Holds one leaderboard row; every field is a value type or an immutable string, so a copy
  /// shares nothing mutable with its source.
  /// </summary>
  public sealed class LeaderboardPlayerRow : pb::IMessage<LeaderboardPlayerRow> {
    /// <summary>
    /// The parser's factory creates an empty row that ParseFrom then fills by calling MergeFrom on
    /// the input.
    /// </summary>
    private static readonly pb::MessageParser<LeaderboardPlayerRow> _parser = new pb::MessageParser<LeaderboardPlayerRow>(() => new LeaderboardPlayerRow());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LeaderboardPlayerRow> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 70 is this message's position in the SelrizoReflection file descriptor, so it must
      // follow the order in which messages are declared there.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[70]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    /// <summary>
    /// Each field number fixes a wire tag as (number &lt;&lt; 3) | wire type, for example field 1
    /// as varint gives 8 and field 4 as a length-delimited string gives 4 &lt;&lt; 3 | 2 = 34;
    /// these constants must match the case labels in MergeFrom and the raw tags in WriteTo.
    /// </summary>
    public const int PlayerIdFieldNumber = 1;
    private long playerId_;

    public const int PlaceFieldNumber = 2;
    private int place_;

    public const int PrevPlaceFieldNumber = 3;
    private int prevPlace_;

    public const int DisplayNameFieldNumber = 4;
    /// <summary>
    /// Both string fields start as "" rather than null, so the Length checks in GetHashCode,
    /// WriteTo, CalculateSize and MergeFrom can read them without a null test.
    /// </summary>
    private string displayName_ = "";

    public const int EloFieldNumber = 5;
    private int elo_;

    public const int Top11FieldNumber = 6;
    private int top11_;

    public const int Pro11FieldNumber = 7;
    private int pro11_;

    public const int CountryFieldNumber = 8;
    private int country_;

    public const int ManagerLevelFieldNumber = 9;
    private int managerLevel_;

    public const int AllianceIdFieldNumber = 10;
    private long allianceId_;

    public const int AllianceNameFieldNumber = 11;
    private string allianceName_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeaderboardPlayerRow() {
    }

    /// <summary>
    /// Copying the string references is enough because strings are immutable; the result equals the
    /// source field for field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeaderboardPlayerRow(LeaderboardPlayerRow other) : this() {
      playerId_ = other.playerId_;
      place_ = other.place_;
      prevPlace_ = other.prevPlace_;
      displayName_ = other.displayName_;
      elo_ = other.elo_;
      top11_ = other.top11_;
      pro11_ = other.pro11_;
      country_ = other.country_;
      managerLevel_ = other.managerLevel_;
      allianceId_ = other.allianceId_;
      allianceName_ = other.allianceName_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeaderboardPlayerRow Clone() {
      return new LeaderboardPlayerRow(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long PlayerId {
      get { return playerId_; }
      set {
        playerId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Place {
      get { return place_; }
      set {
        place_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PrevPlace {
      get { return prevPlace_; }
      set {
        prevPlace_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DisplayName {
      get { return displayName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the non-null invariant
        // that the Length checks depend on; assign "" to clear the name.
        displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Elo {
      get { return elo_; }
      set {
        elo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Top11 {
      get { return top11_; }
      set {
        top11_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pro11 {
      get { return pro11_; }
      set {
        pro11_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Country {
      get { return country_; }
      set {
        country_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ManagerLevel {
      get { return managerLevel_; }
      set {
        managerLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AllianceName {
      get { return allianceName_; }
      set {
        allianceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LeaderboardPlayerRow);
    }

    /// <summary>
    /// Compares all eleven fields one by one, strings by value, so two rows parsed from the same
    /// bytes are equal even though they are different objects.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LeaderboardPlayerRow other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PlayerId != other.PlayerId) return false;
      if (Place != other.Place) return false;
      if (PrevPlace != other.PrevPlace) return false;
      if (DisplayName != other.DisplayName) return false;
      if (Elo != other.Elo) return false;
      if (Top11 != other.Top11) return false;
      if (Pro11 != other.Pro11) return false;
      if (Country != other.Country) return false;
      if (ManagerLevel != other.ManagerLevel) return false;
      if (AllianceId != other.AllianceId) return false;
      if (AllianceName != other.AllianceName) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-default field; skipping defaults keeps the hash identical
      // for equal rows. Because XOR ignores order, Place 3 with PrevPlace 5 hashes the same as
      // Place 5 with PrevPlace 3.
      int hash = 1;
      if (PlayerId != 0L) hash ^= PlayerId.GetHashCode();
      if (Place != 0) hash ^= Place.GetHashCode();
      if (PrevPlace != 0) hash ^= PrevPlace.GetHashCode();
      if (DisplayName.Length != 0) hash ^= DisplayName.GetHashCode();
      if (Elo != 0) hash ^= Elo.GetHashCode();
      if (Top11 != 0) hash ^= Top11.GetHashCode();
      if (Pro11 != 0) hash ^= Pro11.GetHashCode();
      if (Country != 0) hash ^= Country.GetHashCode();
      if (ManagerLevel != 0) hash ^= ManagerLevel.GetHashCode();
      if (AllianceId != 0L) hash ^= AllianceId.GetHashCode();
      if (AllianceName.Length != 0) hash ^= AllianceName.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending number order and skips every default, so an all-default row
    /// writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerId != 0L) {
        // 8 is field 1 with wire type 0 (varint), which is how int64 values are encoded.
        output.WriteRawTag(8);
        output.WriteInt64(PlayerId);
      }
      if (Place != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Place);
      }
      if (PrevPlace != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PrevPlace);
      }
      if (DisplayName.Length != 0) {
        // 34 is field 4 with wire type 2; WriteString writes the UTF-8 byte length and then the
        // bytes.
        output.WriteRawTag(34);
        output.WriteString(DisplayName);
      }
      if (Elo != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Elo);
      }
      if (Top11 != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Top11);
      }
      if (Pro11 != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Pro11);
      }
      if (Country != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Country);
      }
      if (ManagerLevel != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(ManagerLevel);
      }
      if (AllianceId != 0L) {
        // 80 is field 10 as varint, the second int64 field after PlayerId.
        output.WriteRawTag(80);
        output.WriteInt64(AllianceId);
      }
      if (AllianceName.Length != 0) {
        // 90 is field 11 with wire type 2, the last field written.
        output.WriteRawTag(90);
        output.WriteString(AllianceName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each term is one tag byte, because every field number here is below 16, plus the value's
      // encoded size. For example, Elo 1500 needs a two-byte varint, so it adds 3. A negative
      // int32 takes 10 bytes because it is sign-extended to 64 bits. The conditions must mirror
      // WriteTo exactly, or the length prefix that an enclosing message writes will be wrong.
      int size = 0;
      if (PlayerId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerId);
      }
      if (Place != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Place);
      }
      if (PrevPlace != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PrevPlace);
      }
      if (DisplayName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
      }
      if (Elo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Elo);
      }
      if (Top11 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Top11);
      }
      if (Pro11 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pro11);
      }
      if (Country != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Country);
      }
      if (ManagerLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ManagerLevel);
      }
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (AllianceName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AllianceName);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LeaderboardPlayerRow other) {
      // A null source leaves this row unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values are copied, so a merge can never reset a field to 0 or "", and a
      // value present in both rows is taken from other.
      if (other.PlayerId != 0L) {
        PlayerId = other.PlayerId;
      }
      if (other.Place != 0) {
        Place = other.Place;
      }
      if (other.PrevPlace != 0) {
        PrevPlace = other.PrevPlace;
      }
      if (other.DisplayName.Length != 0) {
        DisplayName = other.DisplayName;
      }
      if (other.Elo != 0) {
        Elo = other.Elo;
      }
      if (other.Top11 != 0) {
        Top11 = other.Top11;
      }
      if (other.Pro11 != 0) {
        Pro11 = other.Pro11;
      }
      if (other.Country != 0) {
        Country = other.Country;
      }
      if (other.ManagerLevel != 0) {
        ManagerLevel = other.ManagerLevel;
      }
      if (other.AllianceId != 0L) {
        AllianceId = other.AllianceId;
      }
      if (other.AllianceName.Length != 0) {
        AllianceName = other.AllianceName;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the end of the current length-limited
      // nested message, which stops the loop; if a field appears twice, the later value overwrites
      // the earlier one.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Skips unknown tags, including a known field number arriving with another wire type,
            // and does not keep them, so they are lost if the row is written again.
            input.SkipLastField();
            break;
          case 8: {
            PlayerId = input.ReadInt64();
            break;
          }
          case 16: {
            Place = input.ReadInt32();
            break;
          }
          case 24: {
            PrevPlace = input.ReadInt32();
            break;
          }
          case 34: {
            // ReadString decodes the length-prefixed UTF-8 bytes and goes through the DisplayName
            // setter, which never receives null here.
            DisplayName = input.ReadString();
            break;
          }
          case 40: {
            Elo = input.ReadInt32();
            break;
          }
          case 48: {
            Top11 = input.ReadInt32();
            break;
          }
          case 56: {
            Pro11 = input.ReadInt32();
            break;
          }
          case 64: {
            Country = input.ReadInt32();
            break;
          }
          case 72: {
            ManagerLevel = input.ReadInt32();
            break;
          }
          case 80: {
            AllianceId = input.ReadInt64();
            break;
          }
          case 90: {
            AllianceName = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Holds one leaderboard page as an ordered list of rows plus two int64 values.
  /// </summary>
  public sealed class PlayerLeaderboard : pb::IMessage<PlayerLeaderboard> {
    private static readonly pb::MessageParser<PlayerLeaderboard> _parser = new pb::MessageParser<PlayerLeaderboard>(() => new PlayerLeaderboard());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PlayerLeaderboard> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[71]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    public const int RowsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2; this codec writes and reads each row as its own tag,
    /// length prefix and message bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.LeaderboardPlayerRow> _repeated_rows_codec
        = pb::FieldCodec.ForMessage(10, global::selrizo.LeaderboardPlayerRow.Parser);
    /// <summary>
    /// Readonly with no setter, so callers add, remove or clear rows in place; the copy constructor
    /// can still replace it because constructors may assign readonly fields.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.LeaderboardPlayerRow> rows_ = new pbc::RepeatedField<global::selrizo.LeaderboardPlayerRow>();

    public const int AllMembersCountFieldNumber = 2;
    private long allMembersCount_;

    public const int TimestampFieldNumber = 3;
    private long timestamp_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerLeaderboard() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerLeaderboard(PlayerLeaderboard other) : this() {
      // RepeatedField.Clone also clones each message element, so the copy's rows are independent
      // of the source's rows.
      rows_ = other.rows_.Clone();
      allMembersCount_ = other.allMembersCount_;
      timestamp_ = other.timestamp_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerLeaderboard Clone() {
      return new PlayerLeaderboard(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.LeaderboardPlayerRow> Rows {
      get { return rows_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AllMembersCount {
      get { return allMembersCount_; }
      set {
        allMembersCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PlayerLeaderboard);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PlayerLeaderboard other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality checks the count and then each row in order, so the same rows in a different
      // order are unequal.
      if(!rows_.Equals(other.rows_)) return false;
      if (AllMembersCount != other.AllMembersCount) return false;
      if (Timestamp != other.Timestamp) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The rows hash is always mixed in, even when the list is empty.
      hash ^= rows_.GetHashCode();
      if (AllMembersCount != 0L) hash ^= AllMembersCount.GetHashCode();
      if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes each row in list order under tag 10; an empty list writes nothing.
      rows_.WriteTo(output, _repeated_rows_codec);
      if (AllMembersCount != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(AllMembersCount);
      }
      if (Timestamp != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Timestamp);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For example, a row of 3 bytes adds 1 tag byte, 1 length byte and 3 content bytes, for 5 in
      // total.
      size += rows_.CalculateSize(_repeated_rows_codec);
      if (AllMembersCount != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllMembersCount);
      }
      if (Timestamp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PlayerLeaderboard other) {
      if (other == null) {
        return;
      }
      // Appends the other board's rows instead of replacing them, so merging the same board twice
      // duplicates its rows.
      rows_.Add(other.rows_);
      // As with the row fields, a zero in other never clears a value already set here.
      if (other.AllMembersCount != 0L) {
        AllMembersCount = other.AllMembersCount;
      }
      if (other.Timestamp != 0L) {
        Timestamp = other.Timestamp;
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
            // Each tag-10 entry appends one parsed row, so the rows keep the order of the stream.
            rows_.AddEntriesFrom(input, _repeated_rows_codec);
            break;
          }
          case 16: {
            AllMembersCount = input.ReadInt64();
            break;
          }
          case 24: {
            Timestamp = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Pairs two optional boards held under fields 1 and 2.
  /// </summary>
  public sealed class PlayerLeaderboards : pb::IMessage<PlayerLeaderboards> {
    private static readonly pb::MessageParser<PlayerLeaderboards> _parser = new pb::MessageParser<PlayerLeaderboards>(() => new PlayerLeaderboards());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PlayerLeaderboards> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[72]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    public const int LocalFieldNumber = 1;
    /// <summary>
    /// Null means absent, so unlike the scalar fields an unset board can be told apart from an
    /// empty one.
    /// </summary>
    private global::selrizo.PlayerLeaderboard local_;

    public const int GlobalFieldNumber = 2;
    private global::selrizo.PlayerLeaderboard global_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerLeaderboards() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerLeaderboards(PlayerLeaderboards other) : this() {
      // Clones each board that is present so the copy shares no rows with the source; an absent
      // board stays null.
      Local = other.local_ != null ? other.Local.Clone() : null;
      Global = other.global_ != null ? other.Global.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerLeaderboards Clone() {
      return new PlayerLeaderboards(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PlayerLeaderboard Local {
      get { return local_; }
      // Stores the given reference, null included, without copying it, so later changes to that
      // board show through this message.
      set {
        local_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PlayerLeaderboard Global {
      get { return global_; }
      set {
        global_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PlayerLeaderboards);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PlayerLeaderboards other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a single null as unequal, and otherwise calls
      // PlayerLeaderboard.Equals.
      if (!object.Equals(Local, other.Local)) return false;
      if (!object.Equals(Global, other.Global)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Absent boards add nothing to the hash.
      if (local_ != null) hash ^= Local.GetHashCode();
      if (global_ != null) hash ^= Global.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (local_ != null) {
        // 10 is field 1 with wire type 2; WriteMessage writes a length prefix before the content,
        // so an empty but non-null board is still written as a tag plus a zero length, and its
        // presence survives a round trip.
        output.WriteRawTag(10);
        output.WriteMessage(Local);
      }
      if (global_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Global);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (local_ != null) {
        // ComputeMessageSize includes the length prefix, so an empty board adds 1 tag byte plus 1
        // length byte, for 2.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Local);
      }
      if (global_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Global);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PlayerLeaderboards other) {
      if (other == null) {
        return;
      }
      if (other.local_ != null) {
        // Creates an empty target only when needed, so other's board is merged into the existing
        // one and its rows are appended rather than replacing the current rows.
        if (local_ == null) {
          local_ = new global::selrizo.PlayerLeaderboard();
        }
        Local.MergeFrom(other.Local);
      }
      if (other.global_ != null) {
        if (global_ == null) {
          global_ = new global::selrizo.PlayerLeaderboard();
        }
        Global.MergeFrom(other.Global);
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
            // The board is created on first sight and then reused.
            if (local_ == null) {
              local_ = new global::selrizo.PlayerLeaderboard();
            }
            // ReadMessage merges into the existing local_, so a repeated field 1, or a parse into
            // a populated instance, accumulates rows.
            input.ReadMessage(local_);
            break;
          }
          case 18: {
            if (global_ == null) {
              global_ = new global::selrizo.PlayerLeaderboard();
            }
            input.ReadMessage(global_);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
