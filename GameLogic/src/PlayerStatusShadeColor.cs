/// <summary>
/// Same five states and values as PlayerStatusFillColor, from Off = 0 to BigProblem = 4.
/// </summary>
public enum PlayerStatusShadeColor
{
        Off,
        Selected,
        Drag,
        SmallProblem,
        BigProblem
}
