/// <summary>
/// Matches BoosterpackReward member for member: Rare = 0, Unique = 1, Legendary = 2, Royal = 3.
/// </summary>
public enum BoosterpackRewardMainColor : int
{
    Rare,
    Unique,
    Legendary,
    Royal
}
