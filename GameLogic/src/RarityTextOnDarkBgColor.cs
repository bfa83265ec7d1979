/// <summary>
/// Rarity text on a dark background, same 0 to 6 order.
/// </summary>
public enum RarityTextOnDarkBgColor
{
    rarity1, // Common
    rarity2, // Rare
    rarity3, // Unique
    rarity4, // Legendary
    rarity5, // OBMENO
    rarity6, // WC
    rarity7 // Superior
}
