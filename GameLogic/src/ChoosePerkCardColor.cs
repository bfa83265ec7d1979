public enum ChoosePerkCardColor
{
    /// <summary>
    /// Two perk card colours: Perk = 0, which is the default, and Locked = 1.
    /// </summary>
    Perk,
    Locked
}
