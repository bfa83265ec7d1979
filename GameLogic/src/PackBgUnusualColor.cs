/// <summary>
/// Same three members and values as PackAlphaUnusualColor: Manager = 0, Orange = 1, Silver = 2.
/// </summary>
public enum PackBgUnusualColor
{
        Manager,
        Orange,
        Silver
}
