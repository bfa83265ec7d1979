using System.Collections.Generic;
using Library11x11;
using UnityEngine;

namespace PostProcessor3d
{
    /// <summary>
    /// A looping idle clip that fills any span: it loops at its own speed, from a random phase so
    /// that units idling side by side do not move in step.
    /// </summary>
    internal class RandomAnimation11x11 : Animation11x11
    {
        private readonly float _phase;

        public RandomAnimation11x11(CoreAnimation11x11 сoreAnimation, List<Frame3d> frames, Footballer footballer, float eventTime, float angle, List<BlendParam> blendParams = null)
            : base(сoreAnimation, frames, footballer, eventTime, angle, blendParams)
        {
            _phase = UnityEngine.Random.value;
        }

        public override float GetNormalizedTime(float time)
        {
            float clipFrames = _coreAnimation.Duration * Generator.KeyFramesByRealSecond;
            if (clipFrames <= 0f)
            {
                return base.GetNormalizedTime(time);
            }

            float loops = (time - StartPoint.TimeInFrames) / clipFrames + _phase;
            return loops - Mathf.Floor(loops);
        }
    }
}
