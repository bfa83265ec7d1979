public enum GeneralTactic
{
    /// <summary>
    /// Two tactic extremes: Max = 0, which is the default, and Min = 1.
    /// </summary>
    Max,
    Min
}
