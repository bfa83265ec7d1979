/// <summary>
/// Three unusual colours: Manager = 0, Orange = 1 and Silver = 2.
/// </summary>
public enum PackAlphaUnusualColor
{
    Manager,
    Orange,
    Silver
}
