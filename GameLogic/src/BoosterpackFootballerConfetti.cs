/*
 * Lists confetti styles used when a booster pack footballer is revealed.
 */
using UnityEngine;

public enum BoosterpackFootballerConfetti
{
    Common,
    Rare,
    Unique,
    Legendary,
    RedBGGlow,
    Royal,
    Superior
}
