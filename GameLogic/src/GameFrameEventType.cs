public enum GameFrameEventType
{
    /// <summary>
    /// Frame event kinds in upper case: TIME_INFO = 0, GOAL = 1 and PERK = 2.
    /// </summary>
    TIME_INFO,
    GOAL,
    PERK
}
