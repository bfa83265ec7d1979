/// <summary>
/// Eight badge colours; Pro = 7 comes last, after the two darker yellow shades.
/// </summary>
public enum LblBadgeColors
{
    Green,
    Blue,
    Yellow,
    Red,
    Gray,
    YellowDark,
    YellowSuperDark,
    Pro
}
