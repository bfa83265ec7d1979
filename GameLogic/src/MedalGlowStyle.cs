/// <summary>
/// Three medal glows: BaseStyle = 0, Victory = 1 and Defeat = 2.
/// </summary>
public enum MedalGlowStyle
{
        BaseStyle,
        Victory,
        Defeat
}
