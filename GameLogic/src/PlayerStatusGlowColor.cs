/// <summary>
/// Same five states and values as PlayerStatusFillColor, from Off = 0 to BigProblem = 4.
/// </summary>
public enum PlayerStatusGlowColor
{
        Off,
        Selected,
        Drag,
        SmallProblem,
        BigProblem
}
