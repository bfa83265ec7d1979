/// <summary>
/// Nine league tiers from Beginner = 0 through Legend = 8, with Professionsl at 6.
/// </summary>
public enum LeagueBigGlowColorStyle
{
    Beginner,
    Novice,
    Amateur,
    Challenger,
    Prodigy,
    Master,
    Professionsl,
    AllStar,
    Legend
}
