/// <summary>
/// Three count colours: Min = 0, Unselected = 1 and Selected = 2.
/// </summary>
public enum PlayersCountColors
{
    Min,
    Unselected,
    Selected
}
