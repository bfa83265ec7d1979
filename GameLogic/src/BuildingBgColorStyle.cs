public enum BuildingBgColorStyle
{
    /// <summary>
    /// Two building background styles: BaseStyle = 0, which is the default, and BuildingInProgress
    /// = 1.
    /// </summary>
    BaseStyle,
    BuildingInProgress
}
