/// <summary>
/// Two states: Available = 0, which is the default, and Mastered = 1.
/// </summary>
public enum MKBlockedColor
{
    Available,
    Mastered
}
