/// <summary>
/// Boots look: the base style or the OBMENO variant.
/// </summary>
public enum BootsStyle
{
    BaseStyle,
    OBMENO
}
