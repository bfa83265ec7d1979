/*
 * Blend tree kinds valued 0, 1, 2; the leading underscore makes digit-first names legal.
 */
namespace PostProcessor3d
{
    public enum BlendTreeType
    {
        _0D, _1D, _2D
    }
}
