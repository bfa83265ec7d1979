/// <summary>
/// Shadow colours of the match rewards window by result.
/// </summary>
public enum MatchRewardsShadow
{
    RewardWinShadowColor,
    RewardLoseShadowColor,
    RewardDrawShadowColor
}
