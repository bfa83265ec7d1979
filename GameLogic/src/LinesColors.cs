/// <summary>
/// BaseStyle = 0, then YourVictory, YourProgress and NotActive at 1 to 3.
/// </summary>
public enum LinesColors
{
    BaseStyle,
    YourVictory,
    YourProgress,
    NotActive
}
