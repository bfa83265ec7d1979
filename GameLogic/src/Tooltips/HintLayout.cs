/*
 * Six hint placements, Top 0 to Vertical 5; Top is the default.
 */
namespace Tooltips
{
    public enum HintLayout
    {
        Top,
        Bottom,
        Left,
        Right,
        Horizontal,
        Vertical
    }
}
