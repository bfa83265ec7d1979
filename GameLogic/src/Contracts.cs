public enum Contracts
{
    /// <summary>
    /// The first fifteen members run kind × 3 + tier, so UniquePen = 2 × 3 + 1 = 7; the Superior
    /// assets follow at 15 through 19.
    /// </summary>
    IconRarePlayerYellow,
    IconUniquePlayerPurpur,
    IconLegendPlayerBlue,
    BGRareYellow,
    BGUniquePurpur,
    BGLegendaryBlue,
    RarePen,
    UniquePen,
    LegendaryPen,
    RareContract,
    UniqueContract,
    LegendaryContract,
    RareText,
    UniqueText,
    LegendaryText,
    IconSuperiorPlayerOrange,
    BGSuperiorOrange,
    SuperiorPen,
    SuperiorContract,
    SuperiorText
}
