/*
 * Game-logic enums; the System import supplies the Flags attribute on MatchType and ShopProblems,
 * whose power-of-two values combine bitwise.
 */
using System;

namespace GameLogic
{
    public enum BuildingType
    {
        None,
        Building,
        Complex
    }

    public enum CanBeOnFieldProblem
    {
        None,
        Injury,
        Discqualification,
        RedCard,
        Substitution
    }

    public enum MatchResultType
    {
        Standard,
        TechWin,
        TechLoss
    }

    /// <summary>
    /// Each value is its own bit, so several match types fit one value, e.g. PvPLeague |
    /// PvPTournament = 9; None (0) means no type.
    /// </summary>
    [Flags]
    public enum MatchType
    {
        None = 0,
        PvPLeague = 1,
        PvEChampionship = 2,
        PvEWorldTour = 4,
        PvPTournament = 8
    }

    public enum McAvailabilityStatus
    {
        Available,
        TotalMax,
        MaxForRarity,
        BlockedByBuilding,
        Unavailable,
        MasteredRarity
    }

    public enum PlayerMatchResult
    {
        Victory,
        Draw,
        Defeat
    }

    public enum RestoreType
    {
        None,
        InTime,
        InHalfTimeBuilder
    }

    [Flags]
    public enum ShopProblems
    {
        None = 0,
        DependencyIssue = 1,
        NotEnoughResourcesMoney = 2,
        NotEnoughResourcesXp = 4,
        NotEnoughResourcesBoosters = 8,
        NotEnoughBuildingSlots = 16,
        NotEnoughSpaceForPlayer = 32,
        UpgradeNotFound = 64,
        MaxLevelAlreadyReached = 128,
        NotEnoughVipLevel = 256,
        NotEnoughTrainingSlots = 512,
        NotEnoughMasterClassSlots = 1024,
        NotEnoughDoctor = 2048,
        NotEnoughSurgeon = 4096,
        TooHighManagerLevel = 8192,
        NotEnoughResourcesProPoints = 16384,
        NotEnoughBuildingUpgrade = 32768,
        NotEnoughContracts = 65536,
        /// <summary>
        /// 131072 is bit 17, well inside the int range.
        /// </summary>
        MaxLevelAndTalentAlreadyReached = 131072
    }

    public enum Staff
    {
        Builder,
        Coach,
        Player
    }

    public enum Top100RatingChange
    {
        None,
        Up,
        Down
    }

    public enum Top100RatingType
    {
        Global,
        Local
    }
}
