/// <summary>
/// Same nine members and values as ResourceRewardAlpha, from Xp = 0 to ManagerXp = 8.
/// </summary>
public enum ResourceRewardGlow
{
        Xp,
        ProPoints,
        Money,
        Boosters,
        RareContract,
        UniqueContract,
        LegendaryContract,
        SuperiorContract,
        ManagerXp
}
