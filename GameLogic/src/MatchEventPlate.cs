/*
 * Base for event plates; MatchEventContainer calls Init with the event each plate shows.
 */
using Library11x11;
using UnityEngine;

public abstract class MatchEventPlate : MonoBehaviour
{
    public abstract void Init( GameEvent gameEvent );
}
