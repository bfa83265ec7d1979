/// <summary>
/// Bronze = 0, Silver = 1, Gold = 2; Bronze is 0 here but 1 in CupGlowColor.
/// </summary>
public enum CupLbl {
    Bronze,
    Silver,
    Gold
}
