namespace selrizo {
  #pragma warning disable 1591, 0612, 3021
  #region Enums
  /// <summary>
  /// Zero is the default here, so an unset error decodes as UndefinedAllianceError. Unlike
  /// CommonError (10001 up) and BuildErrorCode (11001 up), these codes start at 1.
  /// </summary>
  public enum AllianceError {
    [global::Google.Protobuf.Reflection.OriginalName("UNDEFINED_ALLIANCE_ERROR")] UndefinedAllianceError = 0,
    [global::Google.Protobuf.Reflection.OriginalName("ALLIANCE_ALREADY_EXISTS")] AllianceAlreadyExists = 1,
    [global::Google.Protobuf.Reflection.OriginalName("PLAYER_ALREADY_IN_ALLIANCE")] PlayerAlreadyInAlliance = 2,
    [global::Google.Protobuf.Reflection.OriginalName("NOT_ENOUGHT_PERMISSIONS")] NotEnoughtPermissions = 3,
    [global::Google.Protobuf.Reflection.OriginalName("MAX_MEMBERS_LIMIT")] MaxMembersLimit = 4,
    [global::Google.Protobuf.Reflection.OriginalName("EXCEED_LIMIT_ON_ADS")] ExceedLimitOnAds = 5,
    [global::Google.Protobuf.Reflection.OriginalName("HAS_MEMBERS")] HasMembers = 6,
  }

  /// <summary>
  /// =====================
  /// Types of ALLIANCE events
  /// </summary>
  public enum AllianceEventType {
    /// <summary>
    /// A number this client does not know, such as 8, still decodes and keeps its raw value. A
    /// switch over these enums needs a default branch.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("UNDEFINED_ALLIANCE_EVENT_TYPE")] UndefinedAllianceEventType = 0,
    [global::Google.Protobuf.Reflection.OriginalName("MEMBER_JOIN")] MemberJoin = 1,
    [global::Google.Protobuf.Reflection.OriginalName("MEMBER_LEAVE")] MemberLeave = 2,
    [global::Google.Protobuf.Reflection.OriginalName("MEMBER_ROLE_CHANGED")] MemberRoleChanged = 3,
    [global::Google.Protobuf.Reflection.OriginalName("BOOSTERS_CONTRIBUTE")] BoostersContribute = 4,
    [global::Google.Protobuf.Reflection.OriginalName("BOOSTERS_TRANSFER")] BoostersTransfer = 5,
    [global::Google.Protobuf.Reflection.OriginalName("CHIP_SET_EVENT")] ChipSetEvent = 6,
    [global::Google.Protobuf.Reflection.OriginalName("CHIP_UPDATE_EVENT")] ChipUpdateEvent = 7,
  }

  /// <summary>
  /// =====================
  /// ALLIANCE permissions in BIT MASK
  /// </summary>
  public enum AlliancePermissions {
    /// <summary>
    /// Each permission is one bit, so a set is built with bitwise OR and tested with AND. For
    /// example, SetRole | EvictMember = 2 + 128 = 130. Without a Flags attribute, ToString on a
    /// combined value like 130 prints the number.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("NO_ALLIANCE_PERMISSIONS")] NoAlliancePermissions = 0,
    [global::Google.Protobuf.Reflection.OriginalName("DISBAND_ALLIANCE")] DisbandAlliance = 1,
    [global::Google.Protobuf.Reflection.OriginalName("SET_ROLE")] SetRole = 2,
    [global::Google.Protobuf.Reflection.OriginalName("CHANGE_SETTINGS")] ChangeSettings = 4,
    [global::Google.Protobuf.Reflection.OriginalName("REJECT_MEMBERSHIP")] RejectMembership = 8,
    [global::Google.Protobuf.Reflection.OriginalName("APROVE_MEMBERSHIP")] AproveMembership = 16,
    [global::Google.Protobuf.Reflection.OriginalName("GIVE_ADS")] GiveAds = 32,
    [global::Google.Protobuf.Reflection.OriginalName("PUBLISH_NEWS")] PublishNews = 64,
    [global::Google.Protobuf.Reflection.OriginalName("EVICT_MEMBER")] EvictMember = 128,
    [global::Google.Protobuf.Reflection.OriginalName("TRANSFER_BOOSTERS")] TransferBoosters = 256,
    /// <summary>
    /// SetChip is the top bit in use. AllianceRole.AOwner is the sum of all ten bits (1023). A
    /// permission added at 1024 is in no role until the role values are changed.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("SET_CHIP")] SetChip = 512,
  }

  /// <summary>
  /// =====================
  /// ALLIANCE roles with predefined sets of permissions
  /// </summary>
  public enum AllianceRole {
    /// <summary>
    /// Each role value is a permission mask from AlliancePermissions, so changing a role's
    /// permissions changes its number on the wire. AMemeber (0) holds no permissions.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("A_MEMEBER")] AMemeber = 0,
    /// <summary>
    /// 1023 = 1 + 2 + 4 + ... + 512, every permission bit.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("A_OWNER")] AOwner = 1023,
    /// <summary>
    /// 1022 = 1023 minus DisbandAlliance (1): every permission except disbanding.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("A_ADMIN")] AAdmin = 1022,
    /// <summary>
    /// 120 = 8 + 16 + 32 + 64: RejectMembership, AproveMembership, GiveAds and PublishNews.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("A_MODERATOR")] AModerator = 120,
  }

  /// <summary>
  /// =====================
  /// BUILD errors
  /// </summary>
  public enum BuildErrorCode {
    /// <summary>
    /// Unknown building error
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("UNDEFINED_BUILDING_ERROR")] UndefinedBuildingError = 0,
    /// <summary>
    /// Unknown building
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("UNKNOWN_BUILDING")] UnknownBuilding = 11001,
    /// <summary>
    /// Not enough builders
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("NOT_ENOUGH_BUILDERS")] NotEnoughBuilders = 11002,
    /// <summary>
    /// Building upgrad not in progress
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("BUILDING_NOT_IN_PROGRESS")] BuildingNotInProgress = 11003,
    /// <summary>
    /// Building already in progress
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("BUILDING_ALREADY_IN_PROGRESS")] BuildingAlreadyInProgress = 11004,
    /// <summary>
    /// Restrict the number of builder
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("NO_BULDERS_AT_ALL")] NoBuldersAtAll = 11005,
    /// <summary>
    /// Error when type of buiding called with construction
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("UNKNOWN_REQUEST_TYPE")] UnknownRequestType = 11006,
    /// <summary>
    /// Error when resource type of buiding support more then one type of resource
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("MORE_THAN_ONE_RESOURCE")] MoreThanOneResource = 11009,
    /// <summary>
    /// Error when resource type of buiding not support by storage
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("NO_CONFIGURED_RESOURCES")] NoConfiguredResources = 11010,
    /// <summary>
    /// Low building level
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("LOW_BUILDING_LEVEL")] LowBuildingLevel = 11011,
  }

  /// <summary>
  /// Zero is CombinationStep, so an unset bonus type decodes as this bonus, not as an empty value.
  /// </summary>
  public enum BuildingBonusType {
    [global::Google.Protobuf.Reflection.OriginalName("COMBINATION_STEP")] CombinationStep = 0,
    /// <summary>
    /// Count of cell when new daily gift
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("CHOICE_PERK_COUNT")] ChoicePerkCount = 1,
    /// <summary>
    /// Max talent limit on contracts
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("MAX_TALENT")] MaxTalent = 2,
    /// <summary>
    /// Count of cell when transfer exchenge
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("COUNT_ON_TRANSFER")] CountOnTransfer = 3,
    /// <summary>
    /// Max rarity kicker when open kicker contract
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("MAX_RARITY")] MaxRarity = 4,
  }

  /// <summary>
  /// =====================
  /// card types
  /// </summary>
  public enum CardType {
    [global::Google.Protobuf.Reflection.OriginalName("UNDEFINED_CARD_TYPE")] UndefinedCardType = 0,
    [global::Google.Protobuf.Reflection.OriginalName("YELLOW")] Yellow = 1,
    [global::Google.Protobuf.Reflection.OriginalName("RED")] Red = 2,
  }

  /// <summary>
  /// =====================
  /// Message type
  /// </summary>
  public enum ChatMessageType {
    /// <summary>
    /// No member has 1. An unset type decodes as Common (0).
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("COMMON")] Common = 0,
    [global::Google.Protobuf.Reflection.OriginalName("ALLIANCE")] Alliance = 2,
    [global::Google.Protobuf.Reflection.OriginalName("ALLIANCE_ADS")] AllianceAds = 3,
    [global::Google.Protobuf.Reflection.OriginalName("ALLIANCE_EVENT")] AllianceEvent = 4,
    [global::Google.Protobuf.Reflection.OriginalName("ALLIANCE_LEVEL_UP")] AllianceLevelUp = 5,
  }

  /// <summary>
  /// CommonError codes run from 10001 and BuildErrorCode from 11001, so the two ranges do not
  /// overlap. An unset code decodes as UndefinedCommonError (0).
  /// </summary>
  public enum CommonError {
    [global::Google.Protobuf.Reflection.OriginalName("UNDEFINED_COMMON_ERROR")] UndefinedCommonError = 0,
    [global::Google.Protobuf.Reflection.OriginalName("MAX_LEVEL")] MaxLevel = 10001,
    /// <summary>
    /// При сохранении нового состояния игрока не достаточно денег
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("NOT_ENOUGH_MONEY")] NotEnoughMoney = 10002,
    /// <summary>
    /// При сохранении нового состояния игрока не достаточно бустеров
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("NOT_ENOUGH_BOOSTERS")] NotEnoughBoosters = 10003,
    [global::Google.Protobuf.Reflection.OriginalName("LOW_MANAGER_LEVEL")] LowManagerLevel = 10004,
    [global::Google.Protobuf.Reflection.OriginalName("LOW_XP")] LowXp = 10005,
    [global::Google.Protobuf.Reflection.OriginalName("LOW_LEVEL")] LowLevel = 10006,
    [global::Google.Protobuf.Reflection.OriginalName("NOT_ENOUGH_VIP_LEVEL")] NotEnoughVipLevel = 10007,
    [global::Google.Protobuf.Reflection.OriginalName("TOO_LONG_STRING")] TooLongString = 10008,
    [global::Google.Protobuf.Reflection.OriginalName("TOO_SHORT_STRING")] TooShortString = 10009,
    [global::Google.Protobuf.Reflection.OriginalName("NOT_ENOUGH_BUILDING_LEVEL")] NotEnoughBuildingLevel = 10010,
  }

  /// <summary>
  /// the list group of constatns
  /// </summary>
  public enum Constants {
    /// <summary>
    /// proto3 needs zero as the first value, and DeprecatedConstant holds it. Version carries its
    /// number as the data itself.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("DEPRECATED_CONSTANT")] DeprecatedConstant = 0,
    /// <summary>
    /// version of proto from package selrizo.version @since 1.2.184
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("VERSION")] Version = 253,
  }

  /// <summary>
  /// Debug
  /// =====================
  /// Debug req type
  /// </summary>
  public enum DebugRequestType {
    /// <summary>
    /// Heal is zero, so a debug request with no type set decodes as Heal.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("HEAL")] Heal = 0,
    /// <summary>
    /// Legacy
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("PUT_LIGHT_INJURY")] PutLightInjury = 1,
    /// <summary>
    /// Legacy
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("PUT_HEAVY_INJURY")] PutHeavyInjury = 2,
    /// <summary>
    /// Legacy
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("RESET_DISQUAL")] ResetDisqual = 3,
    [global::Google.Protobuf.Reflection.OriginalName("DISQUAL")] Disqual = 4,
  }

  public enum HeadPart {
    [global::Google.Protobuf.Reflection.OriginalName("FACE_SHAPE")] FaceShape = 0,
    [global::Google.Protobuf.Reflection.OriginalName("NOSE")] Nose = 1,
    [global::Google.Protobuf.Reflection.OriginalName("EYES")] Eyes = 2,
    [global::Google.Protobuf.Reflection.OriginalName("LIPS")] Lips = 3,
    [global::Google.Protobuf.Reflection.OriginalName("HAIR")] Hair = 4,
    [global::Google.Protobuf.Reflection.OriginalName("BEARD")] Beard = 5,
  }

  /// <summary>
  /// Injury structures
  /// =====================
  /// Тип травмы, выбивает игрока на 1, 2 подгруппы
  /// </summary>
  public enum InjuryType {
    /// <summary>
    /// No member has 1. None (0) is what an unset injury decodes as.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("NONE")] None = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PLAYABLE")] Playable = 2,
    [global::Google.Protobuf.Reflection.OriginalName("LIGHT")] Light = 3,
    [global::Google.Protobuf.Reflection.OriginalName("HEAVY")] Heavy = 4,
  }

  /// <summary>
  /// Kickers
  /// =====================
  /// Вид футболиста: вратарь, защиник, полузащитник, нападающий
  /// </summary>
  public enum KickerPosition {
    /// <summary>
    /// Undefined enum value for node &quot;KICKER_POSITION&quot;.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("UNDEFINED_KICKER_POSITION")] UndefinedKickerPosition = 0,
    /// <summary>
    /// Enum value for a node named &quot;GOALKEEPER&quot;.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("GOALKEEPER")] Goalkeeper = 1,
    /// <summary>
    /// Enum value for a node named &quot;DEFENDER&quot;.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("DEFENDER")] Defender = 2,
    /// <summary>
    /// Enum value for a node named &quot;MIDFIELDER&quot;.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("MIDFIELDER")] Midfielder = 3,
    /// <summary>
    /// Enum value for a node named &quot;FORWARDS&quot;.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("FORWARDS")] Forwards = 4,
  }

  /// <summary>
  /// Описание {C2G_CREATE_KICKERS}
  /// </summary>
  public enum KickerSource {
    /// <summary>
    /// Values fall in three blocks: 0 to 3, contracts 101 to 104, and packs 200 to 206. DefaultTeam
    /// (0) is what an unset source decodes as.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("DEFAULT_TEAM")] DefaultTeam = 0,
    [global::Google.Protobuf.Reflection.OriginalName("TRANSFER_MONEY")] TransferMoney = 1,
    [global::Google.Protobuf.Reflection.OriginalName("TRANSFER_BOOSTER")] TransferBooster = 2,
    [global::Google.Protobuf.Reflection.OriginalName("STARTER_PACK")] StarterPack = 3,
    [global::Google.Protobuf.Reflection.OriginalName("CONTRACT_RARE")] ContractRare = 101,
    [global::Google.Protobuf.Reflection.OriginalName("CONTRACT_UNIQUE")] ContractUnique = 102,
    [global::Google.Protobuf.Reflection.OriginalName("CONTRACT_LEGENDARY")] ContractLegendary = 103,
    [global::Google.Protobuf.Reflection.OriginalName("CONTRACT_SUPERIOR")] ContractSuperior = 104,
    [global::Google.Protobuf.Reflection.OriginalName("PACK_COMMON")] PackCommon = 200,
    [global::Google.Protobuf.Reflection.OriginalName("PACK_RARE")] PackRare = 201,
    [global::Google.Protobuf.Reflection.OriginalName("PACK_UNIQUE")] PackUnique = 202,
    [global::Google.Protobuf.Reflection.OriginalName("PACK_LEGENDARY")] PackLegendary = 203,
    [global::Google.Protobuf.Reflection.OriginalName("PACK_RED")] PackRed = 204,
    [global::Google.Protobuf.Reflection.OriginalName("PACK_TURQUOISE")] PackTurquoise = 205,
    [global::Google.Protobuf.Reflection.OriginalName("PACK_SUPERIOR")] PackSuperior = 206,
  }

  /// <summary>
  /// Language
  /// =====================
  /// Language
  /// </summary>
  public enum Language {
    /// <summary>
    /// The numbers are sparse, and each one is fixed on the wire. LUnknown (0) is what an unset
    /// language decodes as.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("L_UNKNOWN")] LUnknown = 0,
    [global::Google.Protobuf.Reflection.OriginalName("ENGLISH")] English = 10,
    [global::Google.Protobuf.Reflection.OriginalName("FRENCH")] French = 14,
    [global::Google.Protobuf.Reflection.OriginalName("GERMAN")] German = 15,
    [global::Google.Protobuf.Reflection.OriginalName("ITALIAN")] Italian = 21,
    [global::Google.Protobuf.Reflection.OriginalName("PORTUGUESE")] Portuguese = 28,
    [global::Google.Protobuf.Reflection.OriginalName("RUSSIAN")] Russian = 30,
    [global::Google.Protobuf.Reflection.OriginalName("SPANISH")] Spanish = 34,
    [global::Google.Protobuf.Reflection.OriginalName("TURKISH")] Turkish = 37,
    [global::Google.Protobuf.Reflection.OriginalName("CHINESESIMPLIFIED")] Chinesesimplified = 40,
    [global::Google.Protobuf.Reflection.OriginalName("CHINESETRADITIONAL")] Chinesetraditional = 41,
  }

  /// <summary>
  /// =====================
  /// Master Class training objects types
  /// </summary>
  public enum MasterClassType {
    [global::Google.Protobuf.Reflection.OriginalName("UNDEFINED_MASTER_CLASS_TYPE")] UndefinedMasterClassType = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PERK_TRAINING")] PerkTraining = 1,
    [global::Google.Protobuf.Reflection.OriginalName("POSITION_TRAINING")] PositionTraining = 2,
    [global::Google.Protobuf.Reflection.OriginalName("TALENT_TRAINING")] TalentTraining = 3,
    [global::Google.Protobuf.Reflection.OriginalName("RARITY_TRAINING")] RarityTraining = 4,
  }

  /// <summary>
  /// =====================
  /// match state of match process
  /// </summary>
  public enum MatchState {
    /// <summary>
    /// NotStarted is zero, so a match with no state set decodes as not started.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("NOT_STARTED")] NotStarted = 0,
    [global::Google.Protobuf.Reflection.OriginalName("STARTED")] Started = 1,
    [global::Google.Protobuf.Reflection.OriginalName("FINISHED")] Finished = 2,
  }

  /// <summary>
  /// =====================
  /// match type
  /// </summary>
  public enum MatchType {
    /// <summary>
    /// Match types are distinct bits 1, 2, 4 and 8, so several fit in one integer. For example,
    /// PvpLeague | WorldTour = 5, and 5 is not itself a named type.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("UNDEFINED_MATCH_TYPE")] UndefinedMatchType = 0,
    [global::Google.Protobuf.Reflection.OriginalName("PVP_LEAGUE")] PvpLeague = 1,
    /// <summary>
    /// Legacy: Champion ship matches
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("CHAMPIONSHIP")] Championship = 2,
    [global::Google.Protobuf.Reflection.OriginalName("WORLD_TOUR")] WorldTour = 4,
    /// <summary>
    /// PVP matches in tournament mode
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("PVP_TOURNAMENT")] PvpTournament = 8,
  }

  /// <summary>
  /// =====================
  /// Страуктуры данных сервиса IAP
  /// Тип покупки
  /// </summary>
  public enum PackType {
    /// <summary>
    /// Consumable is zero, so an unset pack type decodes as Consumable.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("CONSUMABLE")] Consumable = 0,
    [global::Google.Protobuf.Reflection.OriginalName("NON_CONSUMABLE")] NonConsumable = 1,
    [global::Google.Protobuf.Reflection.OriginalName("SUBSCRIPTION")] Subscription = 2,
    [global::Google.Protobuf.Reflection.OriginalName("STARTERPACK")] Starterpack = 3,
    [global::Google.Protobuf.Reflection.OriginalName("TAPJOY")] Tapjoy = 4,
    [global::Google.Protobuf.Reflection.OriginalName("OBMENO")] Obmeno = 5,
    [global::Google.Protobuf.Reflection.OriginalName("WORLD_CUP")] WorldCup = 6,
  }

  /// <summary>
  /// =====================
  /// PERKS
  /// </summary>
  public enum PerkType {
    /// <summary>
    /// +0.8R in penalty   (defence)     (attack) &amp; defence zone
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("PENALTIST")] Penaltist = 0,
    /// <summary>
    /// +1R on corners     (defence)     (attack) &amp; defence zone
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("CORNER_MASTER")] CornerMaster = 1,
    /// <summary>
    /// +1R on freekick    (defence)     (attack)
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("FREEKICK_MASTER")] FreekickMaster = 2,
    /// <summary>
    /// -0.20R on defence   (defence) &amp; attack zone
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("TERRIBLE_SHOT")] TerribleShot = 3,
    [global::Google.Protobuf.Reflection.OriginalName("PLAYMAKER")] Playmaker = 4,
    [global::Google.Protobuf.Reflection.OriginalName("DRIBBLE_MASTER")] DribbleMaster = 5,
    /// <summary>
    /// +0.03 Rob
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("INTERCEPTOR_MASTER")] InterceptorMaster = 6,
    /// <summary>
    /// +0.03 Rdf
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("TACKLING_MASTER")] TacklingMaster = 7,
    /// <summary>
    /// +10R
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("GK_ONE_ON_ONE_MASTER")] GkOneOnOneMaster = 8,
    /// <summary>
    /// +0.15R
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("GK_PENALTY_MASTER")] GkPenaltyMaster = 9,
    /// <summary>
    /// +0.2R
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("GK_CORNER_MASTER")] GkCornerMaster = 10,
    [global::Google.Protobuf.Reflection.OriginalName("GK_FREEKICK_MASTER")] GkFreekickMaster = 11,
    [global::Google.Protobuf.Reflection.OriginalName("SPRINTER")] Sprinter = 12,
    [global::Google.Protobuf.Reflection.OriginalName("GK_KICK_FROM_GOAL_MASTER")] GkKickFromGoalMaster = 13,
    [global::Google.Protobuf.Reflection.OriginalName("GK_JUMP_MASTER")] GkJumpMaster = 14,
    /// <summary>
    /// -50% to force differential for opponent in struggle
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("STRUGGLE_MASTER")] StruggleMaster = 15,
    [global::Google.Protobuf.Reflection.OriginalName("HEADER")] Header = 16,
    [global::Google.Protobuf.Reflection.OriginalName("TARGET_MAN")] TargetMan = 17,
    /// <summary>
    /// NonePerk is 18, not zero. An unset perk field decodes as Penaltist (0), so "no perk" has to
    /// be sent as 18.
    /// </summary>
    [global::Google.Protobuf.Reflection.OriginalName("NONE_PERK")] NonePerk = 18,
  }

  /// <summary>
  /// ViewLogs (16), Cheating (16384) and AssignRoles (32768) are distinct powers of two. They can
  /// be OR-ed without overlap, for example ViewLogs | AssignRoles = 32784. NoPermissions (0) is the
  /// unset value.
  /// </summary>
  public enum Permissions {
    [global::Google.Protobuf.Reflection.OriginalName("NO_PERMISSIONS")] NoPermissions = 0,
    [global::Google.Protobuf.Reflection.OriginalName("CHEATING")] Cheating = 16384,
    [global::Google.Protobuf.Reflection.OriginalName("ASSIGN_ROLES")] AssignRoles = 32768,
    [global::Google.Protobuf.Reflection.OriginalName("VIEW_LOGS")] ViewLogs = 16,
  }

  #endregion
}
