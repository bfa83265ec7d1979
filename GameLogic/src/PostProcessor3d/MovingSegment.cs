using System.Collections.Generic;
using Library11x11;
using UnityEngine;

namespace PostProcessor3d
{
    /// <summary>
    /// A unit's straight run between two key points at one velocity. A run that starts from a
    /// stand opens with a start clip and one that ends in a stand closes with a stop clip, as long
    /// as the clips exist and fit into the run.
    /// </summary>
    internal class MovingSegment
    {
        private const float STRAFE_EPSILON = 1f;

        public MovingSegment(Footballer footballer, KeyPoint startPoint, KeyPoint endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;

            float distance = Vector2.Distance(startPoint.Coords, endPoint.Coords);
            Velocity = PostProcessor3d.MovingCalculator.GetRunningVelocity(endPoint.TimeInFrames - startPoint.TimeInFrames, distance);

            if (!isStanding())
            {
                AddMotionAnimations(footballer);
            }
        }

        public KeyPoint StartPoint { get; private set; }

        public KeyPoint EndPoint { get; private set; }

        /// <summary>
        /// Metres per second; 0 for a unit that stays where it is.
        /// </summary>
        public float Velocity { get; private set; }

        public Animation11x11 StartMoveAnimation { get; private set; }

        public Animation11x11 StopMoveAnimation { get; private set; }

        public bool isStanding()
        {
            return Velocity <= 0f;
        }

        private void AddMotionAnimations(Footballer footballer)
        {
            AnimationAdder adder = AnimationAdder.Instance;
            if (adder == null || adder.AnimationBuilder == null)
            {
                return;
            }

            var blendParams = new List<BlendParam> { new BlendParam("Velocity", Velocity) };
            MovingCalculator calculator = PostProcessor3d.MovingCalculator;

            if (StartPoint.Type == UnitMovingState.STAND || StartPoint.Type == UnitMovingState.START_MOVE)
            {
                // A strafe start keeps the unit facing its key point angle instead of its way.
                float moveAngle = PostProcessorUtils.GetAngleNorm(StartPoint.Coords, EndPoint.Coords);
                float strafeAngle = StartPoint.IsStrafe ? PostProcessorUtils.NormalizeAngle(StartPoint.Angle - moveAngle) : 0f;
                if (Mathf.Abs(strafeAngle) < STRAFE_EPSILON)
                {
                    strafeAngle = 0f;
                }

                CoreAnimation11x11 core;
                if (adder.CoreAnimations.TryGetValue(calculator.GetStartMotionName(Velocity, strafeAngle), out core))
                {
                    // The clip starts at the start point: its event lies the clip's time to event
                    // later, at the speed of the run.
                    float eventTime = StartPoint.TimeInFrames + GetScaledFrames(core.TimeToEvent);
                    StartMoveAnimation = adder.AnimationBuilder.BuildAnimation(core, footballer, eventTime,
                        StartPoint.Angle - core.FixAngle, new List<BlendParam>(blendParams));
                }
            }

            if (EndPoint.Type == UnitMovingState.STAND || EndPoint.Type == UnitMovingState.STOP_MOVE)
            {
                CoreAnimation11x11 core;
                if (adder.CoreAnimations.TryGetValue(calculator.GetStopMotionName(Velocity), out core))
                {
                    // The clip ends at the end point.
                    float eventTime = EndPoint.TimeInFrames - GetScaledFrames(core.Duration - core.TimeToEvent);
                    StopMoveAnimation = adder.AnimationBuilder.BuildAnimation(core, footballer, eventTime,
                        PostProcessorUtils.GetAngleNorm(StartPoint.Coords, EndPoint.Coords) - core.FixAngle,
                        new List<BlendParam>(blendParams));
                }
            }

            // Clips that do not fit into the run are dropped, the start clip first.
            if (StopMoveAnimation != null && StopMoveAnimation.StartTime < StartPoint.TimeInFrames)
            {
                StopMoveAnimation = null;
            }
            if (StartMoveAnimation != null)
            {
                float limit = StopMoveAnimation != null ? StopMoveAnimation.StartTime : EndPoint.TimeInFrames;
                if (StartMoveAnimation.EndTime > limit)
                {
                    StartMoveAnimation = null;
                }
            }
        }

        /// <summary>
        /// Clip seconds as frames at this run's velocity, as Animation11x11 scales a clip by its
        /// Velocity blend parameter.
        /// </summary>
        private float GetScaledFrames(float seconds)
        {
            return seconds * Generator.KeyFramesByRealSecond / (Velocity / 4f);
        }
    }
}
