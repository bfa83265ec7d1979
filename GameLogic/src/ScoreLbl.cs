/// <summary>
/// Three score labels: Win = 0, Lose = 1 and MyTeam = 2.
/// </summary>
public enum ScoreLbl
{
    Win,
    Lose,
    MyTeam
}
