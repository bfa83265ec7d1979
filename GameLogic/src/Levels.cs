/// <summary>
/// Two level states: AcceptLevel = 0, which is the default, and NeedToUpgrade = 1.
/// </summary>
public enum Levels
{
    AcceptLevel,
    NeedToUpgrade
}
