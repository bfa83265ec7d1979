/*
 * Checks the engine's own maths (GMath) against System.Math to twelve decimal places over sweeps
 * of inputs, then its comparisons that allow a tolerance, then that the seeded Random covers its
 * whole range.
 */
using System;
using Library11x11;
using Xunit;

public class GMathTests
{
    [Fact]
    public void SeriesFunctionsMatchTheSystemLibrary()
    {
        for (double x = -20; x <= 20; x += 0.37)
        {
            Assert.Equal(Math.Sin(x), GMath.Sin(x), 12);
            Assert.Equal(Math.Cos(x), GMath.Cos(x), 12);
            Assert.Equal(Math.Atan(x), GMath.Atan(x), 12);
            Assert.Equal(Math.Atan2(x, 3 - x), GMath.Atan2(x, 3 - x), 12);
            // Exp(x / 2) grows to about e^10, near 22026, so the bound scales with the value
            // rather than fixing twelve decimal places.
            Assert.Equal(Math.Exp(x / 2), GMath.Exp(x / 2), Math.Exp(x / 2) * 1e-13);
            Assert.Equal(Math.Pow(1.05, x), GMath.Pow(1.05, x), 12);
        }
        for (double x = 0.001; x < 1000; x *= 1.7)
        {
            Assert.Equal(Math.Log(x), GMath.Log(x), 12);
            Assert.Equal(Math.Pow(x, 0.3), GMath.Pow(x, 0.3), Math.Pow(x, 0.3) * 1e-13);
        }
        Assert.Equal(Math.Asin(0.35), GMath.Asin(0.35), 12);
        Assert.Equal(3, GMath.Log(8, 2), 12);
        Assert.Equal(-8, GMath.Pow(-2, 3));
        Assert.Equal(0.12346, GMath.Round(0.123456, 5));
    }

    [Fact]
    public void ComparisonsAllowTheTolerance()
    {
        // In doubles 0.1 + 0.2 is 0.30000000000000004, so only a tolerant comparison calls it
        // equal.
        Assert.True(GMath.Compare(0.1 + 0.2, 0.3));
        Assert.False(GMath.Less(0.3, 0.1 + 0.2));
        Assert.True(GMath.LessOrEqual(0.1 + 0.2, 0.3));
        Assert.True(GMath.Greater(0.3001, 0.3));
    }

    [Fact]
    public void TheSeededRandomReachesEveryValueOfItsRange()
    {
        var random = new Library11x11.Random(7);
        var drawn = new System.Collections.Generic.HashSet<int>();
        // With 20000 draws over 100 values, each value is expected about 200 times.
        for (int i = 0; i < 20000; i++)
            drawn.Add(random.Next(100));
        Assert.Equal(100, drawn.Count);
    }
}
