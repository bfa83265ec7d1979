public enum ContractsCounterRequired
{
    /// <summary>
    /// Same seven tiers and values as ContractsBGColor, Common = 0 through Superior = 6.
    /// </summary>
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Superior
}
