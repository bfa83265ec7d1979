public enum HintHeaderTextColor
{
    /// <summary>
    /// Eight header colours from Common = 0 to Manager = 7, with Champion in slot 5.
    /// </summary>
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Champion,
    Superior,
    Manager
}
