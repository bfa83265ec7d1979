/// <summary>
/// Two injury text colours: Light = 0 and Hard = 1.
/// </summary>
public enum InjuriesTextColor
{
    Light,
    Hard
}
