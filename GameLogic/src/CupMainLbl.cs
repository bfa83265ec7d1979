public enum CupMainLbl
{
    /// <summary>
    /// Same three tiers and values as CupLbl: Bronze = 0, Silver = 1, Gold = 2.
    /// </summary>
    Bronze,
    Silver,
    Gold
}
