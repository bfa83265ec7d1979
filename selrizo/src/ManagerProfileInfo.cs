/*
 * Holds one manager's profile as a protocol buffer message and converts it to and from the binary
 * wire format. It has 25 fields: scalars, two strings, two nested messages, an int-to-int map and
 * a list of Kicker messages. Writing takes two steps: CalculateSize reports the byte count and
 * WriteTo emits the bytes, and both must check fields in the same way and order. Reading starts
 * from the static Parser, which builds an empty instance and fills it through
 * MergeFrom(CodedInputStream). Fields left at zero, empty or null are treated as absent: they are
 * not written, hashed or merged.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace selrizo
{
    /// <summary>
    /// Message type that the library's generic serialization, parsing and cloning code works with
    /// through IMessage&lt;ManagerProfileInfo&gt;.
    /// </summary>
    public sealed class ManagerProfileInfo : pb::IMessage<ManagerProfileInfo> {
      /// <summary>
      /// Each *FieldNumber constant is the field's number on the wire; shifted left by three and
      /// combined with the wire type, it gives the tag bytes used in WriteTo and MergeFrom.
      /// </summary>
      public const int ProfileIdFieldNumber = 1;
      private long profileId_;
      public const int DisplayNameFieldNumber = 2;
      public const int TshirtFieldNumber = 3;
      /// <summary>
      /// Null means the nested message is absent, so it is skipped when writing, hashing and
      /// merging.
      /// </summary>
      private Tshirt tshirt_;
      public const int CountryIdFieldNumber = 4;
      private int countryId_;
      public const int ManagerLevelFieldNumber = 5;
      private int managerLevel_;
      public const int VipLevelFieldNumber = 6;
      private int vipLevel_;
      public const int Top11FieldNumber = 7;
      private int top11_;
      public const int AllianceFieldNumber = 8;
      private AllianceInfo alliance_;
      /// <summary>
      /// The storage for fields 9 and 10 is declared further down as wonTournaments_ and kickers_.
      /// </summary>
      public const int WonTournamentsFieldNumber = 9;
      public const int KickersFieldNumber = 10;
      public const int PvpLeagueLevelFieldNumber = 11;
      private int pvpLeagueLevel_;
      public const int PvpLeaguePointsFieldNumber = 12;
      private int pvpLeaguePoints_;
      public const int EloFieldNumber = 13;
      private int elo_;
      public const int MaxEloFieldNumber = 14;
      private int maxElo_;
      public const int WorldTourWinCountFieldNumber = 15;
      private int worldTourWinCount_;
      /// <summary>
      /// From field 16 on, the tag needs two varint bytes, so sizes add 2 instead of 1 for the tag.
      /// </summary>
      public const int ChampionhipDivisionNumberFieldNumber = 16;
      private int championhipDivisionNumber_;
      public const int ChampionhipPlayerPositionFieldNumber = 17;
      private int championhipPlayerPosition_;
      public const int Pro11FieldNumber = 18;
      private int pro11_;
      public const int RankLevelFieldNumber = 19;
      private int rankLevel_;
      public const int PvpLeagueWinCountFieldNumber = 20;
      private int pvpLeagueWinCount_;
      public const int CreateDateFieldNumber = 21;
      private long createDate_;
      public const int OnlineFieldNumber = 22;
      private bool online_;
      public const int LastOnlineDateFieldNumber = 23;
      private long lastOnlineDate_;
      /// <summary>
      /// The storage for this field is favouriteFormation_, declared near the end of the class.
      /// </summary>
      public const int FavouriteFormationFieldNumber = 24;
      public const int FavouriteTacticFieldNumber = 25;
      private int favouriteTactic_;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long ProfileId {
        get { return profileId_; }
        set {
          profileId_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Tshirt Tshirt {
        get { return tshirt_; }
        set {
          tshirt_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CountryId {
        get { return countryId_; }
        set {
          countryId_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int ManagerLevel {
        get { return managerLevel_; }
        set {
          managerLevel_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int VipLevel {
        get { return vipLevel_; }
        set {
          vipLevel_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Top11 {
        get { return top11_; }
        set {
          top11_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public AllianceInfo Alliance {
        get { return alliance_; }
        set {
          alliance_ = value;
        }
      }
      /// <summary>
      /// Has only a getter because the map instance is readonly; callers change its entries, not
      /// the reference.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::MapField<int, int> WonTournaments {
        get { return wonTournaments_; }
      }
      /// <summary>
      /// Has only a getter; elements are added or removed on the returned list itself.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<Kicker> Kickers {
        get { return kickers_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int PvpLeagueLevel {
        get { return pvpLeagueLevel_; }
        set {
          pvpLeagueLevel_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int PvpLeaguePoints {
        get { return pvpLeaguePoints_; }
        set {
          pvpLeaguePoints_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Elo {
        get { return elo_; }
        set {
          elo_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int MaxElo {
        get { return maxElo_; }
        set {
          maxElo_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int WorldTourWinCount {
        get { return worldTourWinCount_; }
        set {
          worldTourWinCount_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int ChampionhipDivisionNumber {
        get { return championhipDivisionNumber_; }
        set {
          championhipDivisionNumber_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int ChampionhipPlayerPosition {
        get { return championhipPlayerPosition_; }
        set {
          championhipPlayerPosition_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Pro11 {
        get { return pro11_; }
        set {
          pro11_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int RankLevel {
        get { return rankLevel_; }
        set {
          rankLevel_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int PvpLeagueWinCount {
        get { return pvpLeagueWinCount_; }
        set {
          pvpLeagueWinCount_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long CreateDate {
        get { return createDate_; }
        set {
          createDate_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Online {
        get { return online_; }
        set {
          online_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long LastOnlineDate {
        get { return lastOnlineDate_; }
        set {
          lastOnlineDate_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int FavouriteTactic {
        get { return favouriteTactic_; }
        set {
          favouriteTactic_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as ManagerProfileInfo);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(ManagerProfileInfo other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        // Shortcut for the same instance; the result would be true anyway.
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (ProfileId != other.ProfileId) return false;
        if (DisplayName != other.DisplayName) return false;
        // object.Equals handles null on either side, so an absent Tshirt equals only another
        // absent one.
        if (!object.Equals(Tshirt, other.Tshirt)) return false;
        if (CountryId != other.CountryId) return false;
        if (ManagerLevel != other.ManagerLevel) return false;
        if (VipLevel != other.VipLevel) return false;
        if (Top11 != other.Top11) return false;
        if (!object.Equals(Alliance, other.Alliance)) return false;
        // The map and the list compare their contents, not their references.
        if (!WonTournaments.Equals(other.WonTournaments)) return false;
        if(!kickers_.Equals(other.kickers_)) return false;
        if (PvpLeagueLevel != other.PvpLeagueLevel) return false;
        if (PvpLeaguePoints != other.PvpLeaguePoints) return false;
        if (Elo != other.Elo) return false;
        if (MaxElo != other.MaxElo) return false;
        if (WorldTourWinCount != other.WorldTourWinCount) return false;
        if (ChampionhipDivisionNumber != other.ChampionhipDivisionNumber) return false;
        if (ChampionhipPlayerPosition != other.ChampionhipPlayerPosition) return false;
        if (Pro11 != other.Pro11) return false;
        if (RankLevel != other.RankLevel) return false;
        if (PvpLeagueWinCount != other.PvpLeagueWinCount) return false;
        if (CreateDate != other.CreateDate) return false;
        if (Online != other.Online) return false;
        if (LastOnlineDate != other.LastOnlineDate) return false;
        if (FavouriteFormation != other.FavouriteFormation) return false;
        if (FavouriteTactic != other.FavouriteTactic) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        // XORs the hashes of fields that are not at their default. Default fields add nothing, so
        // two instances that are equal under Equals also get the same hash.
        int hash = 1;
        if (ProfileId != 0L) hash ^= ProfileId.GetHashCode();
        if (DisplayName.Length != 0) hash ^= DisplayName.GetHashCode();
        if (tshirt_ != null) hash ^= Tshirt.GetHashCode();
        if (CountryId != 0) hash ^= CountryId.GetHashCode();
        if (ManagerLevel != 0) hash ^= ManagerLevel.GetHashCode();
        if (VipLevel != 0) hash ^= VipLevel.GetHashCode();
        if (Top11 != 0) hash ^= Top11.GetHashCode();
        if (alliance_ != null) hash ^= Alliance.GetHashCode();
        // The map and list hashes are always mixed in; for an empty collection this is still a
        // fixed value shared by equal instances.
        hash ^= WonTournaments.GetHashCode();
        hash ^= kickers_.GetHashCode();
        if (PvpLeagueLevel != 0) hash ^= PvpLeagueLevel.GetHashCode();
        if (PvpLeaguePoints != 0) hash ^= PvpLeaguePoints.GetHashCode();
        if (Elo != 0) hash ^= Elo.GetHashCode();
        if (MaxElo != 0) hash ^= MaxElo.GetHashCode();
        if (WorldTourWinCount != 0) hash ^= WorldTourWinCount.GetHashCode();
        if (ChampionhipDivisionNumber != 0) hash ^= ChampionhipDivisionNumber.GetHashCode();
        if (ChampionhipPlayerPosition != 0) hash ^= ChampionhipPlayerPosition.GetHashCode();
        if (Pro11 != 0) hash ^= Pro11.GetHashCode();
        if (RankLevel != 0) hash ^= RankLevel.GetHashCode();
        if (PvpLeagueWinCount != 0) hash ^= PvpLeagueWinCount.GetHashCode();
        if (CreateDate != 0L) hash ^= CreateDate.GetHashCode();
        if (Online != false) hash ^= Online.GetHashCode();
        if (LastOnlineDate != 0L) hash ^= LastOnlineDate.GetHashCode();
        if (FavouriteFormation.Length != 0) hash ^= FavouriteFormation.GetHashCode();
        if (FavouriteTactic != 0) hash ^= FavouriteTactic.GetHashCode();
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override string ToString() {
        // Gives JSON text for debugging, not the binary format.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void WriteTo(pb::CodedOutputStream output) {
        if (ProfileId != 0L) {
          // Tag 8 = (1 << 3) | 0: field 1 with varint wire type.
          output.WriteRawTag(8);
          output.WriteInt64(ProfileId);
        }
        if (DisplayName.Length != 0) {
          // Tag 18 = (2 << 3) | 2: field 2, length-delimited, so the string is written with its
          // length first.
          output.WriteRawTag(18);
          output.WriteString(DisplayName);
        }
        if (tshirt_ != null) {
          // WriteMessage writes the nested message's length and then its bytes.
          output.WriteRawTag(26);
          output.WriteMessage(Tshirt);
        }
        if (CountryId != 0) {
          output.WriteRawTag(32);
          output.WriteInt32(CountryId);
        }
        if (ManagerLevel != 0) {
          output.WriteRawTag(40);
          output.WriteInt32(ManagerLevel);
        }
        if (VipLevel != 0) {
          output.WriteRawTag(48);
          output.WriteInt32(VipLevel);
        }
        if (Top11 != 0) {
          output.WriteRawTag(56);
          output.WriteInt32(Top11);
        }
        if (alliance_ != null) {
          output.WriteRawTag(66);
          output.WriteMessage(Alliance);
        }
        // Each entry is written as its own length-delimited record with tag 74; an empty map
        // writes nothing.
        wonTournaments_.WriteTo(output, _map_wonTournaments_codec);
        // Each Kicker is written as a separate record with tag 82, in list order.
        kickers_.WriteTo(output, _repeated_kickers_codec);
        if (PvpLeagueLevel != 0) {
          output.WriteRawTag(88);
          output.WriteInt32(PvpLeagueLevel);
        }
        if (PvpLeaguePoints != 0) {
          output.WriteRawTag(96);
          output.WriteInt32(PvpLeaguePoints);
        }
        if (Elo != 0) {
          output.WriteRawTag(104);
          output.WriteInt32(Elo);
        }
        if (MaxElo != 0) {
          output.WriteRawTag(112);
          output.WriteInt32(MaxElo);
        }
        if (WorldTourWinCount != 0) {
          output.WriteRawTag(120);
          output.WriteInt32(WorldTourWinCount);
        }
        if (ChampionhipDivisionNumber != 0) {
          // Field 16 gives tag 128, which takes two varint bytes: 0x80 then 0x01.
          output.WriteRawTag(128, 1);
          output.WriteInt32(ChampionhipDivisionNumber);
        }
        if (ChampionhipPlayerPosition != 0) {
          output.WriteRawTag(136, 1);
          output.WriteInt32(ChampionhipPlayerPosition);
        }
        if (Pro11 != 0) {
          output.WriteRawTag(144, 1);
          output.WriteInt32(Pro11);
        }
        if (RankLevel != 0) {
          output.WriteRawTag(152, 1);
          output.WriteInt32(RankLevel);
        }
        if (PvpLeagueWinCount != 0) {
          output.WriteRawTag(160, 1);
          output.WriteInt32(PvpLeagueWinCount);
        }
        if (CreateDate != 0L) {
          output.WriteRawTag(168, 1);
          output.WriteInt64(CreateDate);
        }
        // Written only when true, because false is the default.
        if (Online != false) {
          output.WriteRawTag(176, 1);
          output.WriteBool(Online);
        }
        if (LastOnlineDate != 0L) {
          output.WriteRawTag(184, 1);
          output.WriteInt64(LastOnlineDate);
        }
        if (FavouriteFormation.Length != 0) {
          // Field 24 with wire type 2 gives tag 194, written as varint bytes 194 and 1.
          output.WriteRawTag(194, 1);
          output.WriteString(FavouriteFormation);
        }
        if (FavouriteTactic != 0) {
          output.WriteRawTag(200, 1);
          output.WriteInt32(FavouriteTactic);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        int size = 0;
        if (ProfileId != 0L) {
          // Int64 values are varints, so small numbers take fewer bytes and negative ones take
          // ten.
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(ProfileId);
        }
        if (DisplayName.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
        }
        if (tshirt_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tshirt);
        }
        if (CountryId != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
        }
        if (ManagerLevel != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ManagerLevel);
        }
        if (VipLevel != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipLevel);
        }
        if (Top11 != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Top11);
        }
        if (alliance_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Alliance);
        }
        size += wonTournaments_.CalculateSize(_map_wonTournaments_codec);
        size += kickers_.CalculateSize(_repeated_kickers_codec);
        if (PvpLeagueLevel != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(PvpLeagueLevel);
        }
        if (PvpLeaguePoints != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(PvpLeaguePoints);
        }
        if (Elo != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Elo);
        }
        if (MaxElo != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxElo);
        }
        if (WorldTourWinCount != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(WorldTourWinCount);
        }
        if (ChampionhipDivisionNumber != 0) {
          // 2 covers the two-byte tag of field 16 and above.
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(ChampionhipDivisionNumber);
        }
        if (ChampionhipPlayerPosition != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(ChampionhipPlayerPosition);
        }
        if (Pro11 != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(Pro11);
        }
        if (RankLevel != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(RankLevel);
        }
        if (PvpLeagueWinCount != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(PvpLeagueWinCount);
        }
        if (CreateDate != 0L) {
          size += 2 + pb::CodedOutputStream.ComputeInt64Size(CreateDate);
        }
        if (Online != false) {
          // A true bool is one varint byte after the two-byte tag.
          size += 2 + 1;
        }
        if (LastOnlineDate != 0L) {
          size += 2 + pb::CodedOutputStream.ComputeInt64Size(LastOnlineDate);
        }
        if (FavouriteFormation.Length != 0) {
          size += 2 + pb::CodedOutputStream.ComputeStringSize(FavouriteFormation);
        }
        if (FavouriteTactic != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(FavouriteTactic);
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(ManagerProfileInfo other) {
        if (other == null) {
          return;
        }
        // Same rule for every scalar below: a non-default value replaces the current one.
        if (other.ProfileId != 0L) {
          ProfileId = other.ProfileId;
        }
        if (other.DisplayName.Length != 0) {
          DisplayName = other.DisplayName;
        }
        if (other.tshirt_ != null) {
          // A nested message is merged field by field into the existing one, and is created empty
          // first when absent.
          if (tshirt_ == null) {
            tshirt_ = new Tshirt();
          }
          Tshirt.MergeFrom(other.Tshirt);
        }
        if (other.CountryId != 0) {
          CountryId = other.CountryId;
        }
        if (other.ManagerLevel != 0) {
          ManagerLevel = other.ManagerLevel;
        }
        if (other.VipLevel != 0) {
          VipLevel = other.VipLevel;
        }
        if (other.Top11 != 0) {
          Top11 = other.Top11;
        }
        if (other.alliance_ != null) {
          if (alliance_ == null) {
            alliance_ = new AllianceInfo();
          }
          Alliance.MergeFrom(other.Alliance);
        }
        // The map and the Kicker list take other's entries added to the existing ones; the list
        // appends them after the current elements.
        wonTournaments_.Add(other.wonTournaments_);
        kickers_.Add(other.kickers_);
        if (other.PvpLeagueLevel != 0) {
          PvpLeagueLevel = other.PvpLeagueLevel;
        }
        if (other.PvpLeaguePoints != 0) {
          PvpLeaguePoints = other.PvpLeaguePoints;
        }
        if (other.Elo != 0) {
          Elo = other.Elo;
        }
        if (other.MaxElo != 0) {
          MaxElo = other.MaxElo;
        }
        if (other.WorldTourWinCount != 0) {
          WorldTourWinCount = other.WorldTourWinCount;
        }
        if (other.ChampionhipDivisionNumber != 0) {
          ChampionhipDivisionNumber = other.ChampionhipDivisionNumber;
        }
        if (other.ChampionhipPlayerPosition != 0) {
          ChampionhipPlayerPosition = other.ChampionhipPlayerPosition;
        }
        if (other.Pro11 != 0) {
          Pro11 = other.Pro11;
        }
        if (other.RankLevel != 0) {
          RankLevel = other.RankLevel;
        }
        if (other.PvpLeagueWinCount != 0) {
          PvpLeagueWinCount = other.PvpLeagueWinCount;
        }
        if (other.CreateDate != 0L) {
          CreateDate = other.CreateDate;
        }
        if (other.Online != false) {
          Online = other.Online;
        }
        if (other.LastOnlineDate != 0L) {
          LastOnlineDate = other.LastOnlineDate;
        }
        if (other.FavouriteFormation.Length != 0) {
          FavouriteFormation = other.FavouriteFormation;
        }
        if (other.FavouriteTactic != 0) {
          FavouriteTactic = other.FavouriteTactic;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            // Tags not matched below are read past and discarded; nothing keeps them for writing
            // out again.
            default:
              input.SkipLastField();
              break;
            case 8: {
              ProfileId = input.ReadInt64();
              break;
            }
            case 18: {
              DisplayName = input.ReadString();
              break;
            }
            case 26: {
              // A repeated tag 26 merges into the Tshirt already read instead of replacing it.
              if (tshirt_ == null) {
                tshirt_ = new Tshirt();
              }
              input.ReadMessage(tshirt_);
              break;
            }
            case 32: {
              CountryId = input.ReadInt32();
              break;
            }
            case 40: {
              ManagerLevel = input.ReadInt32();
              break;
            }
            case 48: {
              VipLevel = input.ReadInt32();
              break;
            }
            case 56: {
              Top11 = input.ReadInt32();
              break;
            }
            case 66: {
              if (alliance_ == null) {
                alliance_ = new AllianceInfo();
              }
              input.ReadMessage(alliance_);
              break;
            }
            // Tag 74 is field 9, length-delimited: one map entry record per occurrence.
            case 74: {
              wonTournaments_.AddEntriesFrom(input, _map_wonTournaments_codec);
              break;
            }
            // Each tag 82 record is one Kicker, appended to the list.
            case 82: {
              kickers_.AddEntriesFrom(input, _repeated_kickers_codec);
              break;
            }
            case 88: {
              PvpLeagueLevel = input.ReadInt32();
              break;
            }
            case 96: {
              PvpLeaguePoints = input.ReadInt32();
              break;
            }
            case 104: {
              Elo = input.ReadInt32();
              break;
            }
            case 112: {
              MaxElo = input.ReadInt32();
              break;
            }
            case 120: {
              WorldTourWinCount = input.ReadInt32();
              break;
            }
            // ReadTag returns the full decoded tag, so field 16 shows up as 128 here, not as the
            // two raw bytes.
            case 128: {
              ChampionhipDivisionNumber = input.ReadInt32();
              break;
            }
            case 136: {
              ChampionhipPlayerPosition = input.ReadInt32();
              break;
            }
            case 144: {
              Pro11 = input.ReadInt32();
              break;
            }
            case 152: {
              RankLevel = input.ReadInt32();
              break;
            }
            case 160: {
              PvpLeagueWinCount = input.ReadInt32();
              break;
            }
            case 168: {
              CreateDate = input.ReadInt64();
              break;
            }
            case 176: {
              Online = input.ReadBool();
              break;
            }
            case 184: {
              LastOnlineDate = input.ReadInt64();
              break;
            }
            // Tag 194 is field 24 with length-delimited wire type, a string.
            case 194: {
              FavouriteFormation = input.ReadString();
              break;
            }
            case 200: {
              FavouriteTactic = input.ReadInt32();
              break;
            }
          }
        }
      }

      /// <summary>
      /// The factory builds an empty instance that the parser then fills from input.
      /// </summary>
      private static readonly pb::MessageParser<ManagerProfileInfo> _parser = new pb::MessageParser<ManagerProfileInfo>(() => new ManagerProfileInfo());
      /// <summary>
      /// Map entries use key tag 8 (field 1, varint) and value tag 16 (field 2, varint) inside an
      /// outer record with tag 74.
      /// </summary>
      private static readonly pbc::MapField<int, int>.Codec _map_wonTournaments_codec
          = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 74);
      /// <summary>
      /// Tag 82 = (10 &lt;&lt; 3) | 2, so each Kicker is read and written as a length-delimited
      /// message through Kicker.Parser.
      /// </summary>
      private static readonly pb::FieldCodec<global::selrizo.Kicker> _repeated_kickers_codec
          = pb::FieldCodec.ForMessage(82, global::selrizo.Kicker.Parser);
      /// <summary>
      /// Starts as an empty string, so the Length checks elsewhere never see null; the property
      /// setter also rejects null.
      /// </summary>
      private string displayName_ = "";
      /// <summary>
      /// Readonly, so the reference never changes outside the constructors.
      /// </summary>
      private readonly pbc::MapField<int, int> wonTournaments_ = new pbc::MapField<int, int>();
      private readonly pbc::RepeatedField<global::selrizo.Kicker> kickers_ = new pbc::RepeatedField<global::selrizo.Kicker>();
      private string favouriteFormation_ = "";

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<ManagerProfileInfo> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Index 6 is this message's position in the TeamReflection file descriptor's list of
        // message types; the index must stay in step with that list.
        get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[6]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ManagerProfileInfo() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ManagerProfileInfo(ManagerProfileInfo other) : this() {
        profileId_ = other.profileId_;
        displayName_ = other.displayName_;
        // Keeps null when the source has no Tshirt, so the copy also treats it as absent.
        Tshirt = other.tshirt_ != null ? other.Tshirt.Clone() : null;
        countryId_ = other.countryId_;
        managerLevel_ = other.managerLevel_;
        vipLevel_ = other.vipLevel_;
        top11_ = other.top11_;
        Alliance = other.alliance_ != null ? other.Alliance.Clone() : null;
        // A constructor may assign the readonly collection fields; this replaces the empty
        // instances set by the field initializers.
        wonTournaments_ = other.wonTournaments_.Clone();
        kickers_ = other.kickers_.Clone();
        pvpLeagueLevel_ = other.pvpLeagueLevel_;
        pvpLeaguePoints_ = other.pvpLeaguePoints_;
        elo_ = other.elo_;
        maxElo_ = other.maxElo_;
        worldTourWinCount_ = other.worldTourWinCount_;
        championhipDivisionNumber_ = other.championhipDivisionNumber_;
        championhipPlayerPosition_ = other.championhipPlayerPosition_;
        pro11_ = other.pro11_;
        rankLevel_ = other.rankLevel_;
        pvpLeagueWinCount_ = other.pvpLeagueWinCount_;
        createDate_ = other.createDate_;
        online_ = other.online_;
        lastOnlineDate_ = other.lastOnlineDate_;
        favouriteFormation_ = other.favouriteFormation_;
        favouriteTactic_ = other.favouriteTactic_;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ManagerProfileInfo Clone() {
        return new ManagerProfileInfo(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string DisplayName {
        get { return displayName_; }
        set {
          // CheckNotNull throws ArgumentNullException on null, which keeps the field usable by
          // Length checks; clear the name with an empty string.
          displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string FavouriteFormation {
        get { return favouriteFormation_; }
        set {
          // Same null rule as DisplayName; an empty string means absent and is not serialized.
          favouriteFormation_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
    }
}
