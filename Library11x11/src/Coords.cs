/*
 * Plane point or vector with component-wise arithmetic; every operator builds a new Coords and
 * leaves its operands unchanged, and equality delegates to GMath.Compare on each axis.
 */
using System;

namespace Library11x11
{
    /// <summary>
    /// Точка или вектор на плоскости поля.
    /// </summary>
    [Serializable]
    public struct Coords
    {
        public double X;
        public double Y;

        public Coords(double x, double y)
        {
            X = x;
            Y = y;
        }

        public Coords(Coords coords)
        {
            X = coords.X;
            Y = coords.Y;
        }

        /// <summary>
        /// Точки равны, если совпадают с допуском GMath.
        /// </summary>
        public static bool operator ==(Coords a, Coords b)
        {
            // Each axis must differ by less than GMath's tolerance, so (1, 2) equals (1.0000005,
            // 2), while (1, 2) and (1.00001, 2) differ.
            return GMath.Compare(a.X, b.X) && GMath.Compare(a.Y, b.Y);
        }

        public static bool operator !=(Coords a, Coords b)
        {
            return !(a == b);
        }

        public static Coords operator +(Coords a, Coords b)
        {
            return new Coords(a.X + b.X, a.Y + b.Y);
        }

        public static Coords operator -(Coords a, Coords b)
        {
            return new Coords(a.X - b.X, a.Y - b.Y);
        }

        public static Coords operator *(Coords a, double k)
        {
            return new Coords(a.X * k, a.Y * k);
        }

        public static Coords operator /(Coords a, double k)
        {
            // Divides each axis by k; for k = 0 the result follows IEEE division and gives
            // infinities or NaN.
            return new Coords(a.X / k, a.Y / k);
        }

        public override string ToString()
        {
            return "(" + X + ", " + Y + ")";
        }
    }
}
