/*
 * Chooses velocities and start/stop clip names for moving players: below 3.19 counts as walking,
 * and 3.19 or above as running.
 */
using UnityEngine;

namespace PostProcessor3d
{
    public class MovingCalculator
    {
        internal const float V_WALKING = 0.3f;
        internal const float V_RUNNING_TRASHOLD = 3.19f;
        internal const float V_RUNNING_MAX = 8.5f;

        private const float EPSILON = 0.0001f;

        public MovingCalculator()
        {
        }

        public float GetRunningVelocity(float framesNum, float runningDistance)
        {
            if (Mathf.Abs(runningDistance) <= EPSILON)
            {
                return 0;
            }

            float time = framesNum / Library11x11.Generator.KeyFramesByRealSecond;

            // Clamps to the range 0.3 to 8.5, so any real motion is at least a walk. E.g. a
            // distance of 20 over 2 seconds gives 10, which is capped at 8.5.
            return System.Math.Min(V_RUNNING_MAX, System.Math.Max(runningDistance / time, V_WALKING));
        }
        
        internal string GetStartMotionName(float velocity, float strafeAngle)
        {
            if (velocity < V_RUNNING_TRASHOLD)
            {
                // Any strafe angle beyond the tolerance selects the strafe variant of the clip.
                if (Mathf.Abs(strafeAngle) > EPSILON)
                {
                    return "Strafe Walk Start";
                }

                return "Walk Start";
            }

            if (Mathf.Abs(strafeAngle) > EPSILON)
            {
                return "Strafe Run Start";
            }

            return "Run Start";
        }
        
        internal string GetStopMotionName(float velocity)
        {
            if (velocity < V_RUNNING_TRASHOLD)
            {
                return "Walk Stop";
            }

            return "Run Stop";
        }
    }
}
