/// <summary>
/// Two bottom-label styles; Recommended is 0 and is therefore the default value.
/// </summary>
public enum BottomTextStyle
{
    Recommended,
    Normal
}
