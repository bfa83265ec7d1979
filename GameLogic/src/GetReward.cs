public enum GetReward
{
    /// <summary>
    /// Three keys per reward, in the order big glow, glow, then alpha gradient or alpha glow, so
    /// each reward starts at a multiple of three; for example, MoneyGlow = 2 × 3 + 1 = 7, and the
    /// Superior contract keys span 24 to 26.
    /// </summary>
    ExpBigGlow,
    ExpGlow,
    ExpAlphaGradient,
    ProBigGlow,
    ProGlow,
    ProAlphaGradient,
    MoneyBigGlow,
    MoneyGlow,
    MoneyAlphaGradient,
    BoosterBigGlow,
    BoosterGlow,
    BosterAlphaGradient,
    RateContractBigGlow,
    RareContractGlow,
    RareContractAlphaGlow,
    UniqueContractBigGlow,
    UniqueContractGlow,
    UniqueContractAlphaGlow,
    LegendContractBigGlow,
    LegendContractGlow,
    LegendContractAlphaGlow,
    ManagerExperienceBigGlow,
    ManagerExperienceGlow,
    ManagerExperienceAlphaGlow,
    SuperiorContractBigClow,
    SuperiorContractGlow,
    SuperiorContractAlphaGlow
}
