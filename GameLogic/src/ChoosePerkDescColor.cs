public enum ChoosePerkDescColor
{
    /// <summary>
    /// Same values as ChoosePerkCardColor, but the second member is named Lock rather than Locked.
    /// </summary>
    Perk,
    Lock
}
