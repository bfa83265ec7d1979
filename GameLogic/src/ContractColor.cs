public enum ContractColor : int
{
    /// <summary>
    /// Three contract tiers with explicit int backing: Rare = 0, Unique = 1, Legendary = 2.
    /// </summary>
    Rare,
    Unique,
    Legendary
}
