/// <summary>
/// Match name outline, same 0 to 6 order as Rarity.
/// </summary>
public enum RarityOutlineNameForMatch
{
    rarity1, // Common
    rarity2, // Rare
    rarity3, // Unique
    rarity4, // Legendary
    rarity5, // OBMENO
    rarity6, // WC
    rarity7 // Superior
}
