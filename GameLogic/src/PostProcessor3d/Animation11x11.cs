/*
 * Places one CoreAnimation11x11 clip onto a footballer's frame-by-frame track and works out where
 * and when its key moments fall. The constructor stores the blend params, angle and event time,
 * then calls ApplyParameters. ApplyParameters converts the clip's timings to frames, scales them
 * by an optional "Velocity" blend param, and builds start, end, event and ball-window key points
 * by interpolating the footballer's coords between neighbouring frames. The end is cut short at
 * the nearest fade-in frame or the last frame before the footballer disappears. The ball and
 * avatar-target properties rotate the clip's local offsets by the start angle around those key
 * points whenever they are read.
 */
using System.Collections.Generic;
using Library11x11;
using UnityEngine;

namespace PostProcessor3d
{
    internal class Animation11x11
    {
        /// <summary>
        /// Reference speed for the "Velocity" blend param: duration and lead time are divided by
        /// velocity/4, so a Velocity of 8 halves them.
        /// </summary>
        private const float TABLE_VELOCITY_DEFAULT = 4f;
        protected CoreAnimation11x11 _coreAnimation;
        protected string _name;
        protected float _duration;
        protected List<BlendParam> _blendParams;

        /// <summary>
        /// Start of the ball window in frames, checked by IsBallAnimatedAtFrame with an exclusive
        /// bound.
        /// </summary>
        protected float _withBallTimeStart;
        protected float _withBallTimeStop;
        /// <summary>
        /// Clip lead time in frames, without the velocity scaling used when placing StartPoint.
        /// </summary>
        protected float _timeToEvent;
        protected float _angle;
        protected float _eventTime;

        /// <summary>
        /// Integer frame range this animation fills, set by ApplyParameters.
        /// </summary>
        protected int _startFillFrame;
        protected int _endFillFrame;

        /// <summary>
        /// The given blend list is stored by reference, or an empty list is used for null.
        /// ApplyParameters has to run last because it reads _blendParams, _angle and _eventTime.
        /// </summary>
        public Animation11x11(CoreAnimation11x11 сoreAnimation, List<Frame3d> frames, Footballer footballer, float eventTime, float angle, List<BlendParam> blendParams = null)
        {
            _name = сoreAnimation.Name;

            _blendParams = (blendParams == null) ? new List<BlendParam>() : blendParams;

            _coreAnimation = сoreAnimation;
            _angle = angle;
            _eventTime = eventTime;
            ApplyParameters(frames, footballer);
        }

        public CoreAnimation11x11 CoreAnimation
        {
            get { return _coreAnimation; }
        }

        public KeyPoint StartPoint { get; set; }
        public KeyPoint EndPoint { get; set; }
        public KeyPoint EventPoint { get; set; }
        public KeyPoint StartBallAnimPoint { get; set; }
        public KeyPoint EndBallAnimPoint { get; set; }

        #region Animation parameters
        public void ApplyParameters(List<Frame3d> frames, Footballer footballer)
        {
            // The core clip receives the blend first, so the Duration and TimeToEvent read below
            // already reflect it.
            _coreAnimation.ApplyParameters(_blendParams, footballer, _eventTime);
            _duration = _coreAnimation.Duration * Generator.KeyFramesByRealSecond;

            float velocity = TABLE_VELOCITY_DEFAULT;
            if (ContainsBlendParam("Velocity"))
            {
                velocity = GetBlendParam("Velocity");
                // Example: 20 frames at Velocity 8 gives 20 / (8 / 4) = 10 frames.
                _duration /= (velocity / TABLE_VELOCITY_DEFAULT);
            }

            // The start is the lead time, velocity-scaled and in frames, counted back from the
            // event and clamped at frame 0. Example: event 30 with a lead of 9.6 frames gives
            // 20.4.
            float startTime = Mathf.Max(_eventTime - (_coreAnimation.TimeToEvent / (velocity / TABLE_VELOCITY_DEFAULT)) * Generator.KeyFramesByRealSecond, 0);
            float startAngle = PostProcessorUtils.NormalizeAngle(_angle + _coreAnimation.FixAngle);

            // Splits the start into a whole frame and a fraction, so 20.4 reads frames 20 and 21
            // and lerps 0.4 of the way between them.
            int startFrame = Mathf.FloorToInt(startTime);
            int startFrame1 = startFrame + 1;
            float startCoef = startTime - startFrame;
            Vector2 startCoords = frames[startFrame].FootballersInfo[footballer].Coords;
            Vector2 startCoords1 = frames[startFrame1].FootballersInfo[footballer].Coords;

            _startFillFrame = startFrame;
            Vector2 startCoordsNew = Vector2.Lerp(startCoords, startCoords1, startCoef);
            StartPoint = new KeyPoint(startTime, startCoordsNew, startAngle, _coreAnimation.StartState);


            // Searches from the frame after the start up to the rounded-up natural end for a point
            // where the clip must stop.
            int nearestFadeIn = NearestFadeIn(frames, footballer, _startFillFrame, Mathf.CeilToInt(startTime + _duration));

            // Example: start 20.4, duration 10, fade-in at frame 27 gives an end of 27 instead of
            // 30.4.
            float endTime = Mathf.Min(startTime + _duration, nearestFadeIn);
            int endFrame = Mathf.FloorToInt(endTime);
            // The second sample frame is capped at the stop frame so interpolation never reads
            // past it.
            int endFrame1 = Mathf.Min(endFrame + 1, nearestFadeIn);
            float endCoef = endTime - endFrame;
            Vector2 endCoords = frames[endFrame].FootballersInfo[footballer].Coords;
            Vector2 endCoords1 = frames[endFrame1].FootballersInfo[footballer].Coords;

            _endFillFrame = endFrame;
            // An end on an exact whole frame leaves that frame out of the fill range, so an end of
            // 27.0 gives _endFillFrame 26.
            if (endCoef <= 1.0e-6) _endFillFrame--;
            Vector2 endCoordsNew = Vector2.Lerp(endCoords, endCoords1, endCoef);
            // EndAngle is a turn relative to the start heading, not an absolute heading.
            float endAngle = PostProcessorUtils.NormalizeAngle(startAngle + _coreAnimation.EndAngle);
            EndPoint = new KeyPoint(endTime, endCoordsNew, endAngle, _coreAnimation.EndState);


            // event at time in frames
            Vector2 eventCoords = frames[(int)_eventTime].FootballersInfo[footballer].Coords;
            // Unlike the start and end points, the event uses the coords of the frame the event
            // time truncates to, with no interpolation.
            EventPoint = new KeyPoint(_eventTime, eventCoords, startAngle, _coreAnimation.StartState);

            _timeToEvent = _coreAnimation.TimeToEvent * Generator.KeyFramesByRealSecond;

            // Normalized clip times are mapped into the scaled duration. Example: 0.3 with start
            // 20 and duration 10 gives 23.
            _withBallTimeStart = startTime + (_coreAnimation.StartBallAnimationNormalizedTime * _duration);
            // Ball points are capped at the stop frame, like the end point.
            StartBallAnimPoint = CalcPoint(frames, footballer, _withBallTimeStart, nearestFadeIn, startAngle);

            _withBallTimeStop = startTime + (_coreAnimation.StopBallAnimationNormalizedTime * _duration);
            EndBallAnimPoint = CalcPoint(frames, footballer, _withBallTimeStop, nearestFadeIn, startAngle);
        }

        /// <summary>
        /// Samples the footballer's interpolated position at a fractional time, with both sample
        /// frames capped at timelimit; the state defaults to STAND.
        /// </summary>
        private KeyPoint CalcPoint(List<Frame3d> frames, Footballer footballer, float time, int timelimit, float angle, UnitMovingState state = UnitMovingState.STAND)
        {
            // Past timelimit both sample frames become timelimit, and Unity's Vector2.Lerp clamps
            // the fraction, so the position holds while the key point keeps the requested time.
            int startFrame = Mathf.Min(Mathf.FloorToInt(time), timelimit);
            int startFrame1 = Mathf.Min(startFrame + 1, timelimit);
            float startCoef = time - startFrame;

            Vector2 startCoords = frames[startFrame].FootballersInfo[footballer].Coords;
            Vector2 startCoords1 = frames[startFrame1].FootballersInfo[footballer].Coords;

            Vector2 startCoordsNew = Vector2.Lerp(startCoords, startCoords1, startCoef);

            float angleNew = PostProcessorUtils.NormalizeAngle(angle);
            return new KeyPoint(time, startCoordsNew, angleNew, state);
        }

        /// <summary>
        /// Returns the frame before the first one where the footballer's info is null, or the first
        /// fade-in frame, or otherwise endFrame capped to the last frame index. Example: start 20,
        /// end 31, null info at 25 gives 24.
        /// </summary>
        private int NearestFadeIn(List<Frame3d> frames, Footballer footballer, int startFrame, int endFrame)
        {
            int end = Mathf.Min(endFrame, frames.Count - 1);
            for (int i = startFrame + 1; i <= end; i++)
            {
                if (frames[i].FootballersInfo[footballer] == null) return i - 1;
                if (frames[i].IsFadeIn) return i;
            }

            return end;
        }
        #endregion

        #region BlendParams Logic
        public List<BlendParam> BlendParams
        {
            get { return _blendParams; }
            set { _blendParams = value; }
        }

        /// <summary>
        /// Replaces any param of the same name. The clip is only re-timed when ApplyParameters runs
        /// again.
        /// </summary>
        public void AddBlendParam(BlendParam newParam)
        {
            var contains = ContainsBlendParam(newParam.Name);
            if (contains)
            {
                RemoveBlendParam(newParam.Name);
            }

            _blendParams.Add(newParam);
        }

        /// <summary>
        /// Removes only the first match and returns right away, so the foreach never goes on over
        /// the changed list.
        /// </summary>
        private void RemoveBlendParam(string name)
        {
            foreach (BlendParam param in _blendParams)
            {
                if (param.Name == name)
                {
                    _blendParams.Remove(param);
                    return;
                }
            }
        }

        public bool ContainsBlendParam(string name)
        {
            foreach (BlendParam param in _blendParams)
            {
                if (param.Name == name)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns 0 when the name is missing, so ContainsBlendParam is needed to tell a missing
        /// param from a zero value.
        /// </summary>
        public float GetBlendParam(string name)
        {
            foreach (BlendParam param in _blendParams)
            {
                if (param.Name == name)
                {
                    return param.Value;
                }
            }

            return 0f;
        }
        #endregion

        public float TimeToEvent
        {
            get { return _timeToEvent; }
        }
        public string Name
        {
            get { return _name; }
        }

        public int StartFillFrame
        {
            get { return _startFillFrame; }
        }

        /// <summary>
        /// Settable so the fill range can be narrowed after placement without recomputing the key
        /// points.
        /// </summary>
        public int EndFillFrame { get { return _endFillFrame; } set { _endFillFrame = value; } }

        public float StartTime
        {
            get { return StartPoint.TimeInFrames; }
        }

        public float EndTime
        {
            get { return EndPoint.TimeInFrames; }
        }

        public float WithBallTimeStart
        {
            get { return _withBallTimeStart; }
            set
            {
                _withBallTimeStart = value;
            }
        }

        public float WithBallTimeStop
        {
            get { return _withBallTimeStop; }
            set
            {
                _withBallTimeStop = value;
            }
        }

        /// <summary>
        /// Setting Duration changes GetNormalizedTime but does not move EndPoint or the ball
        /// window.
        /// </summary>
        public float Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        public int HashName
        {
            get { return _coreAnimation.HashName; }
        }

        public UnitMovingState StartState
        {
            get { return _coreAnimation.StartState; }
        }

        public UnitMovingState EndState
        {
            get { return _coreAnimation.EndState; }
        }

        /// <summary>
        /// Same value as WithBallTimeStop.
        /// </summary>
        public float EndBallAnimationTime
        {
            get { return _withBallTimeStop; }
        }

        /// <summary>
        /// Turns the clip-local ball offset into an angle and length, rotates it by the start
        /// heading (degrees to radians), and adds it to EndBallAnimPoint, keeping the local z.
        /// Example: offset (1,0,h) at 90 degrees adds (0,1) and keeps h.
        /// </summary>
        public Vector3 EndBallAnimationCoords
        {
            get
            {
                float EndBallTan = Mathf.Atan2(_coreAnimation.EndBallCoords.y, _coreAnimation.EndBallCoords.x);
                float EndBallLn =
                    Mathf.Sqrt(_coreAnimation.EndBallCoords.x * _coreAnimation.EndBallCoords.x + _coreAnimation.EndBallCoords.y * _coreAnimation.EndBallCoords.y);
                    
                float RotationalX1New = EndBallAnimPoint.Coords.x + EndBallLn * Mathf.Cos(StartPoint.Angle * Mathf.Deg2Rad + EndBallTan);
                float RotationalY1New = EndBallAnimPoint.Coords.y + EndBallLn * Mathf.Sin(StartPoint.Angle * Mathf.Deg2Rad + EndBallTan);
                float RotationalZ1New = _coreAnimation.EndBallCoords.z;

                return new Vector3(RotationalX1New, RotationalY1New, RotationalZ1New);
            }
        }

        /// <summary>
        /// Same rotation as EndBallAnimationCoords, placed around StartBallAnimPoint instead.
        /// </summary>
        public Vector3 StartBallAnimationCoords
        {
            get
            {
                float StartBallTan = Mathf.Atan2(_coreAnimation.StartBallCoords.y, _coreAnimation.StartBallCoords.x);
                float StartBallLn =
                    Mathf.Sqrt(_coreAnimation.StartBallCoords.x * _coreAnimation.StartBallCoords.x + _coreAnimation.StartBallCoords.y * _coreAnimation.StartBallCoords.y);
                
                
                float RotationalX1New = StartBallAnimPoint.Coords.x + StartBallLn * Mathf.Cos(StartPoint.Angle * Mathf.Deg2Rad + StartBallTan);
                float RotationalY1New = StartBallAnimPoint.Coords.y + StartBallLn * Mathf.Sin(StartPoint.Angle * Mathf.Deg2Rad + StartBallTan);
                float RotationalZ1New = _coreAnimation.StartBallCoords.z;

                return new Vector3(RotationalX1New, RotationalY1New, RotationalZ1New);
            }
        }
        /// <summary>
        /// Rotates the clip's avatar-target offset by the start heading around EventPoint, keeping
        /// its z unchanged.
        /// </summary>
        public Vector3 AvatarTargetEventCoords
        {
            get {
                float RotationalTan = Mathf.Atan2(_coreAnimation.AvatarTargetEventCoords.y, _coreAnimation.AvatarTargetEventCoords.x);
                float RotationalLn =
                    Mathf.Sqrt(_coreAnimation.AvatarTargetEventCoords.x * _coreAnimation.AvatarTargetEventCoords.x + _coreAnimation.AvatarTargetEventCoords.y * _coreAnimation.AvatarTargetEventCoords.y);

                float RotationalX1New = EventPoint.Coords.x + RotationalLn * Mathf.Cos(RotationalTan + StartPoint.Angle * Mathf.Deg2Rad);
                float RotationalY1New = EventPoint.Coords.y + RotationalLn * Mathf.Sin(RotationalTan + StartPoint.Angle * Mathf.Deg2Rad);
                float RotationalZ1New = _coreAnimation.AvatarTargetEventCoords.z;

                return new Vector3(RotationalX1New, RotationalY1New, RotationalZ1New);
            }
        }

        /// <summary>
        /// Both bounds are exclusive. Example: a window of 23 to 27 is false for frame 23 with bias
        /// 0 and true with bias 0.5.
        /// </summary>
        public bool IsBallAnimatedAtFrame(int frameNumber, float bias)
        {
            return (_withBallTimeStart < frameNumber + bias && frameNumber + bias < _withBallTimeStop);
        }

        /// <summary>
        /// Gives 0 at StartPoint and 1 at StartPoint plus _duration. The result is not clamped, so
        /// times outside the clip fall below 0 or above 1.
        /// </summary>
        public virtual float GetNormalizedTime(float time)
        {
            return (time - StartPoint.TimeInFrames) / _duration;
        }

    }

}
