public enum PlayerCellSubstitute
{
    /// <summary>
    /// Three substitute markers: None = 0, which is the default, PlayerIn = 1 and PlayerOut = 2.
    /// </summary>
    None,
    PlayerIn,
    PlayerOut
}
