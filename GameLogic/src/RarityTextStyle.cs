/// <summary>
/// Seven tiers from Common = 0 to Superior = 6, using the names Epic, Legend and WorldCup.
/// </summary>
public enum RarityTextStyle
{
    Common,
    Rare,
    Epic,
    Legend,
    OBMENO,
    WorldCup,
    Superior
}
