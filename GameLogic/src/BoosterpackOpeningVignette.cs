/// <summary>
/// Same eight members and values as BoosterpackOpeningSpark2, from Common = 0 to Manager = 7.
/// </summary>
public enum BoosterpackOpeningVignette
{
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Orange,
    Manager
}
