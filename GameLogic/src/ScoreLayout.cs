/// <summary>
/// BaseStyle = 0, then YouReady, YourVictory, YourDefeat and NotActive at 1 to 4.
/// </summary>
public enum ScoreLayout
{
    BaseStyle,
    YouReady,
    YourVictory,
    YourDefeat,
    NotActive
}
