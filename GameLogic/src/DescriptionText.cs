public enum DescriptionText
{
    /// <summary>
    /// Two description styles: BaseStyle = 0, which is the default, and NotActive = 1.
    /// </summary>
    BaseStyle,
    NotActive
}
