public enum ChoosePerkNameColor
{
    /// <summary>
    /// Same member names and values as ChoosePerkCardColor: Perk = 0 and Locked = 1.
    /// </summary>
    Perk,
    Locked
}
