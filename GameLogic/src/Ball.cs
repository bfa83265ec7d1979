/*
 * Tells a goal apart from an own goal; Goal is zero.
 */
using UnityEngine;

public enum Ball
{
    Goal = 0,
    OwnGoal
}
