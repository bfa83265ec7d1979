/// <summary>
/// Two icon colours: Green = 0 and Yellow = 1.
/// </summary>
public enum IconColor
{
    Green,
    Yellow
}
