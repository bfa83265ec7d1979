/// <summary>
/// Eight keys for a pack-opening spark style, valued Common = 0 through Manager = 7.
/// </summary>
public enum BoosterpackOpeningSpark2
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
