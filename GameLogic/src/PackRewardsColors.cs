public enum PackRewardsColors
{
        /// <summary>
        /// Name and value pairs for four currencies fill 0 to 7, and their particles fill 8 to 11.
        /// The inaccessible, draw and defeat keys take 12 to 17. Contract name and value pairs take
        /// 18 to 25, and transparent contract colours take 26 to 28, with no Superior transparent
        /// key.
        /// </summary>
        MoneyName,
        MoneyValue,
        ProPointsName,
        ProPointsValue,
        BoostersName,
        BoostersValue,
        ExpName,
        ExpValue,
        MoneyParticles,
        ProPointsParticles,
        BoostersParticles,
        ExpParticles,
        InaccessibleRewardColor,
        InaccessibleRewardName,
        InaccessibleRewardValue,
        DrawRewardName,
        DrawRewardValue,
        DefeatRewardValue,
        RareContractName,
        RareContractValue,
        UniqueContractName,
        UniqueContractValue,
        LegendaryContractName,
        LegendaryContractValue,
        SuperiorContractName,
        SuperiorContractValue,
        RareContractTransparent,
        UniqueContractTransparent,
        LegendaryContractTransparent
}
