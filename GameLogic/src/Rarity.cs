/// <summary>
/// Rarity values 0 to 6 go from Common to Superior; the fifth member is spelled ratity5.
/// </summary>
public enum Rarity : int
{
    rarity1, // Common
    rarity2, // Rare
    rarity3, // Unique
    rarity4, // Legendary
    ratity5, // OBMENO
    rarity6, // WC
    rarity7 // Superior
}
