/*
 * Lists the default, win and lose background variants.
 */
using UnityEngine;

public enum BG
{
    Default,
    Win,
    Lose
}
