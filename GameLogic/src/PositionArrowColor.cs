/// <summary>
/// Two arrow colours: Down = 0, which is the default, and Up = 1.
/// </summary>
public enum PositionArrowColor
{
    Down,
    Up
}
