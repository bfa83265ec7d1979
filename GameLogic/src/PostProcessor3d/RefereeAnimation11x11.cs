/*
 * Tells whether the referee's yellow or red card is visible at a frame: each check turns the frame
 * plus a fractional bias into the clip's normalised time and tests it against that card's window,
 * which the constructor sets once.
 */
using System.Collections.Generic;
using Library11x11;

namespace PostProcessor3d
{
    /// <summary>
    /// The referee's card clip. The yellow and red card each show inside a window of the clip's
    /// normalised time (0 to 1); a window from 0 to 0 never shows.
    /// </summary>
    internal class RefereeAnimation11x11 : Animation11x11
    {
        private readonly float _yellowCardTimeStart;
        private readonly float _yellowCardTimeStop;
        private readonly float _redCardTimeStart;
        private readonly float _redCardTimeStop;

        public RefereeAnimation11x11(CoreAnimation11x11 coreAnimation, List<Frame3d> frames, Footballer footballer, float eventTime, float angle,
            float yellowCardTimeStart, float yellowCardTimeStop, float redCardTimeStart, float redCardTimeStop)
            : base(coreAnimation, frames, footballer, eventTime, angle)
        {
            _yellowCardTimeStart = yellowCardTimeStart;
            _yellowCardTimeStop = yellowCardTimeStop;
            _redCardTimeStart = redCardTimeStart;
            _redCardTimeStop = redCardTimeStop;
        }

        public bool IsYellowCardAtFrame(int frameNumber, float bias)
        {
            float time = GetNormalizedTime(frameNumber + bias);
            // Both bounds are strict, so a time equal to either end is outside; with a window of
            // 0.2 to 0.5, a time of exactly 0.5 hides the card.
            return _yellowCardTimeStart < time && time < _yellowCardTimeStop;
        }

        public bool IsRedCardAtFrame(int frameNumber, float bias)
        {
            // This is the same test against the red window, so both cards show at once wherever
            // their windows overlap.
            float time = GetNormalizedTime(frameNumber + bias);
            return _redCardTimeStart < time && time < _redCardTimeStop;
        }
    }
}
