/// <summary>
/// Three row styles: even = 0, uneven = 1 and selected = 2.
/// </summary>
public enum Rows
{
    even,
    uneven,
    selected
}
