/*
 * Two pack overlay shades: Gray = 0, which is the default, and Black = 1.
 */
using UnityEngine;

public enum PackOverlay
{
        Gray,
        Black
}
