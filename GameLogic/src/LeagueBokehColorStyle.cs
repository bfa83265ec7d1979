public enum LeagueBokehColorStyle
{
    /// <summary>
    /// Nine league tiers from Beginner = 0 through Legend = 8, with Professional at 6.
    /// </summary>
    Beginner,
    Novice,
    Amateur,
    Challenger,
    Prodigy,
    Master,
    Professional,
    AllStar,
    Legend
}
