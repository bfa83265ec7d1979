#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace selrizo {

  #region Enums

  /// <summary>
  /// Platform client runs
  /// </summary>
  public enum Platform {
    /// <summary>
    /// Zero is the C# default for an enum field, so a platform that was never set reads as
    /// UndefinedPlatform. The same holds for each enum here whose zero member has an Undefined or
    /// Unknown name.
    /// </summary>
    [pbr::OriginalName("UNDEFINED_PLATFORM")] UndefinedPlatform = 0,
    [pbr::OriginalName("WEB_MAC")] WebMac = 1,
    [pbr::OriginalName("WEB_WIN")] WebWin = 2,
    [pbr::OriginalName("ANDROID")] Android = 3,
    [pbr::OriginalName("IOS")] Ios = 4,
    /// <summary>
    /// this value designated for request from Editor
    /// </summary>
    [pbr::OriginalName("EDITOR")] Editor = 5,
    [pbr::OriginalName("WEB_GL")] WebGl = 6,
  }

  public enum PlayerSegment {
    [pbr::OriginalName("UNDEFINED_PLAYER_SEGMENT")] UndefinedPlayerSegment = 0,
    [pbr::OriginalName("RECENT_PAYER")] RecentPayer = 1,
    [pbr::OriginalName("OLD_PAYER")] OldPayer = 2,
    [pbr::OriginalName("NONPAYER")] Nonpayer = 3,
    [pbr::OriginalName("NEW_USER")] NewUser = 4,
  }

  /// <summary>
  ///     Индекс - Позиция:
  /// 	0 - GK
  /// 	1 - LD
  /// 	2 - CD
  /// 	3 - RD
  /// 	4 - LWD
  /// 	5 - DM
  /// 	6 - RWD
  /// 	7 - LM
  /// 	8 - CM
  /// 	9 - RM
  /// 	10 - LW
  /// 	11 - AM
  /// 	12 - RW
  /// 	13 - LF
  /// 	14 - CF
  /// 	15 - RF
  /// </summary>
  public enum Position {
    /// <summary>
    /// Members up to Rf are single bits, and the index in the summary above is the bit number. GK
    /// at index 0 is 1 &lt;&lt; 0 = 1, RF at index 15 is 1 &lt;&lt; 15 = 32768, and all sixteen fit
    /// inside PosMask. UndefinedPosition has no bit set. The enum has no Flags attribute, so a
    /// combination such as Gk | Ld (3) is not a named member and its ToString gives the number.
    /// </summary>
    [pbr::OriginalName("UNDEFINED_POSITION")] UndefinedPosition = 0,
    [pbr::OriginalName("GK")] Gk = 1,
    [pbr::OriginalName("LD")] Ld = 2,
    [pbr::OriginalName("CD")] Cd = 4,
    [pbr::OriginalName("RD")] Rd = 8,
    [pbr::OriginalName("LWD")] Lwd = 16,
    [pbr::OriginalName("DM")] Dm = 32,
    [pbr::OriginalName("RWD")] Rwd = 64,
    [pbr::OriginalName("LM")] Lm = 128,
    [pbr::OriginalName("CM")] Cm = 256,
    [pbr::OriginalName("RM")] Rm = 512,
    [pbr::OriginalName("LW")] Lw = 1024,
    [pbr::OriginalName("AM")] Am = 2048,
    [pbr::OriginalName("RW")] Rw = 4096,
    [pbr::OriginalName("LF")] Lf = 8192,
    [pbr::OriginalName("CF")] Cf = 16384,
    [pbr::OriginalName("RF")] Rf = 32768,
    /// <summary>
    /// Composite members add higher bits to a base position: PosMask recovers the base and
    /// NumberMask keeps bits 16 to 19. Worked for CD_1_2: 2162692 is 0x210004, so &amp; PosMask
    /// gives 4 (Cd) and &amp; NumberMask gives 0x10000. CM_1_2 (0x210100) differs only in the low
    /// part, 256 (Cm).
    /// </summary>
    [pbr::OriginalName("CD_1_2")] Cd12 = 2162692,
    [pbr::OriginalName("DM_1_2")] Dm12 = 2162720,
    [pbr::OriginalName("CM_1_2")] Cm12 = 2162944,
    [pbr::OriginalName("AM_1_2")] Am12 = 2164736,
    [pbr::OriginalName("CF_1_2")] Cf12 = 2179072,
    /// <summary>
    /// Each _2_2 member is its _1_2 counterpart plus 65536. CD_2_2 is 0x220004, so NumberMask
    /// yields 0x20000 while PosMask still yields Cd.
    /// </summary>
    [pbr::OriginalName("CD_2_2")] Cd22 = 2228228,
    [pbr::OriginalName("DM_2_2")] Dm22 = 2228256,
    [pbr::OriginalName("CM_2_2")] Cm22 = 2228480,
    [pbr::OriginalName("AM_2_2")] Am22 = 2230272,
    [pbr::OriginalName("CF_2_2")] Cf22 = 2244608,
    /// <summary>
    /// The _3 group sets 0x300000 where the _2 group set 0x200000, and those bits lie outside both
    /// masks. CD_1_3 is 0x310004, so the two masks alone give 4 and 0x10000 for both CD_1_2 and
    /// CD_1_3.
    /// </summary>
    [pbr::OriginalName("CD_1_3")] Cd13 = 3211268,
    [pbr::OriginalName("DM_1_3")] Dm13 = 3211296,
    [pbr::OriginalName("CM_1_3")] Cm13 = 3211520,
    [pbr::OriginalName("AM_1_3")] Am13 = 3213312,
    [pbr::OriginalName("CF_1_3")] Cf13 = 3227648,
    [pbr::OriginalName("CD_2_3")] Cd23 = 3276804,
    [pbr::OriginalName("DM_2_3")] Dm23 = 3276832,
    [pbr::OriginalName("CM_2_3")] Cm23 = 3277056,
    [pbr::OriginalName("AM_2_3")] Am23 = 3278848,
    [pbr::OriginalName("CF_2_3")] Cf23 = 3293184,
    [pbr::OriginalName("CD_3_3")] Cd33 = 3342340,
    [pbr::OriginalName("DM_3_3")] Dm33 = 3342368,
    [pbr::OriginalName("CM_3_3")] Cm33 = 3342592,
    [pbr::OriginalName("AM_3_3")] Am33 = 3344384,
    [pbr::OriginalName("CF_3_3")] Cf33 = 3358720,
    /// <summary>
    /// 65535 is 0xFFFF, covering exactly the sixteen single-position bits.
    /// </summary>
    [pbr::OriginalName("POS_MASK")] PosMask = 65535,
    /// <summary>
    /// 983040 is 0xF0000, bits 16 to 19; across the composite members this part ranges from 0x10000
    /// to 0x30000.
    /// </summary>
    [pbr::OriginalName("NUMBER_MASK")] NumberMask = 983040,
  }

  public enum ProfileStatus {
    /// <summary>
    /// Zero here is a real state, so an unset status reads as Offline rather than unknown. PvPState
    /// (LineUp) and ReplyToJoin (Rejected) behave the same way.
    /// </summary>
    [pbr::OriginalName("OFFLINE")] Offline = 0,
    [pbr::OriginalName("ONLINE")] Online = 1,
  }

  public enum PvPState {
    [pbr::OriginalName("LINE_UP")] LineUp = 0,
    [pbr::OriginalName("FIRST_TIME")] FirstTime = 1,
    [pbr::OriginalName("SECOND_TIME")] SecondTime = 2,
    [pbr::OriginalName("OVERTIME")] Overtime = 3,
    [pbr::OriginalName("PENALTY")] Penalty = 4,
    [pbr::OriginalName("CANCELLED")] Cancelled = 5,
  }

  public enum QuestType {
    [pbr::OriginalName("UNDEFINED_QUEST_TYPE")] UndefinedQuestType = 0,
    [pbr::OriginalName("DAILY")] Daily = 1,
    [pbr::OriginalName("ACHIEVEMENT")] Achievement = 2,
  }

  public enum RaceType {
    [pbr::OriginalName("UNKNOWN_RACE")] UnknownRace = 0,
    [pbr::OriginalName("CAUCASOID_NORD")] CaucasoidNord = 1,
    [pbr::OriginalName("NEGROID")] Negroid = 2,
    [pbr::OriginalName("MONGOLOID")] Mongoloid = 3,
    [pbr::OriginalName("CAUCASOID")] Caucasoid = 4,
    [pbr::OriginalName("CAUCASOID_CENTRAL")] CaucasoidCentral = 5,
    [pbr::OriginalName("CAUCASOID_EAST")] CaucasoidEast = 6,
    [pbr::OriginalName("CAUCASOID_ALL")] CaucasoidAll = 7,
    [pbr::OriginalName("MONGOLOID_NORTH")] MongoloidNorth = 8,
    [pbr::OriginalName("INDIC")] Indic = 9,
    [pbr::OriginalName("MONGOLOID_SOUTH")] MongoloidSouth = 10,
  }

  public enum RejectedReason {
    [pbr::OriginalName("UNDEFINED_REJECT_REASON")] UndefinedRejectReason = 0,
    /// <summary>
    /// These codes sit in the 10201 to 10215 block. TrainingError uses 101xx and RequestErrorCode
    /// uses 10000 and 103xx, so within these enums a nonzero numeric code belongs to at most one of
    /// them.
    /// </summary>
    [pbr::OriginalName("NOT_ENOUGH_MANAGER_LEVEL")] NotEnoughManagerLevel = 10201,
    [pbr::OriginalName("NOT_ENOUGH_GOLD_MEDALS")] NotEnoughGoldMedals = 10202,
    [pbr::OriginalName("WRONG_STAGE")] WrongStage = 10203,
    [pbr::OriginalName("CURRENT_CHAMPIONSHIP_IS_NOT_FINISHED")] CurrentChampionshipIsNotFinished = 10204,
    [pbr::OriginalName("CHAMPIONSHIP_IS_NOT_STARTED")] ChampionshipIsNotStarted = 10205,
    [pbr::OriginalName("WRONG_TOUR_NUMBER")] WrongTourNumber = 10206,
    [pbr::OriginalName("BAD_REQUEST")] BadRequest = 10207,
    [pbr::OriginalName("NEXT_MATCH_TIME")] NextMatchTime = 10208,
    [pbr::OriginalName("ALREADY_HAS_BOUGHT_MATCH")] AlreadyHasBoughtMatch = 10209,
    [pbr::OriginalName("COULD_NOT_FIND_SPECIALIST")] CouldNotFindSpecialist = 10210,
    [pbr::OriginalName("NOT_ENOUGHT_SPECIALISTS")] NotEnoughtSpecialists = 10211,
    [pbr::OriginalName("APPS_FLYER_PARSE_EXCEPTION")] AppsFlyerParseException = 10212,
    [pbr::OriginalName("NOT_EXISTED_TOURNAMENT")] NotExistedTournament = 10213,
    [pbr::OriginalName("PVP_DISABLED")] PvpDisabled = 10214,
    [pbr::OriginalName("BOT_NOT_FOUND")] BotNotFound = 10215,
  }

  public enum ReplyToJoin {
    [pbr::OriginalName("REJECTED")] Rejected = 0,
    [pbr::OriginalName("APPROVED")] Approved = 1,
  }

  public enum RequestErrorCode {
    [pbr::OriginalName("UNDEFINED_REQUEST_ERROR")] UndefinedRequestError = 0,
    [pbr::OriginalName("PROFILE_NOT_FOUND")] ProfileNotFound = 10000,
    [pbr::OriginalName("PROFILE_LOCKED_FOR_MAINTENANCE")] ProfileLockedForMaintenance = 10301,
    [pbr::OriginalName("PURCHASE_IS_NOT_VALID")] PurchaseIsNotValid = 10302,
    [pbr::OriginalName("TRANSFER_LIMIT_REACHECD")] TransferLimitReachecd = 10303,
  }

  public enum ResourceType {
    [pbr::OriginalName("UNDEFINED_RESOURCE_TYPE")] UndefinedResourceType = 0,
    /// <summary>
    /// Золото
    /// </summary>
    [pbr::OriginalName("MONEY")] Money = 1,
    [pbr::OriginalName("XP")] Xp = 2,
    [pbr::OriginalName("BOOSTERS")] Boosters = 3,
    [pbr::OriginalName("PRO_POINTS")] ProPoints = 4,
    [pbr::OriginalName("VIP_POINTS")] VipPoints = 5,
    [pbr::OriginalName("PVP_RATING")] PvpRating = 6,
    [pbr::OriginalName("MANAGER_XP")] ManagerXp = 7,
    [pbr::OriginalName("ELO")] Elo = 8,
    [pbr::OriginalName("MEDKIT")] Medkit = 9,
    /// <summary>
    /// Two members share this line; they still take 10 and 11, and the list continues to 13.
    /// </summary>
    [pbr::OriginalName("RARE_CONTRACT")] RareContract = 10,    [pbr::OriginalName("UNIQUE_CONTRACT")] UniqueContract = 11,
    [pbr::OriginalName("LEGENDARY_CONTRACT")] LegendaryContract = 12,
    [pbr::OriginalName("SUPERIOR_CONTRACT")] SuperiorContract = 13,
  }

  public enum Role {
    [pbr::OriginalName("USER")] User = 0,
    /// <summary>
    /// These values are bit sets. USER_CAN_VIEW_LOGS is 16, TESTER is 16400 = 16384 + 16, and ADMIN
    /// is 49168 = 32768 + 16384 + 16, so Admin &amp; Tester == Tester and both carry the
    /// log-viewing bit. User at zero holds no bits.
    /// </summary>
    [pbr::OriginalName("ADMIN")] Admin = 49168,
    /// <summary>
    /// implies USER_CAN_VIEW_LOGS
    /// </summary>
    [pbr::OriginalName("TESTER")] Tester = 16400,
    [pbr::OriginalName("USER_CAN_VIEW_LOGS")] UserCanViewLogs = 16,
  }

  /// <summary>
  /// The numbers rise in the order the stages are described, from preparatory at 1 to ready for
  /// reward at 4.
  /// </summary>
  public enum SeasonStatus {
    /// <summary>
    /// Сезон не определен
    /// </summary>
    [pbr::OriginalName("UNKNOWN_SEASON_STATUS")] UnknownSeasonStatus = 0,
    /// <summary>
    /// Сезон открыт, но по нему еще нельзя играть.
    /// </summary>
    [pbr::OriginalName("PREPARATORY_SEASON_STAGE")] PreparatorySeasonStage = 1,
    /// <summary>
    /// Можно играть в текущем сезоне.
    /// </summary>
    [pbr::OriginalName("PLAYABLE_SEASON_STAGE")] PlayableSeasonStage = 2,
    /// <summary>
    /// Подсчитываем результаты.
    /// </summary>
    [pbr::OriginalName("CALCULATING_RESULTS")] CalculatingResults = 3,
    /// <summary>
    /// Результаты подсчитаны и награды готовы.
    /// </summary>
    [pbr::OriginalName("READY_FOR_REWARD")] ReadyForReward = 4,
  }

  public enum TrainingError {
    [pbr::OriginalName("UNDEFINED_TRAINING_ERROR")] UndefinedTrainingError = 0,
    [pbr::OriginalName("UNKNOWN_KICKER")] UnknownKicker = 10101,
    [pbr::OriginalName("NOT_ENOUGH_COACHES")] NotEnoughCoaches = 10102,
    [pbr::OriginalName("NO_COACHES_AT_ALL")] NoCoachesAtAll = 10103,
    [pbr::OriginalName("KICKER_ALREADY_IN_TRAINING")] KickerAlreadyInTraining = 10104,
    [pbr::OriginalName("FREE_SKILL_POINTS")] FreeSkillPoints = 10105,
    [pbr::OriginalName("NOT_ENOUGH_SKILL_POINTS")] NotEnoughSkillPoints = 10106,
    [pbr::OriginalName("KICKER_TRAINING_NOT_IN_PROGRESS")] KickerTrainingNotInProgress = 10107,
    [pbr::OriginalName("ALREADY_HAS_COMBINATION")] AlreadyHasCombination = 10108,
    [pbr::OriginalName("NOT_ALLOWED_COMBINATION")] NotAllowedCombination = 10109,
    /// <summary>
    /// No member has 10110, so that code converts to an unnamed TrainingError whose ToString is the
    /// number.
    /// </summary>
    [pbr::OriginalName("NOT_ENOUTH_KICKER_LVL")] NotEnouthKickerLvl = 10111,
    [pbr::OriginalName("NOT_ENOUTH_KICKER_TALENT")] NotEnouthKickerTalent = 10112,
    [pbr::OriginalName("REACHED_MAX_PERKS_CNT")] ReachedMaxPerksCnt = 10113,
    [pbr::OriginalName("REACHED_MAX_TALENT")] ReachedMaxTalent = 10114,
    [pbr::OriginalName("LIST_OF_ALLOWED_POSITIONS_IS_EMPTY")] ListOfAllowedPositionsIsEmpty = 10115,
    [pbr::OriginalName("NOT_YET_FINISHED_MASTER_CLASS")] NotYetFinishedMasterClass = 10116,
    [pbr::OriginalName("NOT_MASTER_CLASS_FOR_COMPLETION")] NotMasterClassForCompletion = 10117,
    [pbr::OriginalName("OVERFLOW_PERKS_LIMIT")] OverflowPerksLimit = 10118,
    [pbr::OriginalName("KICKER_MAX_LEVEL_REACHED")] KickerMaxLevelReached = 10119,
    [pbr::OriginalName("REACHED_MAX_RARITY")] ReachedMaxRarity = 10120,
  }

  public enum UiType {
    /// <summary>
    /// Transfer takes zero and there is no undefined member, so a default UiType reads as Transfer.
    /// </summary>
    [pbr::OriginalName("TRANSFER")] Transfer = 0,
    [pbr::OriginalName("INJURY")] Injury = 1,
    [pbr::OriginalName("MC")] Mc = 2,
    [pbr::OriginalName("OFFER")] Offer = 3,
    [pbr::OriginalName("SPECIALIST")] Specialist = 4,
    [pbr::OriginalName("MAIN_SCREEN")] MainScreen = 5,
    [pbr::OriginalName("BUILDING")] Building = 6,
    [pbr::OriginalName("TEAM")] Team = 7,
    [pbr::OriginalName("UNION_CREATION")] UnionCreation = 8,
    [pbr::OriginalName("UNION_AD")] UnionAd = 9,
    [pbr::OriginalName("QUEST")] Quest = 10,
    [pbr::OriginalName("SHOP")] Shop = 11,
    [pbr::OriginalName("CHANGE_NAME")] ChangeName = 12,
    [pbr::OriginalName("NEWS")] News = 13,
    [pbr::OriginalName("CHAMP")] Champ = 14,
  }
}

#endregion


#endregion Designer generated code
