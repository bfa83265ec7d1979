/*
 * Builds the three kinds of animation object for one batch of 3d frames. It holds the frame list
 * given at construction and passes that same list to each new animation, along with the caller's
 * core animation, footballer, event time and angle. Plain and random animations take optional
 * blend parameters. Referee animations take the start and stop times of the yellow-card and
 * red-card displays instead.
 */
using System.Collections.Generic;
using PostProcessor3d;
using Library11x11;

namespace PostProcessor3d
{
    public class AnimationBuilder
    {
        private List<Frame3d> _frames;

        public AnimationBuilder(List<Frame3d> frames) 
        {
            _frames = frames;
        }
        
        internal Animation11x11 BuildAnimation(CoreAnimation11x11 сoreAnimation, Footballer footballer, float eventTime, float angle, List<BlendParam> blendParams = null)
        {
            return new Animation11x11(сoreAnimation, _frames, footballer, eventTime, angle, blendParams);
        }

        internal RandomAnimation11x11 BuildRandomAnimation(CoreAnimation11x11 сoreAnimation, Footballer footballer,float eventTime, float angle, List<BlendParam> blendParams = null)
        {
            return new RandomAnimation11x11(сoreAnimation, _frames, footballer, eventTime, angle, blendParams);
        }

        internal RefereeAnimation11x11 BuildRefereeAnimation(CoreAnimation11x11 coreAnimation, Footballer footballer,float eventTime, float angle, float yellowCardTimeStart, float yellowCardTimeStop, float redCardTimeStart, float redCardTimeStop)
        {
            return new RefereeAnimation11x11(coreAnimation, _frames, footballer, eventTime, angle, yellowCardTimeStart, yellowCardTimeStop, redCardTimeStart, redCardTimeStop);
        }
    }
}
