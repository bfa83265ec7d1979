/// <summary>
/// Reward image styles of a pack opening.
/// </summary>
public enum PackRewardsImages
{
    Limited
}
