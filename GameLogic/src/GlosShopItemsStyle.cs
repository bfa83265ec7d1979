public enum GlosShopItemsStyle
{
    /// <summary>
    /// Four shop item glow styles: XP = 0, Boosters = 1, PRO = 2 and Money = 3.
    /// </summary>
    XP,
    Boosters,
    PRO,
    Money
}
