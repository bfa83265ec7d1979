// DOTween stand-in: the eases the client uses, and the curve of each. Unset is the default ease,
// OutQuad.
namespace DG.Tweening
{
    /// <summary>
    /// This stub's Ease stops at InOutQuart, whereas DOTween's own enum goes on with further eases
    /// such as Expo, Circ, Elastic, Back and Bounce.
    /// </summary>
    public enum Ease
    {
        Unset = 0,
        Linear = 1,
        InSine = 2,
        OutSine = 3,
        InOutSine = 4,
        InQuad = 5,
        OutQuad = 6,
        InOutQuad = 7,
        InCubic = 8,
        OutCubic = 9,
        InOutCubic = 10,
        InQuart = 11,
        OutQuart = 12,
        InOutQuart = 13
    }

    internal static class EaseCurve
    {
        /// <summary>The eased share of the way at the share t of the time (both 0 to 1).</summary>
        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - (float)System.Math.Cos(t * System.Math.PI / 2);
                case Ease.OutSine: return (float)System.Math.Sin(t * System.Math.PI / 2);
                case Ease.InOutSine: return -0.5f * ((float)System.Math.Cos(System.Math.PI * t) - 1f);
                case Ease.InQuad: return In(t, 2);
                case Ease.InOutQuad: return InOut(t, 2);
                case Ease.InCubic: return In(t, 3);
                case Ease.OutCubic: return Out(t, 3);
                case Ease.InOutCubic: return InOut(t, 3);
                case Ease.InQuart: return In(t, 4);
                case Ease.OutQuart: return Out(t, 4);
                case Ease.InOutQuart: return InOut(t, 4);
                default: return Out(t, 2);
            }
        }

        static float In(float t, int power)
        {
            return (float)System.Math.Pow(t, power);
        }

        static float Out(float t, int power)
        {
            return 1f - (float)System.Math.Pow(1f - t, power);
        }

        static float InOut(float t, int power)
        {
            return t < 0.5f ? In(t * 2f, power) / 2f : 0.5f + Out(t * 2f - 1f, power) / 2f;
        }
    }
}
