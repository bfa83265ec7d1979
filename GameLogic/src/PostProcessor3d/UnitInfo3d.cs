using System.Collections.Generic;
using Library11x11;
using UnityEngine;

namespace PostProcessor3d
{
    /// <summary>
    /// A unit in one 3D frame: its 2D replay data plus what the 3D pass adds - the facing angle
    /// (ViewAngle) and the angle of the last step (MoveAngle) in degrees, the running velocity,
    /// the animations that cover this frame and the loop the unit rests in after them.
    /// </summary>
    internal class UnitInfo3d
    {
        private readonly List<Animation11x11> _animations = new List<Animation11x11>();
        private int _endAnimationHash;

        public UnitInfo3d(UnitInfo2d src)
        {
            Coords = src.Coords;
            State = src.State;
            Stamina = src.Stamina;
        }

        public Vector2 Coords { get; set; }

        public InstantUnitState State { get; private set; }

        public double Stamina { get; private set; }

        public float ViewAngle { get; set; }

        public float MoveAngle { get; set; }

        public float Velocity { get; set; }

        public void AddAnimation(Animation11x11 animation)
        {
            if (!_animations.Contains(animation))
            {
                _animations.Add(animation);
            }
        }

        /// <summary>
        /// The animation added last to this frame, or null.
        /// </summary>
        public Animation11x11 GetAnimation()
        {
            return _animations.Count > 0 ? _animations[_animations.Count - 1] : null;
        }

        /// <summary>
        /// The animation that plays at the given time in frames: the latest added one whose start
        /// and end enclose it, or null.
        /// </summary>
        public Animation11x11 GetAnimation(float time)
        {
            for (int i = _animations.Count - 1; i >= 0; i--)
            {
                if (_animations[i].StartTime <= time && time <= _animations[i].EndTime)
                {
                    return _animations[i];
                }
            }
            return null;
        }

        public int GetEndAnimationHash()
        {
            return _endAnimationHash;
        }

        public void SetEndAnimationHash(int hash)
        {
            _endAnimationHash = hash;
        }
    }
}
