/*
 * Supplies tolerant comparisons, thin min, max and rounding wrappers, and series-based Exp, Log,
 * Pow and trigonometry. Exp, Sin and Cos reduce the argument with the split high and low
 * constants, and Log splits it into mantissa and exponent. Each then sums a fixed number of series
 * terms and rebuilds the result by exponent scaling, an added multiple of ln 2 or the quadrant.
 * Atan narrows its argument by identities, and Pow and Asin are built on the others. No state is
 * held.
 */
using System;

namespace Library11x11
{
    /// <summary>
    /// Математика генератора. Матч по одному зерну должен получаться одинаковым на всех
    /// устройствах, поэтому трансцендентные функции считаются здесь рядами только сложением,
    /// умножением и делением, а не системной библиотекой, чей последний знак зависит от платформы.
    /// Сравнения идут с допуском EPS.
    /// </summary>
    public static class GMath
    {
        public const double PI = 3.14159265358979323846;
        /// <summary>
        /// Tolerance for every comparison below: Compare needs a gap under EPS, while Less and
        /// Greater need one larger than EPS.
        /// </summary>
        private const double EPS = 0.000001;

        private const double HALF_PI = PI / 2;
        // pi/2 и ln 2 разбиты на старшую часть, точно умножаемую на небольшое целое, и остаток.
        private const double HALF_PI_HI = 1.57079632673412561417;
        private const double HALF_PI_LO = 6.07710050650619224932e-11;
        private const double LN2_HI = 6.93147180369123816490e-01;
        private const double LN2_LO = 1.90821492927058770002e-10;
        private const double SQRT3 = 1.73205080756887729353;
        private const double TAN_PI_12 = 0.26794919243112270647;

        #region Сравнения

        public static bool Compare(double a, double b)
        {
            return Math.Abs(a - b) < EPS;
        }

        public static bool Less(double a, double b)
        {
            // Less(1, 1.0000005) is false because the gap is under EPS, so both LessOrEqual and
            // GreaterOrEqual hold for such near-equal pairs.
            return a < b - EPS;
        }

        public static bool Greater(double a, double b)
        {
            return a > b + EPS;
        }

        public static bool LessOrEqual(double a, double b)
        {
            return !Greater(a, b);
        }

        public static bool GreaterOrEqual(double a, double b)
        {
            return !Less(a, b);
        }

        #endregion

        #region Округления и простые функции

        public static double Abs(double value)
        {
            return Math.Abs(value);
        }

        public static int Abs(int value)
        {
            return Math.Abs(value);
        }

        public static double Min(double a, double b)
        {
            return a < b ? a : b;
        }

        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }

        public static double Max(double a, double b)
        {
            return a > b ? a : b;
        }

        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }

        public static int Floor(double value)
        {
            return (int)Math.Floor(value);
        }

        public static double Truncate(double value)
        {
            return Math.Truncate(value);
        }

        /// <summary>
        /// До целого, половина - к чётному.
        /// </summary>
        public static double Round(double value)
        {
            return Math.Round(value);
        }

        /// <summary>
        /// До digits знаков после точки, половина - к чётному.
        /// </summary>
        public static double Round(double value, int digits)
        {
            // scale is 10^digits, built by repeated multiplication, and stays 1 for zero or
            // negative digits; Round(0.125, 2) scales to 12.5, rounds to 12 and gives 0.12.
            double scale = 1;
            for (int i = 0; i < digits; i++)
                scale *= 10;
            return Math.Round(value * scale) / scale;
        }

        /// <summary>
        /// Корень IEEE округляется точно, поэтому одинаков везде.
        /// </summary>
        public static double Sqrt(double value)
        {
            return Math.Sqrt(value);
        }

        #endregion

        #region Степени и логарифмы

        public static double Exp(double x)
        {
            if (double.IsNaN(x))
                return double.NaN;
            if (x > 709.8)
                return double.PositiveInfinity;
            if (x < -745.2)
                return 0;

            // x = k ln2 + r, |r| <= ln2 / 2
            double k = Math.Round(x / (LN2_HI + LN2_LO));
            // The product of k and the high part subtracts without rounding, and the low part
            // corrects afterwards; x = 1 gives k = 1 and r of about 0.3069.
            double r = (x - k * LN2_HI) - k * LN2_LO;

            double sum = 1;
            double term = 1;
            // Sixteen Taylor terms of e^r, each built from the previous one; for x = 1 the sum is
            // about 1.3591.
            for (int n = 1; n <= 16; n++)
            {
                term *= r / n;
                sum += term;
            }
            // Scaling by 2^k changes only the exponent while the result stays normal, so 1.3591
            // times 2 gives about 2.718.
            return scaleByPowerOfTwo(sum, (int)k);
        }

        /// <summary>
        /// Натуральный логарифм.
        /// </summary>
        public static double Log(double x)
        {
            if (double.IsNaN(x) || x < 0)
                return double.NaN;
            if (x == 0)
                return double.NegativeInfinity;
            if (double.IsPositiveInfinity(x))
                return x;

            // x = m 2^e, sqrt(1/2) <= m < sqrt(2)
            int e = 0;
            // Subnormal inputs have no usable exponent field, so they are first scaled by 2^54,
            // and e starts at -54 to cancel that.
            if (x < 2.2250738585072014e-308)
            {
                x *= 18014398509481984.0; // 2^54
                e = -54;
            }
            long bits = BitConverter.DoubleToInt64Bits(x);
            e += (int)((bits >> 52) & 0x7FF) - 1023;
            // Keeps the mantissa bits and sets the exponent field to the bias 1023, which puts m
            // in [1, 2); the line before reads the unbiased exponent into e.
            double m = BitConverter.Int64BitsToDouble((bits & 0x000FFFFFFFFFFFFFL) | 0x3FF0000000000000L);
            // Halving moves m into [sqrt(1/2), sqrt 2) and raises e; Log(8) gives m = 1, e = 3, s
            // = 0 and 3 ln 2, about 2.0794.
            if (m > 1.41421356237309504880)
            {
                m /= 2;
                e++;
            }

            // ln m = 2 atanh s, s = (m - 1) / (m + 1), |s| < 0.172
            double s = (m - 1) / (m + 1);
            double s2 = s * s;
            double power = s;
            double sum = 0;
            for (int n = 1; n <= 27; n += 2)
            {
                sum += power / n;
                power *= s2;
            }
            // The small low part of e ln 2 is added before the large high part.
            return 2 * sum + e * LN2_LO + e * LN2_HI;
        }

        public static double Log(double x, double newBase)
        {
            return Log(x) / Log(newBase);
        }

        /// <summary>
        /// Целая степень считается умножениями, остальные - через экспоненту.
        /// </summary>
        public static double Pow(double x, double y)
        {
            // This is checked before NaN, so any x, NaN included, raised to the power 0 gives 1.
            if (y == 0)
                return 1;
            if (double.IsNaN(x) || double.IsNaN(y))
                return double.NaN;

            // Integer exponents go by repeated squaring; for y = 5, binary 101, result collects x
            // and x^4.
            if (y == Math.Truncate(y) && Math.Abs(y) <= int.MaxValue)
            {
                long n = (long)Math.Abs(y);
                double result = 1;
                double factor = x;
                while (n > 0)
                {
                    if ((n & 1) == 1)
                        result *= factor;
                    factor *= factor;
                    n >>= 1;
                }
                // A negative integer exponent takes the reciprocal, so Pow(0, -1) is 1/0, positive
                // infinity.
                return y < 0 ? 1 / result : result;
            }

            // A negative base with a non-integer exponent gives NaN; a zero base gives 0 or
            // infinity by the sign of y.
            if (x < 0)
                return double.NaN;
            if (x == 0)
                return y > 0 ? 0 : double.PositiveInfinity;
            return Exp(y * Log(x));
        }

        private static double scaleByPowerOfTwo(double value, int power)
        {
            // Building 2^power from the exponent field power + 1023 is exact only within the
            // normal range, so steps of 2^±1000 first bring power into [-1000, 1000].
            while (power > 1000)
            {
                value *= BitConverter.Int64BitsToDouble((long)(1000 + 1023) << 52);
                power -= 1000;
            }
            while (power < -1000)
            {
                value *= BitConverter.Int64BitsToDouble((long)(-1000 + 1023) << 52);
                power += 1000;
            }
            return value * BitConverter.Int64BitsToDouble((long)(power + 1023) << 52);
        }

        #endregion

        #region Тригонометрия

        public static double Sin(double x)
        {
            if (double.IsNaN(x) || double.IsInfinity(x))
                return double.NaN;
            int quadrant;
            double r = reduceHalfPi(x, out quadrant);
            // Sin(r + k pi/2) by quadrant: Sin(2) has k = 1 and r of about 0.4292, and returns
            // cosSeries(r), about 0.9093.
            switch (quadrant)
            {
                case 0: return sinSeries(r);
                case 1: return cosSeries(r);
                case 2: return -sinSeries(r);
                default: return -cosSeries(r);
            }
        }

        public static double Cos(double x)
        {
            if (double.IsNaN(x) || double.IsInfinity(x))
                return double.NaN;
            int quadrant;
            double r = reduceHalfPi(x, out quadrant);
            switch (quadrant)
            {
                case 0: return cosSeries(r);
                case 1: return -sinSeries(r);
                case 2: return -cosSeries(r);
                default: return sinSeries(r);
            }
        }

        public static double Atan(double x)
        {
            if (double.IsNaN(x))
                return double.NaN;
            if (x < 0)
                return -Atan(-x);
            // For x above 1, atan x = pi/2 - atan(1/x) brings the argument into [0, 1].
            if (x > 1)
                return HALF_PI - Atan(1 / x);
            // The identity atan x = pi/6 + atan((x sqrt 3 - 1)/(sqrt 3 + x)) leaves an argument
            // within ±tan(pi/12); x = 1 maps to about 0.2679, giving pi/4.
            if (x > TAN_PI_12)
                return PI / 6 + atanSeries((x * SQRT3 - 1) / (SQRT3 + x));
            return atanSeries(x);
        }

        /// <summary>
        /// Угол вектора (x, y) от -pi до pi; для нулевого вектора 0.
        /// </summary>
        public static double Atan2(double y, double x)
        {
            if (x > 0)
                return Atan(y / x);
            // For negative x, pi is added or subtracted by the sign of y; (y, x) = (1, -1) gives
            // 3pi/4, and y = 0 gives pi.
            if (x < 0)
                return y >= 0 ? Atan(y / x) + PI : Atan(y / x) - PI;
            if (y > 0)
                return HALF_PI;
            if (y < 0)
                return -HALF_PI;
            return 0;
        }

        public static double Asin(double x)
        {
            if (x > 1 || x < -1)
                return double.NaN;
            return Atan2(x, Math.Sqrt(1 - x * x));
        }

        /// <summary>
        /// x = k pi/2 + r, |r| &lt;= pi/4; quadrant - k по модулю 4.
        /// </summary>
        private static double reduceHalfPi(double x, out int quadrant)
        {
            double k = Math.Round(x / HALF_PI);
            // The double modulo keeps the quadrant non-negative: k = -1 gives -1 % 4 = -1, then 3.
            quadrant = (int)(((long)k % 4 + 4) % 4);
            return (x - k * HALF_PI_HI) - k * HALF_PI_LO;
        }

        private static double sinSeries(double r)
        {
            double r2 = r * r;
            double term = r;
            double sum = r;
            for (int n = 2; n <= 18; n += 2)
            {
                // Each term is the previous one times -r^2 / (n(n + 1)), giving odd powers up to
                // r^19.
                term *= -r2 / (n * (n + 1));
                sum += term;
            }
            return sum;
        }

        private static double cosSeries(double r)
        {
            double r2 = r * r;
            double term = 1;
            double sum = 1;
            for (int n = 1; n <= 19; n += 2)
            {
                term *= -r2 / (n * (n + 1));
                sum += term;
            }
            return sum;
        }

        private static double atanSeries(double x)
        {
            double x2 = x * x;
            double power = x;
            double sum = 0;
            for (int n = 1; n <= 31; n += 2)
            {
                // Bit 2 of n alternates the sign: n = 1, 5, 9 add and n = 3, 7, 11 subtract.
                sum += ((n & 2) == 0 ? power : -power) / n;
                power *= x2;
            }
            return sum;
        }

        #endregion
    }
}
