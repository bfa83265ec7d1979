public enum LeagueLightningColorStyle
{
    /// <summary>
    /// Same nine tiers and values as LeagueBokehColorStyle, from Beginner = 0 to Legend = 8.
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
