/*
 * Converts a batch of 2d frames into 3d frames carrying animation and movement data for each
 * footballer. PostProcess copies the frames and hands them to the animation adder. It then scans
 * game events to flag fade frames and add new players to the puppeteer. Only after that does it
 * work per fade segment: event animations first, then walking, running and standing motion between
 * and after them, and finally the loop clip each unit returns to. The latest constructed instance
 * is kept in a static field, which the static MovingCalculator and CoreAnimations accessors read
 * through.
 */
using System.Collections.Generic;
using System;
using Library11x11;
using UnityEngine;
using GameLogic;
using Viewer3d;
using PostProcessor3d;

namespace PostProcessor3d
{
    public class PostProcessor3d
    {
        /// <summary>
        /// A standing span longer than this many frames lets a strafing player turn to face the
        /// ball.
        /// </summary>
        private const int STAND_TIME_TRASHOLD_VIEWANGLE = 3;

        private AnimationAdder _animationAdder;
        
        private MovingCalculator _movingCalculator;

        private MasterPuppeteer3d _masterPuppeteer;

        /// <summary>
        /// Set by every constructor. The static accessors below read through it, so an instance
        /// must exist before they are used.
        /// </summary>
        private static PostProcessor3d _instance;

        public PostProcessor3d(MasterPuppeteer3d masterPuppeteer, AnimationsListCreator animationsList)
        {
            _masterPuppeteer = masterPuppeteer;
            _movingCalculator = new MovingCalculator();
            _animationAdder = new AnimationAdder(animationsList);
            _instance = this;
        }

        internal static MovingCalculator MovingCalculator
        {
            get { return _instance._movingCalculator; }
        }

        internal static Dictionary<string, CoreAnimation11x11> CoreAnimations
        {
            get { return _instance._animationAdder.CoreAnimations; }
        }

        public List<Frame3d> PostProcess(List<Frame2d> frames, int startFrameIndex)
        {
            List<Frame3d> frames3d = CreateFrames3d(startFrameIndex, frames);

            // Runs before PostProcessFrames, which adds event animations through the same adder.
            _animationAdder.ConfigureAnimationBuilder(frames3d);
            // Events go first because the fade flags they set define the segments that
            // PostProcessFrames works in.
            PostProcessEvents(ref frames3d);
            PostProcessFrames(ref frames3d);

            return frames3d;
        }

        /// <summary>
        /// Every frame gets the same startFrameIndex, the one value passed for the whole batch.
        /// </summary>
        private List<Frame3d> CreateFrames3d(int startFrameIndex, List<Frame2d> frames)
        {
            List<Frame3d> frames3d = new List<Frame3d>();
            for (int i = 0; i < frames.Count; i++)
            {
                Frame3d f = new Frame3d(frames[i]);
                f.StartFrameIndex = startFrameIndex;
                frames3d.Add(f);
            }

            return frames3d;
        }

        /// <summary>
        /// Order matters. Motion is filled around the event animations already placed, and the
        /// end-animation pass reads whatever animations the frames hold by then.
        /// </summary>
        private void PostProcessFrames(ref List<Frame3d> frames3d)
        {
            List<FramesSegment> fadeInOutSegments = FindFadeInFadeOutSegments(frames3d);
            
            AddEventsAnimations(frames3d, fadeInOutSegments);
            FindMovingSegmentsAndAddMotion(frames3d, fadeInOutSegments);
            FillEndAnimationsHash(frames3d);
        }

        private void PostProcessEvents(ref List<Frame3d> frames)
        {
            List<AbstractGameEvent> events;
            for (int i = 0, n = frames.Count; i < n; i++)
            {
                Frame3d frame = frames[i];
                events = frame.FrameSource.GameEvents;
                
                foreach (AbstractGameEvent ev in events)
                {
                    switch (ev.EventType)
                    {
                        case GameEventType.END_TIME:
                        {
                            // With back-to-back END_TIME frames, the earlier frame's flag is
                            // cleared, so only the later frame ends the segment.
                            if (i > 0 && frames[i - 1].IsFadeIn)
                            {
                                frames[i - 1].IsFadeIn = false;
                            }
                            frame.IsFadeIn = true;
                            break;
                        }
                        
                        case GameEventType.START_TIME:
                        {
                            // A START_TIME frame is where the next segment begins.
                            frame.IsFadeOut = true;
                            break;
                        }

                        case GameEventType.NEW_FOOTBALLER_ON_FIELD:
                        {
                            AddNewFootballer(ev);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expects the event to be a GameEvent whose params are FootballerEventParams naming a
        /// Player.
        /// </summary>
        private void AddNewFootballer(AbstractGameEvent ev)
        {
            FootballerEventParams footballerEventParams = (ev as GameEvent).GameEventParams as FootballerEventParams;
            Player player = footballerEventParams.Footballer as Player;
            _masterPuppeteer.AddPlayer(player, footballerEventParams.InitiatorTeam);
        }
        /// <summary>
        /// Does a linear search over all core animations and returns the text Not Found. when no
        /// name hashes to the value.
        /// </summary>
        public static string GetAnimationNameByHash(int hash)
        {
            foreach (CoreAnimation11x11 core in CoreAnimations.Values)
            {
                if (core.HashName == hash)
                {
                    return core.Name;
                }
            }
            return "Not Found.";
        }
        /// <summary>
        /// Carries one end-clip hash per footballer through the frames in order. It starts as the
        /// HumanoidIdle hash, resets to it on a fade-out frame, and takes an animation's
        /// EndAnimationHash on any frame that has one; each frame's unit info gets the current
        /// value. E.g. an animation at frame 10 whose loop is Run gives Run to frames 10 onward,
        /// until the next animation or fade-out.
        /// </summary>
        private void FillEndAnimationsHash(List<Frame3d> frames)
        {
            Dictionary<Footballer, int> footballersEndAnimationHash = new Dictionary<Footballer, int>();
            foreach (Frame3d frame in frames)
            {
                foreach (KeyValuePair<Footballer, UnitInfo3d> pair in frame.FootballersInfo)
                {
                    if (!footballersEndAnimationHash.ContainsKey(pair.Key))
                    {
                        footballersEndAnimationHash.Add(pair.Key, Animator.StringToHash("HumanoidIdle"));
                    }
                    if (frame.IsFadeOut)
                    {
                        footballersEndAnimationHash[pair.Key] = Animator.StringToHash("HumanoidIdle");
                    }
                    if (pair.Value.GetAnimation() != null)
                    {
                        footballersEndAnimationHash[pair.Key] = pair.Value.GetAnimation().CoreAnimation.EndAnimationHash;
                    }
                    pair.Value.SetEndAnimationHash(footballersEndAnimationHash[pair.Key]);
                }
            }
        }

        /// <summary>
        /// Per fade segment, each player's previous key point starts as a stop at the segment's
        /// first frame. Motion is filled between consecutive event animations, skipping any that
        /// start before the previous one ends, and then from the last animation up to the fade-in.
        /// A player who comes on later in the segment gets his motion from the next segment on.
        /// </summary>
        private void FindMovingSegmentsAndAddMotion(List<Frame3d> frames, List<FramesSegment> fadeInFadeOutSegments)
        {
            foreach (FramesSegment fadeInOutSeg in fadeInFadeOutSegments)
            {
                Dictionary<Footballer, KeyPoint> prevKeyPoints = new Dictionary<Footballer, KeyPoint>();
                foreach (KeyValuePair<Footballer, UnitInfo3d> pair in frames[fadeInOutSeg.StartFrame].FootballersInfo)
                {
                    prevKeyPoints.Add(pair.Key, PostProcessorUtils.CreateKeyPointAtFrame(frames, fadeInOutSeg.StartFrame, pair.Key, InstantUnitState.WITHOUT_BALL_STOP));
                }
                
                // Scans frames before EndFrame only; the fade-in frame itself is handled by the
                // tail below.
                for (int frameNum = fadeInOutSeg.StartFrame; frameNum < fadeInOutSeg.EndFrame; ++frameNum)
                {
                    foreach (KeyValuePair<Footballer, UnitInfo3d> pair in frames[frameNum].FootballersInfo)
                    {
                        if (!prevKeyPoints.ContainsKey(pair.Key))
                        {
                            continue;
                        }
                        Animation11x11 animation = pair.Value.GetAnimation();
                        // An animation that starts before the previous end point overlaps it and
                        // is skipped, so the end point only moves forward.
                        if (animation != null && animation.StartPoint.TimeInFrames >= prevKeyPoints[pair.Key].TimeInFrames)
                        {
                            KeyPoint startPoint = animation.StartPoint;
                            HandleMoving(frames, prevKeyPoints[pair.Key], startPoint, pair.Key);
                            prevKeyPoints[pair.Key] = animation.EndPoint;
                        }
                    }
                }

                foreach (KeyValuePair<Footballer, UnitInfo3d> pair in frames[fadeInOutSeg.EndFrame].FootballersInfo)
                {
                    KeyPoint endPoint = PostProcessorUtils.CreateKeyPointBeforeFadeIn(frames, fadeInOutSeg.EndFrame, pair.Key);
                    
                    // The tail is filled only when time remains after the last animation end (none
                    // for a player who came on during the segment).
                    if (prevKeyPoints.ContainsKey(pair.Key) && endPoint.TimeInFrames > prevKeyPoints[pair.Key].TimeInFrames)
                    {
                        HandleMoving(frames, prevKeyPoints[pair.Key], endPoint, pair.Key);
                    }
                }
            }
        }
        /// <summary>
        /// Splits the stretch between two key points at the frames where the player starts, stops,
        /// turns or changes pace. It then writes each piece into the frames as standing or moving.
        /// </summary>
        private void HandleMoving(List<Frame3d> frames, KeyPoint startPoint, KeyPoint endPoint, Footballer footballer)
        {
            List<KeyPoint> nodalPoints = FindNodalPoints(frames, startPoint, endPoint, footballer);
            List<MovingSegment> movingSegments = GetMovingSegments(frames, startPoint, endPoint, nodalPoints, footballer);
            AddSegmentsToFrames(frames, movingSegments, footballer);
        }

        private void AddSegmentsToFrames(List<Frame3d> frames, List<MovingSegment> movingSegments, Footballer footballer)
        {
            for (int i = 0; i < movingSegments.Count; i++)
            {
                MovingSegment seg = movingSegments[i];
                if (movingSegments[i].isStanding())
                {
                    AddStandingLineToFrames(frames, movingSegments[i], footballer);
                }
                else
                {
                    AddMovingLineToFrames(frames, movingSegments[i], footballer);
                }
            }
        }

        /// <summary>
        /// Chains the start point, nodal points and end point into consecutive segments, so n nodal
        /// points give n + 1 segments; with none, one segment spans start to end.
        /// </summary>
        private List<MovingSegment> GetMovingSegments(List<Frame3d> frames, KeyPoint startPoint, KeyPoint endPoint, List<KeyPoint> nodalPoints, Footballer footballer)
        {
            List<MovingSegment> movingSegments = new List<MovingSegment>();

            if (nodalPoints.Count == 0)
            {
                AddMovingSegment(movingSegments, startPoint, endPoint, footballer);
                return movingSegments;
            }

            AddMovingSegment(movingSegments, startPoint, nodalPoints[0], footballer);
            for (int i = 0, n = nodalPoints.Count - 1; i < n ; i++)
            {
                AddMovingSegment(movingSegments, nodalPoints[i], nodalPoints[i + 1], footballer);
            }
            AddMovingSegment(movingSegments, nodalPoints[nodalPoints.Count - 1], endPoint, footballer);

            return movingSegments;
        }

        private void AddMovingSegment(List<MovingSegment> movingSegments, KeyPoint startPoint, KeyPoint endPoint, Footballer footballer)
        {
            MovingSegment movingSegment = new MovingSegment(footballer, startPoint, endPoint);
            movingSegments.Add(movingSegment);
        }

        /// <summary>
        /// Writes frames from ceil(start) up to, but not including, ceil(end), and the first of
        /// them gets the start angle. E.g. start 10.2 and end 15 give frames 11 to 14. Since
        /// standFrames is then 4, a strafe start point turns the inner frames toward the ball.
        /// </summary>
        private void AddStandingLineToFrames(List<Frame3d> frames, MovingSegment standingSegment, Footballer footballer)
        {
            int startFrame = Mathf.CeilToInt(standingSegment.StartPoint.TimeInFrames);
            int endFrame = Mathf.CeilToInt(standingSegment.EndPoint.TimeInFrames);
            bool isStrafe = standingSegment.StartPoint.IsStrafe;
            int standFrames = endFrame - startFrame; 
            UnitInfo3d ui3d = PostProcessorUtils.GetUnitInfo(frames, startFrame, footballer);
            ui3d.Velocity = 0f;
            ui3d.ViewAngle = standingSegment.StartPoint.Angle;
            for (int i = startFrame + 1; i < endFrame; i++)
            {
                ui3d = PostProcessorUtils.GetUnitInfo(frames, i, footballer);
                ui3d.Velocity = 0f;
                float angleToBall = PostProcessorUtils.GetAngleToBall(ui3d.Coords, frames[i].BallCoords);
                // если футболист стоит долго смотрит на мяч
                ui3d.ViewAngle = standFrames > STAND_TIME_TRASHOLD_VIEWANGLE && isStrafe ? angleToBall : standingSegment.StartPoint.Angle;
            }
        }

        /// <summary>
        /// When the segment has a start or stop animation, that animation takes its end of the
        /// span. The frames written here then run from ceil of the start animation's end to ceil of
        /// the stop animation's start, both included.
        /// </summary>
        private void AddMovingLineToFrames(List<Frame3d> frames, MovingSegment segment, Footballer footballer)
        {
            KeyPoint sKeyPoint = segment.StartPoint;
            KeyPoint eKeyPoint = segment.EndPoint;

            if (segment.StartMoveAnimation != null)
            {
                PostProcessorUtils.AddSegmentStartAnimation(segment.StartMoveAnimation, frames, footballer, segment);
                sKeyPoint = segment.StartMoveAnimation.EndPoint;
            }

            int sFrameNum = Mathf.FloorToInt(sKeyPoint.TimeInFrames);
            // Seeds the view angle at the floor frame, which SetUnitAngle reads as the previous
            // frame when the start time is fractional.
            PostProcessorUtils.GetUnitInfo(frames, sFrameNum, footballer).ViewAngle = sKeyPoint.Angle;

            if (segment.StopMoveAnimation != null)
            {
                PostProcessorUtils.AddSegmentEndAnimation(segment.StopMoveAnimation, frames, footballer, segment);
                eKeyPoint = segment.StopMoveAnimation.StartPoint;
            }

            int startFrameNum = Mathf.CeilToInt(sKeyPoint.TimeInFrames);
            int endFrameNum = Mathf.CeilToInt(eKeyPoint.TimeInFrames);

            // Must run in ascending order, because each frame's view angle steps from the one
            // written for the frame before.
            for (int frameNum = startFrameNum; frameNum <= endFrameNum; ++frameNum)
            {
                UnitInfo3d UI3d = PostProcessorUtils.GetUnitInfo(frames, frameNum, footballer);
                SetUnitAngle(sKeyPoint, eKeyPoint, frameNum, frames, footballer);
                UI3d.Velocity = segment.Velocity;
            }
        }

        /// <summary>
        /// Walks the frames strictly between the two key points, comparing each position with its
        /// neighbours; when a neighbour's info is missing, the current position stands in. Standing
        /// frames are skipped. A start or a stop gives a START_MOVE or STOP_MOVE point, and
        /// otherwise a turn or a pace change gives a MOVE point.
        /// </summary>
        private List<KeyPoint> FindNodalPoints(List<Frame3d> frames, KeyPoint startPoint, KeyPoint endPoint,
            Footballer footballer)
        {
            List<KeyPoint> nodalPoints = new List<KeyPoint>();
            // True when the span begins from a non-moving key point or a stop. Only the first
            // non-standing frame's start check receives it.
            bool isConstructKeyPoint = startPoint.Type != UnitMovingState.MOVE || startPoint.State == InstantUnitState.WITHOUT_BALL_STOP;
            for (int frameNum = Mathf.FloorToInt(startPoint.TimeInFrames) + 1; frameNum < (int)endPoint.TimeInFrames; ++frameNum)
            {
                UnitInfo3d prevPrevUI = PostProcessorUtils.GetUnitInfo(frames, frameNum - 2, footballer);
                UnitInfo3d prevUI = PostProcessorUtils.GetUnitInfo(frames, frameNum - 1, footballer);
                UnitInfo3d UI = PostProcessorUtils.GetUnitInfo(frames, frameNum, footballer);
                UnitInfo3d nextUI = PostProcessorUtils.GetUnitInfo(frames, frameNum + 1, footballer);

                InstantUnitState state = UI.State;
                InstantUnitState nextState = nextUI != null ? nextUI.State : UI.State;

                Vector2 pPrePrevCoords = prevPrevUI != null ? prevPrevUI.Coords : UI.Coords;
                Vector2 pPrevCoords = prevUI != null ? prevUI.Coords : UI.Coords;
                Vector2 pCoords = UI.Coords;
                Vector2 pNextCoords = nextUI != null ? nextUI.Coords : UI.Coords;

                bool isWithBallState = state == InstantUnitState.WITH_BALL;
                bool isNextWithBallState = nextState == InstantUnitState.WITH_BALL;

                bool isStanding = PostProcessorUtils.IsUnitStanding(pPrevCoords, pCoords, pNextCoords);
                if (isStanding)
                {
                    continue;
                }
                
                bool isStarting = PostProcessorUtils.IsUnitStarting(pPrevCoords, pCoords, pNextCoords, isConstructKeyPoint);
                bool isStopping = PostProcessorUtils.IsUnitStopping(pPrevCoords, pCoords, pNextCoords);
                isConstructKeyPoint = false;

                if (isStarting || isStopping)
                {
                    if (isStarting)
                    {
                        // A player about to have the ball faces it; otherwise he faces his next
                        // step.
                        float angle = isNextWithBallState ? PostProcessorUtils.GetAngleToBall(pCoords, frames[frameNum].BallCoords) : PostProcessorUtils.GetAngleNorm(pCoords, pNextCoords);
                        nodalPoints.Add(new KeyPoint(frameNum, pCoords, angle, UnitMovingState.START_MOVE, isNextWithBallState, InstantUnitState.WITHOUT_BALL_START));
                    }
                    else
                    {
                        // A stopping player with the ball faces it; otherwise he keeps facing the
                        // way he came.
                        float angle = isWithBallState ? PostProcessorUtils.GetAngleToBall(pCoords, frames[frameNum].BallCoords) : PostProcessorUtils.GetAngleNorm(pPrevCoords, pCoords);
                        nodalPoints.Add(new KeyPoint(frameNum, pCoords, angle, UnitMovingState.STOP_MOVE, isWithBallState, InstantUnitState.WITHOUT_BALL_START));
                    }
                }
                else
                {
                    float prevAngle = PostProcessorUtils.GetAngleNorm(pPrevCoords, pCoords);
                    float nextAngle = PostProcessorUtils.GetAngleNorm(pCoords, pNextCoords);

                    bool isAngleNotSimilar = !PostProcessorUtils.IsAnglesSimilarDeg(prevAngle, nextAngle);
                    
                    bool isSpeedUpDown = false;
                    // Compares the average of the last two steps with the next step; e.g. steps of
                    // 1.0 and 1.0, then 1.5, differ by 0.5, over the 0.3 limit. It also needs an
                    // earlier nodal point more than 3 frames back, so the first point of a span
                    // never comes from pace alone. The player must also be moving over 5 frames
                    // for both flag values.
                    float dist = Vector2.Distance(pPrePrevCoords, pPrevCoords) / 2.0f;
                    dist += Vector2.Distance(pPrevCoords, pCoords) / 2.0f;
                    float dist2 = Vector2.Distance(pCoords, pNextCoords);
                    if (Math.Abs(dist - dist2) > 0.3f && nodalPoints.Count > 0
                        && nodalPoints[nodalPoints.Count - 1].TimeInFrames + 3f < frameNum
                        && PostProcessorUtils.IsUnitMovingByFrames(frames, frameNum, 5, footballer, false) 
                        && PostProcessorUtils.IsUnitMovingByFrames(frames, frameNum, 5, footballer, true))
                    {
                        isSpeedUpDown = true;
                    }
                    
                    if (isAngleNotSimilar || isSpeedUpDown)
                    {
                        // Keeps the current instant state, unlike start and stop points, which are
                        // tagged WITHOUT_BALL_START.
                        float angle = isWithBallState ? PostProcessorUtils.GetAngleToBall(pCoords, frames[frameNum].BallCoords) : nextAngle;
                        nodalPoints.Add(new KeyPoint(frameNum, pCoords, angle, UnitMovingState.MOVE, isWithBallState, state));
                    }
                }
            }
            return nodalPoints;
        }

        /// <summary>
        /// Each fade-in frame closes a segment that opens at the latest fade-out frame before it,
        /// or at frame 0 if there is none. E.g. fade-outs at 5 and 50 with fade-ins at 40 and 90
        /// give 5 to 40 and 50 to 90. Frames after the last fade-in belong to no segment and get no
        /// animation or motion.
        /// </summary>
        private List<FramesSegment> FindFadeInFadeOutSegments(List<Frame3d> frames3d)
        {
            List<FramesSegment> fadeInOutSegments = new List<FramesSegment>();
            int prevFadeOutFrameNum = 0;
            for (int i = 0; i < frames3d.Count; i++)
            {
                // Fade-in is checked first, so a frame with both flags closes the current segment
                // and then opens the next.
                if (frames3d[i].IsFadeIn)
                {
                    fadeInOutSegments.Add(new FramesSegment(prevFadeOutFrameNum, i));
                }
                if (frames3d[i].IsFadeOut)
                {
                    prevFadeOutFrameNum = i;
                }
            }
            return fadeInOutSegments;
        }
        
        /// <summary>
        /// Also stores the previous frame's MoveAngle from the step between the two frames.
        /// MoveAngle stays unchanged when the player did not move.
        /// </summary>
        private void SetUnitAngle(KeyPoint startPoint, KeyPoint endPoint, int frameNum, List<Frame3d> frames, Footballer footballer)
        {
            UnitInfo3d UI_cur = PostProcessorUtils.GetUnitInfo(frames, frameNum, footballer);
            UnitInfo3d UI_prev = PostProcessorUtils.GetUnitInfo(frames, frameNum - 1, footballer);
            Vector3 ballCoords = frames[frameNum].BallCoords;

            float middlePoint = endPoint.TimeInFrames - startPoint.TimeInFrames;
            // Makes the turn finish earlier on longer spans. The eased angle reaches the end angle
            // once t * (1 + span / 18) hits 1, e.g. halfway through an 18-frame span.
            float normalMiddlePoint = 1.0f + middlePoint / 18f;
            
            float MaxAngleStep = 40.0f;
            
            float x = UI_cur.Coords.x - UI_prev.Coords.x;
            float y = UI_cur.Coords.y - UI_prev.Coords.y;
            if (x != 0 || y != 0)
            {
                UI_prev.MoveAngle =  Mathf.Rad2Deg * ((float)Math.Atan2(y, x));
            }

            float newViewAngle = 0;
            if (UI_cur.State == InstantUnitState.WITH_BALL)
            {
                float dX = ballCoords.x - UI_cur.Coords.x;
                float dY = ballCoords.y - UI_cur.Coords.y;
                newViewAngle = Mathf.Rad2Deg * ((float) Math.Atan2(dY, dX));
            }
            else
            {
                // Applies a sine ease-out from the start angle to the end angle. E.g. a 9-frame
                // span at its midpoint gives sin(0.75 * 90 degrees), about 0.92 of the way.
                float t = (frameNum - startPoint.TimeInFrames) / middlePoint;
                float l = Mathf.Sin(Mathf.Clamp01(t * normalMiddlePoint) * Mathf.PI / 2.0f);
                newViewAngle = Mathf.LerpAngle(startPoint.Angle, endPoint.Angle, l);
            }
            ///Отедльный алгоритм для угла взгляда Humanoid ов. Настройка угла скорости поворота.
            UI_cur.ViewAngle = Mathf.MoveTowardsAngle(UI_prev.ViewAngle, newViewAngle, MaxAngleStep);
        }

        /// <summary>
        /// In each segment, with the fade-in frame excluded, any footballer whose state in a frame
        /// is an event state gets an animation built there, and the segment bounds are passed
        /// along.
        /// </summary>
        private void AddEventsAnimations(List<Frame3d> frames3d, List<FramesSegment> fadeInOutSegments)
        {
            foreach (FramesSegment frameSeg in fadeInOutSegments)
            {
                for (int frameNum = frameSeg.StartFrame; frameNum < frameSeg.EndFrame; ++frameNum)
                {
                    foreach (KeyValuePair<Footballer, UnitInfo3d> pair in frames3d[frameNum].FootballersInfo)
                    {
                        if (PostProcessorUtils.StateIsEvent(pair.Value.State))
                        {
                            _animationAdder.AddAnimation(pair.Value.State, frameNum, frames3d, pair.Key, frameSeg.StartFrame, frameSeg.EndFrame);
                        }
                    }
                }
            }
        }
    }
}
