/*
 * Lists second-layer glow styles for the booster pack opening, one per tier.
 */
using UnityEngine;

public enum BoosterpackOpeningGlow2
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
