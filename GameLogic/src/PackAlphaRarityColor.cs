/// <summary>
/// Six rarity tiers, valued Common = 0 through Royal = 5.
/// </summary>
public enum PackAlphaRarityColor
{
        Common,
        Rare,
        Unique,
        Legendary,
        OBMENO,
        Royal
}
