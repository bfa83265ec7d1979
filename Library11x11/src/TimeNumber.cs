namespace Library11x11
{
    /// <summary>
    /// Периоды матча. Оба тайма дополнительного времени идут под одним EXTRA_TIME.
    /// </summary>
    public enum TimeNumber
    {
        FIRST_TIME,
        SECOND_TIME,
        EXTRA_TIME,
        PENALTY_SHOOTOUT
    }
}
