/// <summary>
/// Nine reward kinds, from Xp = 0 through ManagerXp = 8.
/// </summary>
public enum ResourceRewardAlpha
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
