/*
 * Lists background styles for the booster pack opening, one per pack tier.
 */
using UnityEngine;

public enum BoosterpackOpeningBG
{
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Orange,
    Manager
}
