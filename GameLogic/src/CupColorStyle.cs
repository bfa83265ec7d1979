public enum CupColorStyle
{
    /// <summary>
    /// Cup styles: BaseStyle = 0 is the default, followed by Disabled = 1 and Preview = 2.
    /// </summary>
    BaseStyle,
    Disabled,
    Preview
}
