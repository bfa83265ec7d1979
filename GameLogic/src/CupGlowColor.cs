public enum CupGlowColor
{
    /// <summary>
    /// White = 0, then the metals Bronze, Silver and Gold at 1, 2 and 3.
    /// </summary>
    White,
    Bronze,
    Silver,
    Gold
}
