/// <summary>
/// Glow colours of the match rewards window by result.
/// </summary>
public enum MatchRewardsGlow
{
    Win,
    Lose,
    Draw
}
