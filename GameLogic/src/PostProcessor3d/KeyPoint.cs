using Library11x11;
using UnityEngine;

namespace PostProcessor3d
{
    /// <summary>
    /// A moment of a unit's path: its time in frames (fractional between frames), position,
    /// facing angle in degrees, the movement phase it starts or ends, whether the unit faces the
    /// ball rather than its way (strafe), and the unit's state there.
    /// </summary>
    public class KeyPoint
    {
        public KeyPoint(float timeInFrames, Vector2 coords, float angle, UnitMovingState type)
            : this(timeInFrames, coords, angle, type, false, InstantUnitState.WITHOUT_BALL_START)
        {
        }

        public KeyPoint(float timeInFrames, Vector2 coords, float angle, UnitMovingState type, bool isStrafe, InstantUnitState state)
        {
            TimeInFrames = timeInFrames;
            Coords = coords;
            Angle = angle;
            Type = type;
            IsStrafe = isStrafe;
            State = state;
        }

        public float TimeInFrames { get; set; }

        public Vector2 Coords { get; set; }

        public float Angle { get; set; }

        public UnitMovingState Type { get; set; }

        public bool IsStrafe { get; set; }

        public InstantUnitState State { get; set; }
    }
}
