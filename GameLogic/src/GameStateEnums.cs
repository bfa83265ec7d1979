/// <summary>
/// Global enums for shop tabs, sounds, tournament and trauma states, game-flow states, PvP match
/// kinds, tutorial chains and world zones. All of them except eWZones take implicit values starting
/// at 0.
/// </summary>
public enum ShopTabType
{
    Boosters,
    Packs,
    Resources,
    Vip
}

public enum SoundType
{
    /// <summary>
    /// None is 0, the value an unset SoundType field holds.
    /// </summary>
    None,
    Click1,
    Click2,
    CloseDialog,
    DialogOpen,
    DialogClose,
    CollectMoney,
    CollectXpPro,
    ClickStadium,
    ClickOffice,
    ClickStore,
    ClickTrainingField,
    ClickBuilding,
    ClickDisabled,
    ChangeTeamName,
    OpenChangeTshirt,
    SaveTshirt,
    SelectTshirt,
    CollectQuest,
    ConstructionComplete,
    ConstructionBegin,
    PlayMatch,
    ChangePlayer,
    AutoFormation,
    FiltersAndTabs,
    Reward
}

public enum TournamentPlayerStatus
{
    InGame,
    Lose,
    Win
}

public enum Trauma
{
    Heavy,
    Light
}

public enum eGameState
{
    /// <summary>
    /// E_UNDEFINED is 0, so an unset eGameState reads as undefined; later states follow implicitly,
    /// e.g. E_MAIN_SCREEN is 10.
    /// </summary>
    E_UNDEFINED,
    E_START,
    E_PLATFORM_AUTH,
    E_BUNDLE_DOWNLOAD,
    E_CDN_ACCESS,
    E_LOAD_PARAMETERS,
    E_CHOOSE_LOBBY,
    E_LOADING,
    E_INIT,
    E_RESTORE_MATCH,
    E_MAIN_SCREEN,
    E_MATCH_VIEW,
    E_TEAM_BUILDER,
    E_TEAM_TACTICS,
    E_TEAM_SUBSTITUTION,
    E_PLAYER_LIST,
    E_TRANSFER,
    E_PAYMENT,
    E_UPGRADE_DIALOG,
    E_WORLD_TOUR,
    E_WT_ZONE,
    E_WT_SUBZONE,
    E_WT_TOURNMENT,
    E_PVP_LEAGUE,
    E_CHAMPIONSHIP,
    E_CHAMPIONSHIP_REPLAY,
    E_TEST_SCENE,
    E_REPLAY_VIEW,
    E_MASTERCLASS,
    E_MATCH_CENTRE,
    E_PVP_TOURS_LIST,
    E_PVP_TOURNMENT,
    E_PVP_TOURNMENT_SCHEDULE,
    E_FACEBOOK_LOGIN,
    E_GLOBAL_MAP,
    E_GLOBAL_MAP_SUBZONE,
    E_GLOBAL_MAP_COUNTRIES
}

public enum ePvPMatchType
{
    Tournament,
    League
}

public enum eTutorChain
{
    /// <summary>
    /// NONE is 0; inserting a chain anywhere shifts every later chain's value.
    /// </summary>
    NONE,
    INIT_MONEY,
    BUILD_STADIUM,
    BUILD_SHOP,
    BUILD_OFFICE,
    OFFICE_ACHIEVEMENT_REWARD,
    CHOOSE_COMMAND,
    CHOOSE_FORM,
    FULLSCREEN,
    WORLD_TOUR,
    WT_FIRST_WIN,
    RESOURCES,
    BUILD_FIELD,
    TRAIN,
    ACHIEVED_REWARD,
    SUBSTITUTION,
    PVP,
    PVP_MATCH,
    TRANSFER,
    TRANSFER_BUY_SCOUT,
    TRANSFER_GIVE_BOOSTERS,
    TRANSFER_FINISH,
    CHAMPIONSHIP,
    FINISH,
    MANAGER_LEVEL,
    COLLECT_XP,
    COLLECT_MONEY,
    STARTER_PROMO,
    TACTIC_TAB,
    ROLES_TAB,
    STADIUM_UPGRADE,
    MINI_PACK_PROMO,
    ALLIANCE,
    ALLIANCE_TOURNAMENTS,
    GLOBAL_MAP
}

public enum eWZones
{
    /// <summary>
    /// Zone values are explicit: continents are multiples of 256, e.g. E_AFRICA 1024 = 4 * 256 and
    /// E_EUROPE 1792 = 7 * 256.
    /// </summary>
    E_WORLD = 0,
    E_OCEANIA = 256,
    E_ASIA = 512,
    E_NEAR_EAST = 768,
    E_AFRICA = 1024,
    E_SOUTH_AMERICA = 1280,
    E_NORTH_AMERICA = 1536,
    E_EUROPE = 1792,
    /// <summary>
    /// Europe sub-zones add 1, 2, 4, 8 or 16 to 1792, each setting a single low bit above E_EUROPE.
    /// </summary>
    E_EAST_EUROPE = 1793,
    E_SOUTH_EUROPE = 1794,
    E_WEST_EUROPE = 1796,
    E_NORTH_EUROPE = 1800,
    E_CENTRAL_EUROPE = 1808,
    /// <summary>
    /// E_NONE is 1809, one above E_CENTRAL_EUROPE, making it the largest zone value.
    /// </summary>
    E_NONE = 1809
}
