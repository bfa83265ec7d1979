/// <summary>
/// Same six tiers and values as PackAlphaRarityColor, from Common = 0 to Royal = 5.
/// </summary>
public enum PackBgRarityColor
{
        Common,
        Rare,
        Unique,
        Legendary,
        OBMENO,
        Royal
}
