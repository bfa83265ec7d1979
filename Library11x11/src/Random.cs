/*
 * Deterministic linear congruential generator. Each getRandom call advances the stored state by
 * multiply-add and keeps the low 31 bits. The other methods derive doubles, ranged ints and bools
 * from that state, so an equal seed and an equal sequence of calls give an equal sequence of
 * results.
 */
using System;

namespace Library11x11
{
    [Serializable]
    public class Random
    {
        private const double EPS = 0.0000005D;
        private uint _previous;
        private uint _seed;

        public Random(int seed)
        {
            // A negative seed keeps its bit pattern as a uint, and the first state update masks it
            // to 31 bits.
            _seed = (uint)seed;
            _previous = (uint)seed;
        }

        public uint getRandom()
        {
            _previous = randLCG(_previous);
            return _previous;
        }

        public uint Seed
        {
            get { return _seed; }
        }

        public uint randLCG(uint element)
        {
            // uint arithmetic wraps modulo 2^32, and & M keeps the low 31 bits. Seed 0 gives
            // 12345.
            element = ( (element*1103515245U) + 12345U ) & M;
            return element;
        }

        private const uint M = 2147483647; // Модуль по производительности в Dual - Core in 1 time

        public static uint getMaxLCG()
        {
            return (M + 1);
        }

        public uint randMax()
        {
            return getMaxLCG();
        }

        public double NextDouble()
        {
            // State is at most 2^31-1, so dividing by 2^31 gives a value below 1. If rounding to 5
            // digits reaches 1.0, scaling by 0.99995 still keeps the result below 1.
            double rnd = GMath.Round((getRandom() / (double)randMax()), 5);
            return rnd*0.99995;
        }

        public double NextDouble(double max)
        {
            return NextDouble() * max;
        }

        public double NextDouble(double min, double max)
        {
            return min + NextDouble(max - min);
        }

        public int Next(int max)
        {
            // Because NextDouble stays below 1, Next(2) yields only 0 or 1, so NextBool is a fair
            // split between true and false.
            return GMath.Floor(max * NextDouble());
        }

        public int Next(int min, int max)
        {
            return min + Next(max - min);
        }

        public bool NextBool()
        {
            return Next(2) == 0;
        }
    }
}
