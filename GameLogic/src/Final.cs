public enum Final
{
    /// <summary>
    /// Four final states, from NotCollected = 0, which is the default, through Lose = 3.
    /// </summary>
    NotCollected,
    Collected,
    Win,
    Lose
}
