/// <summary>
/// Regular = 0 and Player = 1, then Gold, Silver and Bronze at 2 to 4.
/// </summary>
public enum RateNumberColor
{
    Regular,
    Player,
    Gold,
    Silver,
    Bronze
}
