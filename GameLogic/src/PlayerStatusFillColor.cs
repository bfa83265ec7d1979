/// <summary>
/// Five status states, from Off = 0 through BigProblem = 4.
/// </summary>
public enum PlayerStatusFillColor
{
        Off,
        Selected,
        Drag,
        SmallProblem,
        BigProblem
}
