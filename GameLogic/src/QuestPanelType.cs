/// <summary>
/// Two panel types: Daily = 0, which is the default, and Achievement = 1.
/// </summary>
public enum QuestPanelType
{
    Daily,
    Achievement
}
