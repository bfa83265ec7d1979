public enum ContractsBGColor
{
    /// <summary>
    /// Seven contract background tiers, valued Common = 0 up to Superior = 6.
    /// </summary>
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Superior
}
