using System;

namespace Library11x11
{
    /// <summary>
    /// Точка или вектор в пространстве; Z - высота над полем.
    /// </summary>
    [Serializable]
    public struct Coords3d
    {
        public double X;
        public double Y;
        public double Z;

        public Coords3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Точка поля на земле, Z = 0.
        /// </summary>
        public Coords3d(Coords coords)
        {
            X = coords.X;
            Y = coords.Y;
            Z = 0;
        }

        /// <summary>
        /// Проекция на поле; присваивание меняет X и Y, Z остаётся.
        /// </summary>
        public Coords Coords2d
        {
            get { return new Coords(X, Y); }
            set
            {
                X = value.X;
                Y = value.Y;
            }
        }

        /// <summary>
        /// Точки равны, если совпадают с допуском GMath.
        /// </summary>
        public static bool operator ==(Coords3d a, Coords3d b)
        {
            return GMath.Compare(a.X, b.X) && GMath.Compare(a.Y, b.Y) && GMath.Compare(a.Z, b.Z);
        }

        public static bool operator !=(Coords3d a, Coords3d b)
        {
            return !(a == b);
        }

        public static Coords3d operator +(Coords3d a, Coords3d b)
        {
            return new Coords3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Coords3d operator -(Coords3d a, Coords3d b)
        {
            return new Coords3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static Coords3d operator *(Coords3d a, double k)
        {
            return new Coords3d(a.X * k, a.Y * k, a.Z * k);
        }

        public static Coords3d operator /(Coords3d a, double k)
        {
            return new Coords3d(a.X / k, a.Y / k, a.Z / k);
        }

        public override string ToString()
        {
            return "(" + X + ", " + Y + ", " + Z + ")";
        }
    }
}
