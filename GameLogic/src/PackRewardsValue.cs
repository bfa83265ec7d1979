public enum PackRewardsValue
{
        /// <summary>
        /// Same order and values as PackRewardsName, plus DefeatReward = 15 at the end.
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
        DrawReward,
        DefeatReward
}
