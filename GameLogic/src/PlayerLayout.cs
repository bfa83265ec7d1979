/// <summary>
/// Seven layouts, from Default = 0 through YouInProgress = 6.
/// </summary>
public enum PlayerLayout
{
    Default,
    Defeat,
    YourVictory,
    YourDefeat,
    YouReady,
    NotActive,
    YouInProgress
}
