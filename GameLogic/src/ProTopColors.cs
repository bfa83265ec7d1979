/// <summary>
/// Pro = 0 and Top = 1, the reverse of ProTop11's order.
/// </summary>
public enum ProTopColors
{
    Pro,
    Top
}
