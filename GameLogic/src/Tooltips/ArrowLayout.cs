/*
 * Top, CenterVertical, Bottom take 0 to 2; Left, CenterHorizontal, Right take 3 to 5.
 */
namespace Tooltips
{
    public enum ArrowLayout
    {
        Top,
        CenterVertical,
        Bottom,
        Left,
        CenterHorizontal,
        Right
    }
}
