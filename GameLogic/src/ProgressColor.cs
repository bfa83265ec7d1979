/// <summary>
/// Five states, from Current = 0 through Empty = 4; Empty is last, so it is not the default.
/// </summary>
public enum ProgressColor
{
    Current,
    Done,
    Win,
    Defeat,
    Empty
}
