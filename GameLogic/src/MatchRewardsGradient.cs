/// <summary>
/// Gradient colours of the match rewards window by result.
/// </summary>
public enum MatchRewardsGradient
{
    PlayerWin,
    PlayerLose,
    PlayerDraw
}
