/// <summary>
/// Four text colour keys for a bottom label, valued Recommended = 0 through Timer = 3.
/// </summary>
public enum BottomTextColor
{
    Recommended,
    Completed,
    BuildingName,
    Timer
}
