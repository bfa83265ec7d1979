/// <summary>
/// Player name colour per rarity; WC sits between OBMENO and Superior.
/// </summary>
public enum PlayerName
{
        Common,
        Rare,
        Unique,
        Legendary,
        OBMENO,
        WC,
        Superior
}
