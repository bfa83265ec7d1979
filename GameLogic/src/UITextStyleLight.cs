/// <summary>
/// Text colours on light backgrounds.
/// </summary>
public enum UITextStyleLight
{
    Default,
    Golden,
    White
}
