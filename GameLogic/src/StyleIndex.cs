/// <summary>
/// Entries of the team level item styles: background, value and caption, each plain and PRO.
/// </summary>
public enum StyleIndex
{
    TeamLevelItemBack,
    TeamLevelItemBackPRO,
    TeamLevelItemValue,
    TeamLevelItemValuePRO,
    TeamLevelItemText,
    TeamLevelItemTextPRO
}
