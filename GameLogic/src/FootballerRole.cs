public enum FootballerRole
{
    /// <summary>
    /// Three set-piece roles: FreeKick = 0, Corner = 1 and Penalty = 2.
    /// </summary>
    FreeKick,
    Corner,
    Penalty
}
