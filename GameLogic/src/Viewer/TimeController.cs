using System;
using Selravex.UI;
using UnityEngine;

namespace Viewer
{
    /// <summary>
    /// The Class TimeController.
    /// </summary>
    public class TimeController
    {
        public enum MatchTimeSpeed
        {
            MatchSpeedX1 = 1,
            MatchSpeedX2 = 2,
            MatchSpeedX3 = 3,
            MatchSpeedX4 = 4
        }

        // in seconds
        private float _time;
        private int _fps;
        private int _totalFrameCount;
        private bool _isTimeEndInvoked;
        
        /// <summary>
        /// Gets or sets the time speed of the match.
        /// </summary>
        public MatchTimeSpeed TimeSpeed { get; set; }

        public event Action OnTimeEnd;

        /// <summary>
        /// Sets the general count of frames in the game
        /// </summary>
        /// <value>The count.</value>
        public int TotalFrameCount
        {
            set
            {
                _totalFrameCount = value;
            }
        }

        /// <summary>
        /// Get current game frame
        /// </summary>
        /// <value>The number of the frame.</value>
        public int Frame
        {
            get
            {
                // The frame is clamped to [0, _totalFrameCount - 1]. For example, at 30 fps and a
                // time of 2.5 s, the frame is 75.
                return (int)Mathf.Clamp(Time * _fps, 0, _totalFrameCount - 1);
            }
        }

        public int NextFrame
        {
            get
            {
                return Mathf.Min(Frame + 1, _totalFrameCount - 1);
            }
        }

        /// <summary>
        /// Gets the time in seconds.
        /// </summary>
        public float Time
        {
            get
            {
                return _time;
            }
        }

        /// <summary>
        /// Gets the frame bias.
        /// </summary>
        /// <value>The frame bias.</value>
        public float FrameBias
        {
            get
            {
                // This is the fraction between the current and the next frame, in [0, 1). At 30
                // fps and 2.51 s it is about 0.3.
                return Time * _fps % 1f;
            }
        }

        public float TimeToSliderValue
        {
            get
            {
                // Divides by the total count, not count - 1, so the last frame maps just below 1.
                return Frame / (float)_totalFrameCount;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeController"/> class.
        /// </summary>
        /// <param name="fps">The fps.</param>
        public TimeController(int fps)
        {
            _fps = fps;
            TimeSpeed = MatchTimeSpeed.MatchSpeedX1;
            _time = 0;
        }

        /// <summary>
        /// Update the specified dt.
        /// </summary>
        /// <param name="dt">The dt.</param>
        public void Update(float dt)
        {
            // Speed multiplies real time; X2 advances two seconds of match per second.
            _time += dt * (int)TimeSpeed;

            // Time is capped at the moment of the last frame. For example, 300 frames at 30 fps
            // give 299/30, about 9.97 s.
            float maxTime = (_totalFrameCount - 1f) / _fps;
            _time = Mathf.Min(_time, maxTime);
            if (_time.IsEqualByEpsilon(maxTime))
            {
                // OnTimeEnd fires once per arrival at the end, and is re-armed once time moves
                // away from it.
                if (!_isTimeEndInvoked)
                {
                    OnTimeEnd.InvokeSafe();
                    _isTimeEndInvoked = true;
                }
            }
            else
            {
                _isTimeEndInvoked = false;
            }
        }

        /// <summary>
        /// Rewind the specified number of frames
        /// </summary>
        /// <param name="cntFrame">Count frame.</param>
        public void Rewind(int cntFrame)
        {
            Rewind((float)cntFrame / _fps);
        }

        /// <summary>
        /// Rewind the specified number of seconds
        /// </summary>
        /// <param name="dt">The dt.</param>
        public void Rewind(float dt)
        {
            // No clamping is applied here; Update applies only the upper cap.
            _time += dt;
        }

        /// <summary>
        /// Rewind on a specified number of frame
        /// </summary>
        /// <param name="cntFrame">Count frame.</param>
        public void RewindOn(int cntFrame)
        {
            RewindOn((float)cntFrame / _fps);
        }

        /// <summary>
        /// Rewind on a specific seconds
        /// </summary>
        /// <param name="time">Time.</param>
        public void RewindOn(float time)
        {
            _time = time;
        }

        /// <summary>
        /// Recalculates time in seconds on sliders position.
        /// </summary>
        /// <param name="sliderValue">The time slider value.</param>
        public void RecalculateTime(float sliderValue)
        {
            // Inverse of TimeToSliderValue: a slider value of 0.5 with 300 frames at 30 fps gives
            // 5 s.
            _time = _totalFrameCount * sliderValue / _fps;
        }

        /// <summary>
        /// Skip this instance to the end.
        /// </summary>
        public void Skip()
        {
            // Jumps past the last frame. The next Update caps time to the end and raises
            // OnTimeEnd.
            RewindOn(_totalFrameCount);
        }
    }
}
