public enum PackRewardsName
{
        /// <summary>
        /// Fifteen reward names from Money = 0 through DrawReward = 14; the four contract kinds sit
        /// at 9 to 12.
        /// </summary>
        Money,
        Xp,
        Boosters,
        ProPoints,
        VipPoints,
        PvpRating,
        ManagerXp,
        Elo,
        Medkit,
        RareContract,
        UniqueContract,
        LegendaryContract,
        SuperiorContract,
        InaccessibleReward,
        DrawReward
}
