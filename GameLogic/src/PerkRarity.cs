/// <summary>
/// A perk's level, from the first to the third.
/// </summary>
public enum PerkRarity
{
    Bronze = 1,
    Silver,
    Gold
}
