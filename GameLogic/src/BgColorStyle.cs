/*
 * Picks background styles for normal or locked screens and cards.
 */
using UnityEngine;

public enum BgColorStyle
{
    BgNormal,
    BgLocked,
    CardNormal,
    CardLocked
}
