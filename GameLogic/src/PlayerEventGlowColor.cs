/// <summary>
/// The injuries are 0 and 1, followed by RedCard = 2 and YellowCard = 3.
/// </summary>
public enum PlayerEventGlowColor
{
    MinorInjury,
    HeavyInjury,
    RedCard,
    YellowCard
}
