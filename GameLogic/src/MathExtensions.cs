using System;
using GameLogic;
using UnityEngine;

public static class MathExtensions
{
    private const float EPSILON = 0.00001f;

    public static bool IsEqualByEpsilon(this float a, float b)
    {
        return Mathf.Abs(a - b) < EPSILON;
    }

    public static bool IsEqualByEpsilon(this double a, double b)
    {
        return Math.Abs(a - b) < EPSILON;
    }

    /// <summary>
    /// The number with its thousands apart, e.g. 1234567 as "1 234 567".
    /// </summary>
    public static string ToStringNumber(this long value)
    {
        return value < 0 ? "-" + Utils.NumberWithSpaces(-value) : Utils.NumberWithSpaces(value);
    }

    public static string ToStringNumber(this int value)
    {
        return ((long)value).ToStringNumber();
    }

    /// <summary>
    /// Rounded to a whole number first.
    /// </summary>
    public static string ToStringNumber(this float value)
    {
        return ((long)Math.Round(value)).ToStringNumber();
    }
}
