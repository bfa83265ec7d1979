/// <summary>
/// Four reward tiers with no Common member, so Rare is 0 and Royal is 3.
/// </summary>
public enum BoosterpackReward : int
{
    Rare,
    Unique,
    Legendary,
    Royal
}
