/*
 * Defines GPGC with four keys: GP = 0, GC = 1, Lock = 2 and FB = 3.
 */
using System;

public enum GPGC
{
    GP,
    GC,
    Lock,
    FB
}
