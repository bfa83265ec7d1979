/// <summary>
/// Two lock text styles: RegularLock = 0 and MasteredLock = 1.
/// </summary>
public enum MKBlockedTextStyle
{
    RegularLock,
    MasteredLock
}
