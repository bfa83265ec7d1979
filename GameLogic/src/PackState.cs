public enum PackState
{
    /// <summary>
    /// OpeningComplete is 0, so an unset PackState reads as complete, not as OpeningNotStarted = 2.
    /// </summary>
    OpeningComplete,
    OpeningInProgress,
    OpeningNotStarted
}
