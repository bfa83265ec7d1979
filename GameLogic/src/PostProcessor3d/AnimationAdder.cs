/*
 * Chooses and builds an animation clip for one footballer at one frame of a 3D match replay, from
 * the unit's instant state, and in some cases rewrites ball positions in the frame list so the
 * ball meets the clip. The constructor turns the animation list into a name-keyed dictionary of
 * core clips and stores itself as the static Instance. ConfigureAnimationBuilder must then be
 * called with the frames before any selection, because every per-state method builds through that
 * shared builder. AddAnimation goes through SelectAnimation, a switch on the state, to a per-state
 * method. That method reads footballer and ball coordinates around the frame, derives a facing
 * angle, picks a clip by name and blend parameters, and the result goes to
 * PostProcessorUtils.AddAnimation. The Correct helpers rebuild ball rolling or flight between two
 * frames so it starts or ends at a clip's ball point.
 */
using System.Collections.Generic;
using UnityEngine;
using Library11x11;
using Random = UnityEngine.Random;

namespace PostProcessor3d
{
    /// <summary>
    /// Класс добавления анимации на матч.
    /// </summary>
    public class AnimationAdder
    {
        /// <summary>
        /// Построитель анимации.
        /// </summary>
        AnimationBuilder _animationBuilder;

        /// <summary>
        /// Ball height at the event frame above which GetShotAnimation treats a shot as a head kick
        /// rather than a foot shot.
        /// </summary>
        private const float HEAD_SHOT_MIN_BALL_HEIGHT = 1.8f;

        /// <summary>
        /// Доступ к построителю анимации.
        /// </summary>
        public AnimationBuilder AnimationBuilder
        {
            get
            {
                return _animationBuilder;
            }
        }

        /// <summary>
        /// Holds the most recently constructed adder. Each call of the constructor overwrites it,
        /// and it stays null until the first one runs.
        /// </summary>
        static AnimationAdder _instance;
        public static AnimationAdder Instance { get { return _instance; } }

        /// <summary>
        /// Maps each clip name to its core clip. Every per-state method reads this with a literal
        /// name such as "Short Pass", so a name missing from the list passed to the constructor
        /// makes that method throw KeyNotFoundException.
        /// </summary>
        Dictionary<string, CoreAnimation11x11> _coreAnimations;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="animationsList"></param>
        public AnimationAdder(AnimationsListCreator animationsList)
        {
            // Published before the dictionary is filled, so Instance already points at this object
            // while the loop below runs.
            _instance = this;

            _coreAnimations = new Dictionary<string, CoreAnimation11x11>();
            // One core clip per list entry. Dictionary.Add throws ArgumentException if two entries
            // share an AnimationName, so names in the list must be unique.
            foreach (AnimationsListCreator.AnimationListData animData in animationsList.GetList())
            {
                CoreAnimation11x11 c = new CoreAnimation11x11(
                    animData.AnimationName,
                    animData.StartState,
                    animData.EndState,
                    animData.AvatarTarget,
                    animData.AngleTarget,
                    animData.EndAnimation,
                    animData.TimeToEventNormalized,
                    animData.StartBallAnimationNormalizedTime,
                    animData.StopBallAnimationNormalizedTime);
                // Init receives the same list entry the constructor just read, after the object
                // exists.
                c.Init(animData);
                _coreAnimations.Add(animData.AnimationName, c);
            }
        }

        public void ConfigureAnimationBuilder(List<Frame3d> frames)
        {
            // Replaces any earlier builder, so clips built after this call refer to this frame
            // list. Call it once per list and before AddAnimation or any Get method, since they
            // all dereference _animationBuilder.
            _animationBuilder = new AnimationBuilder(frames);
        }

        internal Dictionary<string, CoreAnimation11x11> CoreAnimations
        {
            // Returns the dictionary object itself, so callers see and share the same core clips
            // this class uses.
            get { return _coreAnimations; }
        }

        /// <summary>
        /// Добавить анимацию.
        /// </summary>
        public void AddAnimation(
            InstantUnitState state,
            int frameNumber,
            List<Frame3d> frames,
            Footballer footballer,
            float limitStart = 0,
            float limitEnd = float.MaxValue
            )
        {
            // Null comes back for states the switch does not handle and whenever a per-state
            // method finds no fitting clip. In that case nothing is added, and limitStart and
            // limitEnd are ignored.
            Animation11x11 animation = SelectAnimation(state, frameNumber, frames, footballer);

            if (animation != null)
            {
                // limitStart defaults to 0 and limitEnd to float.MaxValue, so by default the clip
                // is added without trimming from these bounds.
                PostProcessorUtils.AddAnimation(animation, frames, footballer, limitStart, limitEnd);
            }
        }

        /// <summary>
        /// Dispatches on the state alone. Each case forwards the same frame number, frame list and
        /// footballer, and some methods also need the state to choose between variants. Any state
        /// without a case falls to default and yields null. Some per-state methods also write to
        /// the frame list (ball coordinates or footballer coordinates) as a side effect, so the
        /// order in which states are processed can matter.
        /// </summary>
        internal Animation11x11 SelectAnimation(InstantUnitState state, int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            Animation11x11 animation = null;
            switch (state)
            {
                // short pass 
                case InstantUnitState.ShortPass:
                    animation = GetShortPassAnimation(frameNumber, frames, footballer);
                    break;
                //pick ball up
                case InstantUnitState.PickBallUp:
                    animation = GetPickBallUpAnimation(frameNumber, frames, footballer);
                    break;
                //gk hand pass
                case InstantUnitState.GkStartPassFromHand:
                    animation = AddPassFromHandAnimation(frameNumber, frames, footballer);
                    break;
                //tacklingFailDefender
                case InstantUnitState.TacklingFailDefender:
                    animation = GetTacklingFailDefenderAnimation(frameNumber, frames, footballer);
                    break;
                //tacklingFailAttacker
                case InstantUnitState.TacklingFailAttacker:
                    animation = GetTacklingFailAttackerAnimation(frameNumber, frames, footballer);
                    break;
                //tacklingFoulDefender
                case InstantUnitState.TacklingFoulDefender:
                    animation = GetTacklingFoulDefenderAnimation(frameNumber, frames, footballer);
                    break;
                //tacklingFoulAttacker
                case InstantUnitState.TacklingFoulAttacker:
                    animation = GetTacklingFoulAttackerAnimation(frameNumber, frames, footballer);
                    break;
                //tacklingSuccessDefender
                case InstantUnitState.TacklingSuccessDefender:
                    animation = GetTacklingSuccessDefenderAnimation(frameNumber, frames, footballer);
                    break;
                //tacklingSuccessAttacker
                case InstantUnitState.TacklingSuccessAttacker:
                    animation = GetTacklingSuccessAttackerAnimation(frameNumber, frames, footballer);
                    break;
                // idle (wall)
                case InstantUnitState.IDLE_WALL:
                    animation = GetIdleWallAnimation(frameNumber, frames, footballer);
                    break;
                //goal happy
                //goal sad
                //goal happy stand
                case InstantUnitState.GoalHappy:
                case InstantUnitState.GoalSad:
                case InstantUnitState.GoalHappyStand:
                    // The three goal-reaction states share one method, which uses the state to
                    // pick the clip family and whether to delay the start.
                    animation = GetSimplestAnimation(frameNumber, frames, footballer, state);
                    break;
                //OneOnOneAttackerLoosesBall
                case InstantUnitState.OneOnOneAttackerLoosesBall:
                    animation = GetOneOnOneAttackerLoosesBallAnimation(frameNumber, frames, footballer);
                    break;
                //OneOnOneGkTakesBall
                case InstantUnitState.OneOnOneGkTakesBall:
                    animation = GetOneOnOneGkTakesBallAnimation(frameNumber, frames, footballer);
                    break;
                // OneOnOneAttackerWin
                case InstantUnitState.OneOnOneAttackerWin:
                    animation = GetOneOnOneAttackerWinAnimation(frameNumber, frames, footballer);
                    break;
                // OneOnOneGkMiss
                case InstantUnitState.OneOnOneGkMiss:
                    animation = GetOneOnOneGkMissAnimation(frameNumber, frames, footballer);
                    break;
                //panenka
                case InstantUnitState.PanenkaShot:
                    animation = GetPanenkaShotAnimation(frameNumber, frames, footballer);
                    break;
                    //penalty shot
                case InstantUnitState.PenaltyShot:
                    animation = GetPenaltyShotAnimation(frameNumber, frames, footballer);
                    break;
                //GkPenaltyJump
                case InstantUnitState.GkPenaltyJump:
                    animation = GetGkPenaltyJumpAnimation(frameNumber, frames, footballer);
                    break;
                //GkPepareToPenalty
                case InstantUnitState.GkPepareToPenalty:
                    animation = GetGkPepareToPenaltyAnimation(state, frameNumber, frames, footballer);
                    break;
                //ball pain
                case InstantUnitState.BallPain:
                    animation = GetPainAnimation(frameNumber, frames, footballer);
                    break;

                //Struggles
                // StruggleFoulSufferer
                case InstantUnitState.StruggleFoulSufferer:
                    animation = GetStruggleFoulSuffererAnimation(frameNumber, frames, footballer);
                    break;
                // StruggleFoulViolator
                case InstantUnitState.StruggleFoulViolator:
                    animation = GetStruggleFoulViolatorAnimation(frameNumber, frames, footballer);
                    break;
                // StruggleAttacker
                case InstantUnitState.StruggleAttacker:
                    animation = GetStruggleAttackerAnimation(frameNumber, frames, footballer);
                    break;
                // struggleDefender
                case InstantUnitState.StruggleDefender:
                    animation = GetStruggleDefenderAnimation(frameNumber, frames, footballer);
                    break;
                // struggleWin
                case InstantUnitState.StruggleWin:
                    animation = GetStruggleWinAnimation(frameNumber, frames, footballer);
                    break;
                // struggleLoss
                case InstantUnitState.StruggleLoss:
                    animation = GetStruggleLossAnimation(frameNumber, frames, footballer);
                    break;

                //dribbling
                case InstantUnitState.Dribbling:
                    animation = GetDribblingAnimation(frameNumber, frames, footballer);
                    break;
                //pass
                case InstantUnitState.Pass:
                    animation = GetPassAnimation(frameNumber, frames, footballer);
                    break;
                // Disturbance1 and Disturbance2 both go to GetDisturbance2Animation, which chooses
                // among several "Disturbance" clips at random.
                case InstantUnitState.Disturbance1:
                    animation = GetDisturbance2Animation(frameNumber, frames, footballer);
                    break;
                case InstantUnitState.Disturbance2:
                    animation = GetDisturbance2Animation(frameNumber, frames, footballer);
                    break;
                //shot
                case InstantUnitState.Shot:
                    animation = GetShotAnimation(frameNumber, frames, footballer);
                    break;
                //cross
                case InstantUnitState.Cross:
                    animation = GetCrossAnimation(frameNumber, frames, footballer);
                    break;
                //kick from hand
                case InstantUnitState.GkKickFromHand:
                    animation = GetKickFromHandAnimation(frameNumber, frames, footballer);
                    break;
                //goal kick
                case InstantUnitState.GoalKick:
                    animation = GetGoalKickAnimation(frameNumber, frames, footballer);
                    break;
                //disturbing red/yellow card
                case InstantUnitState.DisturbingRedCard:
                    // All three card states share GetGiveCardAnimation, which uses the state to
                    // choose the clip and the card timing windows.
                    animation = GetGiveCardAnimation(frameNumber, frames, footballer, state);
                    break;
                case InstantUnitState.DisturbingYellowCard:
                    animation = GetGiveCardAnimation(frameNumber, frames, footballer, state);
                    break;
                case InstantUnitState.YellowForDisturbingRedCard:
                    animation = GetGiveCardAnimation(frameNumber, frames, footballer, state);
                    break;
                //GK parry
                case InstantUnitState.GkParry:
                    animation = GetParryBallAnimation(frameNumber, frames, footballer);
                    break;
                //GK high parry
                case InstantUnitState.GkParryTroughHands:
                    animation = GetParryHighBallAnimation(frameNumber, frames, footballer);
                    break;
                //GK jump
                case InstantUnitState.GkSaveJump:
                    animation = GetJumpAnimation(frameNumber, frames, footballer);
                    break;
                //catch ball on hands
                case InstantUnitState.GkCatch:
                    animation = GetCatchBallAnimation(frameNumber, frames, footballer);
                    break;
                //catch ball on hands high
                case InstantUnitState.GkCatchTroughHands:
                    animation = GetCatchBallHighAnimation(frameNumber, frames, footballer);
                    break;
                //throw in
                case InstantUnitState.ThrowIn:
                    animation = GetThrowInAnimation(frameNumber, frames, footballer);
                    break;
                case InstantUnitState.RefereeShowSideLeft:
                case InstantUnitState.RefereeShowSideRight:
                    // Both referee side signals share one method; the state decides which clip and
                    // which sign of the angle.
                    animation = GetRefereeShowSideAnimation(frameNumber, frames, footballer, state);
                    break;

                default:
                    break;
            }
            return animation;
        }

        private Animation11x11 GetRefereeShowSideAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer, InstantUnitState state)
        {
            int correctFrame = frameNumber;

            // Looks up to five frames ahead for the first frame where the unit stands, and starts
            // the clip there. The index is clamped to the last frame, so near the end of the list
            // the last frame is checked repeatedly. If no standing frame is found, the clip starts
            // at frameNumber.
            for (int i = frameNumber; i < frameNumber + 5; i++)
            {
                int frame = Mathf.Min(i, frames.Count - 1);
                if (PostProcessorUtils.IsStandAtFrame(frame, frames, footballer))
                {
                    correctFrame = frame;
                    break;
                }
               
            }
            Animation11x11 result = null;
            if (state == InstantUnitState.RefereeShowSideLeft)
            {
                // The sign of the 90 degree angle comes from whether the unit is above or below
                // the ball in y at frameNumber, not at the chosen start frame. Example: unit y 34,
                // ball y 10 gives -90 for the left signal and +90 for the right one.
                float angle = frames[frameNumber].FootballersInfo[footballer].Coords.y > frames[frameNumber].BallCoords.y ? -90f : 90f;
                result = _animationBuilder.BuildAnimation(_coreAnimations["Referee Show Side Left"], footballer, correctFrame, angle);
            }
            else if (state == InstantUnitState.RefereeShowSideRight)
            {
                float angle = frames[frameNumber].FootballersInfo[footballer].Coords.y > frames[frameNumber].BallCoords.y ? 90f : -90f;
                result = _animationBuilder.BuildAnimation(_coreAnimations["Referee Show Side Right"], footballer, correctFrame, angle);
            }
           
           
            // Stays null only for a state other than the two side signals, which SelectAnimation
            // never passes here.
            return result;
        }

        private Animation11x11 GetDribblingAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // A standing dribbler gets a Handling clip. A moving one gets a turn-with-ball clip,
            // which can be null, so some dribbling frames get no clip.
            bool isStand = PostProcessorUtils.IsStandAtFrame(frameNumber, frames, footballer);

            if (isStand)
            {
                // Needs the frames on both sides of frameNumber, so frameNumber must be at least 1
                // and below the last index.
                Vector3 ballCoordsPrev = frames[frameNumber - 1].BallCoords;
                Vector3 ballCoordsNext = frames[frameNumber + 1].BallCoords;
                Vector2 footballerCoords = frames[frameNumber].FootballersInfo[footballer].Coords;
                
                
                // Both angles are measured from the footballer's current position, one toward the
                // ball one frame earlier and one toward the ball one frame later. Their normalized
                // difference is how far the ball swings around him.
                float stateAngle = PostProcessorUtils.GetAngleNorm(footballerCoords, ballCoordsPrev);
                float nextAngle = PostProcessorUtils.GetAngleNorm(footballerCoords, ballCoordsNext);

                float angle = PostProcessorUtils.NormalizeAngle(nextAngle - stateAngle);

                // A negative swing selects Handling Right, and zero or positive selects Handling
                // Left. The signed swing is also passed as the BallAngle blend value, and the clip
                // faces the earlier ball.
                string animName = angle < 0 ? "Handling Right" : "Handling Left";
				
                List<BlendParam> blendParams = new List<BlendParam>
                {
                    new BlendParam("BallAngle", angle)
                };
                Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber, stateAngle, blendParams);
                return animation;
            }
            else
            {
                return GetTurnWithBallAnimation(frameNumber, frames, footballer);
            }
        }

        private Animation11x11 GetStruggleWinAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // Builds the attacker struggle clip one frame before the event, then a second attacker
            // clip at the event with the first one's start angle.
            Animation11x11 animationPrev = GetStruggleAttackerAnimation(frameNumber, frames, footballer);
            Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations["Struggle Attacker"], footballer, frameNumber, animationPrev.StartPoint.Angle);
            // The first clip is cut to end where the second starts so the two play back to back.
            // The first is added here with no end limit, and the second is returned for
            // AddAnimation to add, so StruggleWin adds two clips.
            animationPrev.EndPoint.TimeInFrames = animation.StartPoint.TimeInFrames;
            PostProcessorUtils.AddAnimation(animationPrev, frames, footballer, limitEnd: int.MaxValue);
            return animation;
            
        }

        private Animation11x11 GetStruggleLossAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // A lost struggle uses the same clip and timing as a defender in a struggle.
            return GetStruggleDefenderAnimation(frameNumber, frames, footballer);
            
        }

        private Animation11x11 GetStruggleDefenderAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // Every struggle clip starts one frame before the event. GetBallAngleRad gives the
            // ball direction in radians at that frame, and adding PI turns it half a turn, so the
            // clip faces the reverse of the ball's direction.
            float angle = PostProcessorUtils.GetBallAngleRad(frames, frameNumber - 1);
            return _animationBuilder.BuildAnimation(_coreAnimations["Struggle Defender"], footballer, frameNumber - 1, angle + Mathf.PI);
        }

        private Animation11x11 GetStruggleAttackerAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            float angle = PostProcessorUtils.GetBallAngleRad(frames, frameNumber - 1);
            return _animationBuilder.BuildAnimation(_coreAnimations["Struggle Attacker"], footballer, frameNumber - 1, angle + Mathf.PI);
        }

        private Animation11x11 GetStruggleFoulViolatorAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            float angle = PostProcessorUtils.GetBallAngleRad(frames, frameNumber - 1);
            return _animationBuilder.BuildAnimation(_coreAnimations["Struggle Foul Violator"], footballer, frameNumber - 1, angle + Mathf.PI);
        }

        private Animation11x11 GetStruggleFoulSuffererAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            float angle = PostProcessorUtils.GetBallAngleRad(frames, frameNumber - 1);
            return _animationBuilder.BuildAnimation(_coreAnimations["Struggle Foul Sufferer"], footballer, frameNumber - 1, angle + Mathf.PI );
        }

        private Animation11x11 GetPainAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // Keeps the footballer facing the way his previous clip ended. Without a previous
            // clip, null is returned and no pain clip is added.
            Animation11x11 prevAnimation = PostProcessorUtils.GetPrevAnimation(frameNumber, frames, footballer);
            if (prevAnimation != null)
            {
                return _animationBuilder.BuildAnimation(_coreAnimations["Pain"], footballer, frameNumber, prevAnimation.EndPoint.Angle);
            }
            return null;
        }

        private Animation11x11 GetSimplestAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer, InstantUnitState state)
        {
            // The fallback facing is the direction of recent movement, toward the position one
            // frame before the event. It comes from the position three frames back, or from where
            // the previous clip ended if there is one.
            Animation11x11 prevAnimation = PostProcessorUtils.GetPrevAnimation(frameNumber, frames, footballer);
            float angle = 0;

            Vector2 currentCoords = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 1, footballer).Coords;
            
            if (prevAnimation == null)
            {
                UnitInfo3d unitBeforeFadeOut = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 3, footballer);
                angle = PostProcessorUtils.GetAngleNorm(unitBeforeFadeOut.Coords, currentCoords);
            }
            else
            {
                angle = PostProcessorUtils.GetAngleNorm(prevAnimation.EndPoint.Coords, currentCoords);
            }

            string animName = string.Empty;
            switch (state)
            {
                case InstantUnitState.GoalHappy:
                    // Unity's integer Random.Range excludes the upper bound, so this picks "Goal
                    // Happy 0" to "Goal Happy 3" and starts without delay.
                    int id = Random.Range(0, 4);
                    animName = "Goal Happy " + id;
                    break;
               
                case InstantUnitState.GoalSad:
                    // Picks "Goal Sad 1" or "Goal Sad 2", and delays the start by 0 to 11 frames,
                    // clamped to the last frame so reactions of different players do not all begin
                    // together.
                    id = Random.Range(1, 3);
                    animName = "Goal Sad " + id;
                    frameNumber = Mathf.Min(frameNumber + Random.Range(0, 12), frames.Count - 1);
                    break;
                case InstantUnitState.GoalHappyStand:
                    // Range(0, 1) can only return 0, so the clip is always "Goal Happy Stand 0".
                    // The start is delayed the same way as for the sad reaction.
                    id = Random.Range(0, 1);
                    animName = "Goal Happy Stand " + id;
                    frameNumber = Mathf.Min(frameNumber + Random.Range(0, 12), frames.Count - 1);
                    break;
                default:
                    break;
            }
            // Looks at the clip, if any, that covers the frame before the possibly delayed start.
            // That can differ from prevAnimation above, which is found before the original frame.
            Animation11x11 prevAnim = frames[frameNumber - 1].FootballersInfo[footballer].GetAnimation(frameNumber - 1);
            if (prevAnim != null)
            {
                // When a clip is still running, the new one starts at its EndTime and keeps its
                // end angle, so the footballer turns nowhere between clips. Otherwise the clip
                // starts one frame before the event and faces the movement angle.
                return _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, prevAnim.EndTime, prevAnim.EndPoint.Angle);
            }
            else
            {
                return _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber - 1, angle);
            }
        }

        private Animation11x11 GetPenaltyShotAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // The shooter faces from where he stood three frames before the kick toward the ball
            // at the kick, which keeps the run-up out of the facing.
            UnitInfo3d unitStand = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 3, footballer);
            float angle = PostProcessorUtils.GetAngleToBall(unitStand.Coords, frames[frameNumber].BallCoords);
            float ballAngle = PostProcessorUtils.GetBallAngleRad(frames, frameNumber);
            // The clip side depends on both components of the ball's direction. Example: a ball
            // angle of 30 degrees has positive cos and sin and gives To Left, while 150 degrees
            // has negative cos and positive sin and gives To Right. The mirror for negative cos
            // keeps left and right relative to which end of the pitch the shot goes to.
            if (Mathf.Cos(ballAngle) > 0)
            {
                if (Mathf.Sin(ballAngle) > 0)
                {
                    return _animationBuilder.BuildAnimation(_coreAnimations["Penalty Shot To Left"], footballer, frameNumber, angle);
                }
                return _animationBuilder.BuildAnimation(_coreAnimations["Penalty Shot To Right"], footballer, frameNumber, angle);
            }
            else
            {
                if (Mathf.Sin(ballAngle) > 0)
                {
                    return _animationBuilder.BuildAnimation(_coreAnimations["Penalty Shot To Right"], footballer, frameNumber, angle);
                }
                return _animationBuilder.BuildAnimation(_coreAnimations["Penalty Shot To Left"], footballer, frameNumber, angle);
            }
        }

        private Animation11x11 GetPanenkaShotAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            UnitInfo3d unit = PostProcessorUtils.GetUnitInfo(frames, frameNumber, footballer);
            // The Panenka clip always faces from the shooter's position at the kick toward the
            // ball at the kick, with no variant choice.
            float angle = PostProcessorUtils.GetAngleToBall(unit.Coords, frames[frameNumber].BallCoords);
            return _animationBuilder.BuildAnimation(_coreAnimations["Penalty Panenka Shot"], footballer, frameNumber, angle);
        }

        private Animation11x11 GetShortPassAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // GetBallAngleRad works in radians, and the builder receives this angle in degrees
            // here.
            float angle = PostProcessorUtils.GetBallAngleRad(frames, frameNumber) * Mathf.Rad2Deg;
            return _animationBuilder.BuildAnimation(_coreAnimations["Short Pass"], footballer, frameNumber, angle);
        }

        private Animation11x11 GetGkPepareToPenaltyAnimation(InstantUnitState prepareState, int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            UnitInfo3d unit = PostProcessorUtils.GetUnitInfo(frames, frameNumber, footballer);
            float angle = PostProcessorUtils.GetAngleToBall(unit.Coords, frames[frameNumber].BallCoords);

            // Picks one of "Gk Prepare to Penalty 0" to "Gk Prepare to Penalty 4" at random, and
            // starts it one frame before the given frame.
            int id = Random.Range(0, 5);
            string animName = "Gk Prepare to Penalty " + id;
            return _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber - 1, angle);
        }

        private Animation11x11 GetGkPenaltyJumpAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            CoreAnimation11x11 coreAnimation = _coreAnimations["Gk Jump Right"];
            // The keeper's move is taken over the three frames before the jump.
            float startTime = frameNumber - 3;

            UnitInfo3d unitBeforeStart = PostProcessorUtils.GetUnitInfo(frames, (int)startTime, footballer);
            UnitInfo3d unitBeforeEvent = PostProcessorUtils.GetUnitInfo(frames, frameNumber, footballer);
            Vector2 ballAfterJump = frames[frameNumber + 1].BallCoords;
            Vector2 ballBeforeJump = frames[frameNumber - 1].BallCoords;

            // goalAngle is the ball's direction across the jump frame. jumpAngle is the keeper's
            // own movement over the last three frames.
            float goalAngle = PostProcessorUtils.GetAngleNorm(ballBeforeJump, ballAfterJump);
            float jumpAngle = PostProcessorUtils.GetAngleNorm(unitBeforeStart.Coords, unitBeforeEvent.Coords);

            // Keeps only which way the keeper moved in y, as +80 or -80 degrees. Example: the
            // keeper moves at 90 degrees, so this is 80. A ball heading at 100 degrees gives
            // sin(80 - 100) below zero, which selects Gk Jump Left.
            float randomAngle = Mathf.Sin(Mathf.Deg2Rad * (jumpAngle)) > 0 ? 80 : -80;

            string animName = Mathf.Sin(Mathf.Deg2Rad * (randomAngle - goalAngle)) < 0 ? "Gk Jump Left" : "Gk Jump Right";

            // Length is fixed at 2 for penalty dives, while Height follows the ball one frame
            // before the jump.
            List<BlendParam> blendParams = new List<BlendParam>
            {
                new BlendParam("Length", 2f),
                new BlendParam("Height", frames[frameNumber - 1].BallCoords.z)
            };

            // A previous clip must exist, because its end angle becomes the dive's facing.
            Animation11x11 animation = PostProcessorUtils.GetPrevAnimation(frameNumber, frames, footballer);

            return _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber, animation.EndPoint.Angle, blendParams);
        }

        /// <summary>
        /// Add One On One Attacker Win animation.
        /// </summary>
        private Animation11x11 GetOneOnOneAttackerWinAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // The attacker faces from his position two frames before the event toward the ball one
            // frame before, and the clip starts at that earlier frame.
            UnitInfo3d unit = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 2, footballer);
            Vector3 ballCoords = frames[frameNumber - 1].BallCoords;

            float angle = PostProcessorUtils.GetAngleNorm(unit.Coords, ballCoords);

            Animation11x11 state = _animationBuilder.BuildAnimation(_coreAnimations["One On One Attacker Win"], footballer, frameNumber - 1, angle);

            // After building, the ball roll leading into the clip is bent to reach the clip's ball
            // start point. The roll after it is rebuilt from the clip's ball end point, so the
            // ball leaves the attacker's foot where the clip releases it.
            CorrectBallRollingBefore(frames, state);
            CorrectBallRollingAfter(frames, state);           

            return state;
        }

        /// <summary>
        /// Add One On One Gk Miss animation.
        /// </summary>
        private Animation11x11 GetOneOnOneGkMissAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // Uses the keeper's position five frames back, so the facing follows his approach
            // toward the ball instead of the last frame's jitter.
            UnitInfo3d unit = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 5, footballer);
            Vector3 ballCoords = frames[frameNumber - 1].BallCoords;

            float angle = PostProcessorUtils.GetAngleNorm(unit.Coords, ballCoords);

            Animation11x11 state = _animationBuilder.BuildAnimation(_coreAnimations["One On One Gk Miss"], footballer, frameNumber - 1, angle);
            return state;
        }

        /// <summary>
        /// Add One On One Gk Takes Ball animation.
        /// </summary>
        private Animation11x11 GetOneOnOneGkTakesBallAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            UnitInfo3d unitPrev = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 2, footballer);
            UnitInfo3d unitCur = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 1, footballer);

            // Facing is the keeper's own movement direction between the two frames before the
            // event.
            float angle = PostProcessorUtils.GetAngleNorm(unitPrev.Coords, unitCur.Coords);

            Animation11x11 state = _animationBuilder.BuildAnimation(_coreAnimations["One On One Gk Takes Ball"], footballer, frameNumber - 1, angle);
            return state;
        }

        /// <summary>
        /// Add One On One Attacker Looses Ball animation.
        /// </summary>
        private Animation11x11 GetOneOnOneAttackerLoosesBallAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            UnitInfo3d unitPrev = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 2, footballer);
            UnitInfo3d unitCur = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 1, footballer);

            // Facing is the attacker's own movement direction between the two frames before the
            // event, as for the keeper's take.
            float angle = PostProcessorUtils.GetAngleNorm(unitPrev.Coords, unitCur.Coords);

            Animation11x11 state = _animationBuilder.BuildAnimation(_coreAnimations["One On One Attacker Looses Ball"], footballer, frameNumber - 1, angle);
            return state;
        }

        /// <summary>
        /// Add Wall Idle animation.
        /// </summary>
        internal Animation11x11 GetIdleWallAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // GetUnitInfo can return null here, which the check below allows for.
            UnitInfo3d unitPrev = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 1, footballer);

            // Only the first frame of a wall gets a clip; the following IdleWall frames are
            // covered by it. A wall at the footballer's first frame starts there.
            if (unitPrev != null && unitPrev.State == InstantUnitState.IDLE_WALL)
            {
                return null;
            }


            UnitInfo3d unit = PostProcessorUtils.GetUnitInfo(frames, frameNumber, footballer);
            // Writes the facing toward the ball into the unit info stored in the frame, so the
            // change stays in the frame list beyond this call.
            unit.ViewAngle = PostProcessorUtils.GetAngleToBall(unit.Coords, frames[frameNumber].BallCoords);

            // Picks "Wall Idle 0", "Wall Idle 1" or "Wall Idle 2" at random.
            int id = Random.Range(0, 3);
            RandomAnimation11x11 randomState = _animationBuilder.BuildRandomAnimation(_coreAnimations["Wall Idle " + id], footballer, frameNumber, unit.ViewAngle);

            int endFrame = frameNumber;

            // Looks at up to 19 later frames. Each frame where the position equals the last
            // matched position moves the end to the frame before it. The loop does not stop at a
            // mismatch. Example: an equal position at the next frame, a different one after it,
            // and an equal one again at frame +3 gives endFrame frameNumber + 2.
            for (int i = frameNumber + 1; i < frameNumber + 20 && i < frames.Count; i++)
            {
                UnitInfo3d unitNext = PostProcessorUtils.GetUnitInfo(frames, i, footballer);
                if (unit.Coords.Equals(unitNext.Coords))
                {
                    unit = unitNext;
                    endFrame = i - 1;
                }               
            }

            
            // The times set by the builder are replaced so the clip spans frameNumber to endFrame.
            // With no equal position ahead, both ends are frameNumber.
            randomState.StartPoint.TimeInFrames = frameNumber;
            randomState.EndPoint.TimeInFrames = endFrame;
            randomState.EndFillFrame = endFrame;

            return randomState;
        }

        internal Animation11x11 GetTurnAnimation(int startFrame, int endFrame, List<Frame3d> frames, Footballer footballer, KeyPoint startPoint, KeyPoint endPoint)
        {
            // A multiplier of 1 first lets the builder report the clip's natural duration.
            float multiplier = 1;

            float duration = endFrame - startFrame;

            float angle = startPoint.Angle;

            float angleTo = endPoint.Angle;

            // The turn is the normalized difference from the start facing to the end facing,
            // passed as TurnAngle.
            float deltaAngle = PostProcessorUtils.NormalizeAngle(angle - angleTo);


            float turnAngle = deltaAngle;

            List<BlendParam> blendParams = new List<BlendParam>()
            {
                new BlendParam("TurnAngle", turnAngle),
                new BlendParam("Multiplier", multiplier)
            };

            Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations["Turning Stand"], footballer, startFrame, angle, blendParams);

            // The clip is sped up only when it would not fit between startFrame and endFrame.
            // Example: a 12 frame turn into an 8 frame gap gives a multiplier of 1.5. A clip that
            // fits keeps 1.
            if (animation.Duration > duration)
            {
                multiplier = animation.Duration / duration;
            }

            animation.AddBlendParam(new BlendParam("Multiplier", multiplier));

            // Parameters are applied again after the new Multiplier is added, so the final clip
            // uses the fitted speed.
            animation.ApplyParameters(frames, footballer);

            return animation;
        }

        /// <summary>
        /// Add With Ball Idle animation.
        /// </summary>
        internal Animation11x11 GetIdleWithBallAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer, float limitStart)
        {
            UnitInfo3d unit = PostProcessorUtils.GetUnitInfo(frames, frameNumber, footballer);

            // A frame already covered by a clip gets no idle clip.
            if (unit.GetAnimation(frameNumber) != null)
            {
                return null;
            }

            Animation11x11 prevAnimation = PostProcessorUtils.GetPrevAnimation(frameNumber, frames, footballer);
            Animation11x11 nextAnimation = PostProcessorUtils.GetNextAnimation(frameNumber, frames, footballer);
            Animation11x11 animation;

            // With only a following clip, the idle starts at limitStart and faces the way the next
            // clip begins, so the footballer holds the ball until that clip.
            if (prevAnimation == null && nextAnimation != null)
            {
                animation = _animationBuilder.BuildRandomAnimation(_coreAnimations["With Ball Idle"], footballer, frameNumber, nextAnimation.StartPoint.Angle);
                animation.StartPoint.TimeInFrames = limitStart;
                animation.WithBallTimeStart = limitStart;
                // The with-ball window covers the whole idle, and Duration is recomputed because
                // both ends were replaced after building.
                animation.EndPoint.TimeInFrames = nextAnimation.StartPoint.TimeInFrames;
                animation.WithBallTimeStop = animation.EndPoint.TimeInFrames;
                animation.Duration = animation.EndPoint.TimeInFrames - animation.StartPoint.TimeInFrames;
            }
            else
            {
                // Also reached when neither neighbour exists, so at least a previous clip must
                // exist for this branch. The idle continues from the previous clip's end and its
                // facing.
                animation = _animationBuilder.BuildRandomAnimation(_coreAnimations["With Ball Idle"], footballer, frameNumber, prevAnimation.EndPoint.Angle);
                animation.StartPoint.TimeInFrames = prevAnimation.EndPoint.TimeInFrames;
                animation.WithBallTimeStart = prevAnimation.EndPoint.TimeInFrames;

                if (nextAnimation != null)
                {
                    animation.EndPoint.TimeInFrames = nextAnimation.StartPoint.TimeInFrames;
                }
                else
                {
                    // With nothing after it, the idle lasts until the next fade-in frame, or the
                    // last frame if there is none.
                    animation.EndPoint.TimeInFrames = GetNextFadeInFrame(frames, frameNumber);
                }
                
                animation.WithBallTimeStop = animation.EndPoint.TimeInFrames;
                animation.Duration = animation.EndPoint.TimeInFrames - animation.StartPoint.TimeInFrames;
            }
            return animation;
        }

        private int GetNextFadeInFrame(List<Frame3d> frames, int frameNumber)
        {
            // The search includes frameNumber itself, so a fade-in at that frame ends the idle
            // there.
            for (int i = frameNumber; i < frames.Count; i++)
            {
                if (frames[i].IsFadeIn)
                {
                    return i;
                }
            }
            return frames.Count - 1;
        }

        /// <summary>
        /// Добавить анимацию разворота во время ведения мяча.
        /// </summary>
        internal Animation11x11 GetTurnWithBallAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // The turn is judged on the frames around the event, starting two frames before it.
            int startFrame = frameNumber - 2;

            // IsUnitMovingByFrames must report movement over three frames counted backward from
            // startFrame, or no turn clip is made.
            if (!PostProcessorUtils.IsUnitMovingByFrames(frames, startFrame, 3, footballer, isReverse: true))
            {
                return null;
            }

            // The running total starts with the turn at startFrame + 1. The loop begins at that
            // same frame, so its turn is counted twice. Example: turns of 30, 20 and 25 give 30 +
            // 30 + 20 + 25 = 105.
            float deltaAngle = PostProcessorUtils.GetDeltaAngle(startFrame + 1, frames, footballer);
            float stateAngle = PostProcessorUtils.GetFootballerAngle(startFrame, 1, frames, footballer);

            float curDeltaAngle = deltaAngle;
            for (int i = startFrame + 1; i <= startFrame + 3; i++)
            {
                float nextDeltaAngle = PostProcessorUtils.GetDeltaAngle(i, frames, footballer);

                // A turn that changes direction returns null. Mathf.Sign gives 1 for zero, so a
                // zero step counts as the same direction as a positive one.
                if (Mathf.Sign(curDeltaAngle) == Mathf.Sign(nextDeltaAngle))
                {
                    deltaAngle += nextDeltaAngle;
                    curDeltaAngle = deltaAngle;
                }
                else
                {
                    return null;
                }
            }
            
            // Only a total turn of at least 88 degrees is shown as a turn with the ball. A
            // positive total selects the right turn, and the absolute total is the TurnAngle blend
            // value. The clip faces the footballer's direction at startFrame.
            if (System.Math.Abs(deltaAngle) >= 88)
            {
                string animName = deltaAngle > 0 ? "Turn With Ball Right" : "Turn With Ball Left";
                List<BlendParam> blendParams = new List<BlendParam>()
                {
                    new BlendParam("TurnAngle", System.Math.Abs(deltaAngle))
                };
                
                return _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber, stateAngle, blendParams);
            }
            return null;

        }

        /// <summary>
        /// Добавить анимацию Handling.
        /// </summary>
        internal Animation11x11 GetHandlingAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // Same computation as the standing branch of GetDribblingAnimation: the ball's swing
            // around the footballer between the frame before and the frame after. The frame on
            // each side must exist.
            Vector3 ballCoordsPrev = frames[frameNumber - 1].BallCoords;
            Vector3 ballCoordsNext = frames[frameNumber + 1].BallCoords;
            Vector2 footballerCoords = frames[frameNumber].FootballersInfo[footballer].Coords;

            float stateAngle = PostProcessorUtils.GetAngleNorm(footballerCoords, ballCoordsPrev);
            float nextAngle = PostProcessorUtils.GetAngleNorm(footballerCoords, ballCoordsNext);

            float angle = PostProcessorUtils.NormalizeAngle(nextAngle - stateAngle);

            string animName = angle < 0 ? "Handling Right" : "Handling Left";

            List<BlendParam> blendParams = new List<BlendParam>
            {
                new BlendParam("BallAngle", angle)
            };
            Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber, stateAngle, blendParams);
            return animation;
        }

        private Animation11x11 GetPickBallUpAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // The pickup faces from the footballer two frames before the event toward the ball one
            // frame before, and starts one frame before the event.
            Vector3 ballCoordsNext = frames[frameNumber - 1].BallCoords;
            Vector2 footballerCoords = frames[frameNumber - 2].FootballersInfo[footballer].Coords;
            Vector2 footballerCoordsPrev = frames[frameNumber - 3].FootballersInfo[footballer].Coords;

            float stateAngle = PostProcessorUtils.GetAngleNorm(footballerCoords, ballCoordsNext);

            // Speed is one frame's step times key frames per real second, in distance per real
            // second. Example: a step of 0.6 at 10 key frames per second gives 6, above the limit
            // of 5, so the running take clip is used instead of the standing pickup.
            float speed = (footballerCoords - footballerCoordsPrev).magnitude * Generator.KeyFramesByRealSecond;
            float meetingSpeed = 5f;

            if (speed > meetingSpeed)
            {
                return _animationBuilder.BuildAnimation(_coreAnimations["One On One Gk Takes Ball"], footballer, frameNumber - 1, stateAngle);
            }
            
            return _animationBuilder.BuildAnimation(_coreAnimations["Pick Ball Up"], footballer, frameNumber - 1, stateAngle);
        }

        private Animation11x11 AddPassFromHandAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {

            Vector3 ballCoords = frames[frameNumber].BallCoords;
            Vector3 ballCoordsNext = frames[frameNumber + 1].BallCoords;

            // The throw's direction is the ball's planar movement across the release frame.
            float angle = PostProcessorUtils.GetAngleNorm(ballCoords, ballCoordsNext);

            // A previous clip ending before frameNumber - 1 must exist, because its EndTime is
            // read in both branches.
            Animation11x11 prevAnimation = PostProcessorUtils.GetPrevAnimation(frameNumber - 1, frames, footballer);
            // Any height after release selects the high hand pass; a ball still on the ground
            // selects the low one.
            if (ballCoordsNext.z > 0)
            {
                CoreAnimation11x11 coreAnimation = _coreAnimations["Gk Hand Pass High"];
                // Estimated frame at which the clip would begin if its event fell on frameNumber:
                // the event time minus TimeToEvent seconds in frames.
                float startTime = frameNumber - coreAnimation.TimeToEvent * Generator.KeyFramesByRealSecond;

                angle = PostProcessorUtils.GetAngleNorm(ballCoords, ballCoordsNext);

                Animation11x11 animation = null;
                // If the previous clip is still playing at that point, the event is moved later so
                // the clip starts right where the previous one ends. Example: TimeToEvent worth 5
                // frames, frameNumber 40, previous end 37 gives an event at 42 instead of 40.
                if (prevAnimation.EndTime > startTime)
                {
                    animation = _animationBuilder.BuildAnimation(
                        _coreAnimations["Gk Hand Pass High"],
                        footballer,
                        prevAnimation.EndTime + coreAnimation.TimeToEvent * Generator.KeyFramesByRealSecond,
                        angle
                        );
                }
                else
                {
                    animation = _animationBuilder.BuildAnimation(_coreAnimations["Gk Hand Pass High"], footballer, frameNumber, angle);
                }

                // The ball flight after the pass is rebuilt from the clip's release time and
                // point, so it leaves the keeper's hand.
                CorrectBallFlightAfter(frames, animation.EndBallAnimationTime, animation.EndBallAnimationCoords);

                return animation;

            }
            else
            {
                CoreAnimation11x11 coreAnimation = _coreAnimations["Gk Hand Pass Low"];
                // The low pass is placed one frame earlier than the high one, both in this
                // estimate and in the unshifted build below.
                float startTime = frameNumber - 1 - coreAnimation.TimeToEvent * Generator.KeyFramesByRealSecond;

                angle = PostProcessorUtils.GetAngleNorm(ballCoords, ballCoordsNext);

                Animation11x11 animation = null;

                if (prevAnimation.EndTime > startTime)
                {
                    animation = _animationBuilder.BuildAnimation(
                        _coreAnimations["Gk Hand Pass Low"],
                        footballer,
                        prevAnimation.EndTime + coreAnimation.TimeToEvent * Generator.KeyFramesByRealSecond,
                        angle
                        );
                }
                else
                {
                    animation = _animationBuilder.BuildAnimation(_coreAnimations["Gk Hand Pass Low"], footballer, frameNumber - 1, angle);
                }

                CorrectBallFlightAfter(frames, animation.EndBallAnimationTime, animation.EndBallAnimationCoords);

                return animation;
            }
        }

        private Animation11x11 GetTacklingFailAttackerAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {

            Vector3 footballerCoords = frames[frameNumber].FootballersInfo[footballer].Coords;

            Vector3 ballCoordsPrev = frames[frameNumber - 1].BallCoords;
            Vector3 ballCoordsNext = frames[frameNumber].BallCoords;

            Vector3 aggressorCoords = new Vector3();
            float minDist = float.MaxValue;

            // The aggressor is the nearest other entry in FootballersInfo at the event frame,
            // whatever the team. If there is no other entry, aggressorCoords stays the zero
            // vector.
            foreach (KeyValuePair<Footballer, UnitInfo3d> kvp in frames[frameNumber].FootballersInfo)
            {
                if (kvp.Key == footballer)
                {
                    continue;
                }
                float tempDist = Vector3.Distance(kvp.Value.Coords, footballerCoords);
                if (tempDist < minDist)
                {
                    aggressorCoords = kvp.Value.Coords;
                    minDist = tempDist;
                }
            }

            // The ball's planar movement across the event frame gives the direction of play. The
            // clip always faces this direction, while the aggressor's side only chooses the
            // variant.
            float ballAngle = PostProcessorUtils.GetAngleNorm(ballCoordsPrev, ballCoordsNext);

            float aggressorAngle = PostProcessorUtils.GetAngleNorm(footballerCoords, aggressorCoords);

            // DeltaAngle gives the signed difference in -180 to 180. Example: ball moving at 0
            // degrees and aggressor at 90 degrees gives 90, which selects the Left variant.
            // Exactly -135 or 135 and beyond selects Front.
            float angle = Mathf.DeltaAngle(ballAngle, aggressorAngle);
            string animName = string.Empty;
            if (angle > -135f && angle < 0)
            {
                animName = "Tackling Fail Attacker Back";
            }
            else if (angle >= 0 && angle < 135)
            {
                animName = "Tackling Fail Attacker Left";
            }
            else
            {
                animName = "Tackling Fail Attacker Front";
            }

            Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber, ballAngle);
            return animation;
        }

        private Animation11x11 GetTacklingFailDefenderAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            Vector2 ballCoordsNext = frames[frameNumber].BallCoords;
            Vector2 ballCoordsPrev = frames[frameNumber - 1].BallCoords;
            // attackAngle is the ball's movement across the event frame. angle points from the
            // defender one frame before toward the ball at the event.
            float attackAngle = PostProcessorUtils.GetAngleNorm(ballCoordsPrev, ballCoordsNext);

            Vector2 footballerCoords = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 1, footballer).Coords;
            Vector2 ballCoords = frames[frameNumber].BallCoords;
            float angle = PostProcessorUtils.GetAngleNorm(footballerCoords, ballCoords);

            // Same bands as the failed attacker: -135 to 0 exclusive is Back, 0 up to 135 is Left,
            // and the rest is Front. The clip faces the ball from the defender.
            float animAngle = Mathf.DeltaAngle(attackAngle, angle);

            if (animAngle > -135f && animAngle < 0)
            {
                return _animationBuilder.BuildAnimation(_coreAnimations["Tackling Fail Defender Back"], footballer, frameNumber, angle);
            }
            else if (animAngle >= 0 && animAngle < 135)
            {
                return _animationBuilder.BuildAnimation(_coreAnimations["Tackling Fail Defender Left"], footballer, frameNumber, angle);
            }
            else
            {
                return _animationBuilder.BuildAnimation(_coreAnimations["Tackling Fail Defender Front"], footballer, frameNumber, angle);
            }
        }

        private Animation11x11 GetTacklingFoulAttackerAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {

            Vector3 footballerCoordsPrev = frames[frameNumber - 1].FootballersInfo[footballer].Coords;
            Vector3 footballerCoordsNext = frames[frameNumber].FootballersInfo[footballer].Coords;

            Vector3 aggressorCoords = new Vector3();
            float minDist = float.MaxValue;

            // Finds the nearest other entry in FootballersInfo to the attacker at the event frame,
            // as in GetTacklingFailAttackerAnimation.
            foreach (KeyValuePair<Footballer, UnitInfo3d> kvp in frames[frameNumber].FootballersInfo)
            {
                if (kvp.Key == footballer)
                {
                    continue;
                }
                float tempDist = Vector3.Distance(kvp.Value.Coords, footballerCoordsNext);
                if (tempDist < minDist)
                {
                    aggressorCoords = kvp.Value.Coords;
                    minDist = tempDist;
                }
            }
            Vector3 ballCoordsNext = frames[frameNumber].BallCoords;
            Vector3 ballCoordsPrev = frames[frameNumber - 1].BallCoords;

            float ballAngle = PostProcessorUtils.GetAngleNorm(ballCoordsPrev, ballCoordsNext);

            // Unlike the failed tackle, the aggressor's direction is measured from the ball's
            // position at the event, not from the attacker.
            float playerToAggressorAngle = PostProcessorUtils.GetAngleNorm(ballCoordsNext, aggressorCoords);

            float angleDif = Mathf.DeltaAngle(ballAngle, playerToAggressorAngle);
            string animName = string.Empty;
            // Bands around the ball's direction: within 45 degrees is Front, -135 to -45 is Right,
            // 45 to 135 is Left. Everything else is Back, including exactly ±45 and ±135.
            if (angleDif > -45f && angleDif < 45f)
            {
                animName = "Tackling Foul Attacker Front";
            }
            else if (angleDif < -45f && angleDif > -135f)
            {
                animName = "Tackling Foul Attacker Right";
            }
            else if (angleDif > 45f && angleDif < 135f)
            {
                animName = "Tackling Foul Attacker Left";
            }
            else
            {
                animName = "Tackling Foul Attacker Back";

            }
			
            // Freezes the fouled attacker at his pre-foul position for up to 25 frames, or until a
            // fade-in or the end of the list, so the fall clip plays in place.
            for (int i = frameNumber; i < frameNumber + 25 && i < frames.Count; i++)
            {
                // Overwrites the footballer's coordinates in the frame list itself, so later
                // processing sees him fixed at his pre-foul spot. The fade-in frame is written
                // before the loop stops.
                frames[i].FootballersInfo[footballer].Coords = footballerCoordsPrev;
                if (frames[i].IsFadeIn)
                {
                    break;
                }
            }

            return _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber, ballAngle);
        }

        private Animation11x11 GetTacklingFoulDefenderAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            Vector2 ballCoordsNext = frames[frameNumber].BallCoords;
            Vector2 ballCoordsPrev = frames[frameNumber - 1].BallCoords;
            // attackAngle is the ball's movement across the event frame. angle points from the
            // defender one frame before toward the ball at the event.
            float attackAngle = PostProcessorUtils.GetAngleNorm(ballCoordsPrev, ballCoordsNext);

            Vector2 footballerCoords = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 1, footballer).Coords;

            float angle = PostProcessorUtils.GetAngleNorm(footballerCoords, ballCoordsNext);

            float animAngle = Mathf.DeltaAngle(attackAngle, angle);


            // Bands: -135 to -45 exclusive is Right, beyond ±135 is Back, and 45 to 135 is Left.
            // The remainder is Front, including exactly ±45 and ±135. The clip faces the ball.
            if (animAngle < -45f && animAngle > -135f)
            {
                return _animationBuilder.BuildAnimation(_coreAnimations["Tackling Foul Defender Right"], footballer, frameNumber, angle);
            }
            else if (animAngle < -135f || animAngle > 135f)
            {
                return _animationBuilder.BuildAnimation(_coreAnimations["Tackling Foul Defender Back"], footballer, frameNumber, angle);
            }
            else if (animAngle > 45f && animAngle < 135f)
            {
                return _animationBuilder.BuildAnimation(_coreAnimations["Tackling Foul Defender Left"], footballer, frameNumber, angle);
            }
            else
            {
                return _animationBuilder.BuildAnimation(_coreAnimations["Tackling Foul Defender Front"], footballer, frameNumber, angle);
            }
        }

        private Animation11x11 GetTacklingSuccessAttackerAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            Vector2 ballCoordsPrev = frames[frameNumber - 1].BallCoords;
            Vector2 ballCoordsNext = frames[frameNumber].BallCoords;

            float ballAngle = PostProcessorUtils.GetAngleNorm(ballCoordsPrev, ballCoordsNext);

            // Only the Front variant exists for the winning attacker; it faces the ball's movement
            // across the event frame.
            return _animationBuilder.BuildAnimation(_coreAnimations["Tackling Success Attacker Front"], footballer, frameNumber, ballAngle);
        }

        private Animation11x11 GetTacklingSuccessDefenderAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            CoreAnimation11x11 coreAnimation = _coreAnimations["Tackling Success Defender Front"];
            // The frame at which the clip would begin if its event fell on frameNumber. The int
            // cast below truncates it toward zero.
            float positionTime = frameNumber - coreAnimation.TimeToEvent * Generator.KeyFramesByRealSecond;

            Vector2 positionCoords = PostProcessorUtils.GetUnitInfo(frames, (int)positionTime, footballer).Coords;
            Vector2 targetCoords = PostProcessorUtils.GetUnitInfo(frames, frameNumber, footballer).Coords;

            // The defender faces from his position at that start frame toward his position at the
            // event, that is, along his lunge.
            float angle = PostProcessorUtils.GetAngleToBall(positionCoords, targetCoords);


            Animation11x11 anim =  _animationBuilder.BuildAnimation(_coreAnimations["Tackling Success Defender Front"], footballer, frameNumber - 1, angle);

            // Re-lays the ball roll over the four frames after the tackle as a decaying roll with
            // the same end points. frameNumber + 4 must exist.
            CorrectBallRollingFromTo(frames, frameNumber, frameNumber + 4);
            return anim;
        }

        private Animation11x11 GetParryBallAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {

            float startTime = frameNumber - 3;

            // The keeper's position is taken three frames before the event, and the ball's
            // reference position four frames before.
            UnitInfo3d unit = PostProcessorUtils.GetUnitInfo(frames, (int)startTime, footballer);

            Vector3 ballCoordsCur = frames[frameNumber].BallCoords;
            Vector2 ballAfterJump = frames[(int)startTime - 1].BallCoords;
            // ballDistance is the planar gap from the keeper's earlier spot to the ball now, and
            // ballAngle points from that spot toward the ball four frames before. Within 1.78 the
            // keeper parries standing; further away he dives.
            float ballDistance = Vector2.Distance(ballCoordsCur, unit.Coords);
            float ballAngle = PostProcessorUtils.GetAngleNorm(unit.Coords, ballAfterJump);
            if (ballDistance < 1.78f)
            {
                Animation11x11 anim;

                // Above 0.9 the ball is played with a standing parry. The variant follows how much
                // the ball's next-frame direction turns from ballAngle: more than 15 degrees is
                // Left, less than -15 is Right, otherwise Front.
                if (frames[frameNumber].BallCoords.z > 0.9f)
                {
                    Vector2 nextBallCoords = frames[frameNumber + 1].BallCoords;
                    float nextBallAngle = PostProcessorUtils.GetAngleNorm(ballCoordsCur, nextBallCoords);
                    float angleDif = Mathf.DeltaAngle(ballAngle, nextBallAngle);
                    if (angleDif > 15f)
                    {
                        anim = _animationBuilder.BuildAnimation(_coreAnimations["Gk Parry Stand Left"], footballer, frameNumber, ballAngle);
                    }
                    else if (angleDif < -15f)
                    {
                        anim = _animationBuilder.BuildAnimation(_coreAnimations["Gk Parry Stand Right"], footballer, frameNumber, ballAngle);
                    }
                    else
                    {
                        anim = _animationBuilder.BuildAnimation(_coreAnimations["Gk Parry Stand Front"], footballer, frameNumber, ballAngle);
                    }

                    // The ball's flight is rebuilt on both sides of the event so it passes through
                    // the clip's avatar target point at the event.
                    Vector3 endBallCoords = anim.AvatarTargetEventCoords;
                    CorrectBallFlightBefore(frames, frameNumber, endBallCoords);
                    CorrectBallFlightAfter(frames, frameNumber, endBallCoords);

                    return anim;
                }
                else
                {
                    // A low close ball gets Gk Fail, and the ball is still routed through that
                    // clip's target point.
                    anim = _animationBuilder.BuildAnimation(_coreAnimations["Gk Fail"], footballer, frameNumber, ballAngle);
                    Vector3 endBallCoords = anim.AvatarTargetEventCoords;
                    CorrectBallFlightBefore(frames, frameNumber, endBallCoords);
                    CorrectBallFlightAfter(frames, frameNumber, endBallCoords);
                    return anim;
                }
            
            }


            float goalAngle = PostProcessorUtils.GetAngleNorm(unit.Coords, ballCoordsCur);
            // Limits the direction toward the goal side to 70–105 degrees or -105 to -70 degrees.
            // Example: -30 becomes -70, 150 becomes 105, and 0 takes the positive branch and
            // becomes 70.
            goalAngle = goalAngle < 0 ? Mathf.Clamp(goalAngle, -105f, -70f) : Mathf.Clamp(goalAngle, 70f, 105f);

            // The side comes from the sign of sin(goalAngle - ballAngle). Example: goalAngle 90
            // and ballAngle 120 give sin(-30) below zero, which selects Gk Jump Right. The
            // distance and ball height drive the Length and Height blends.
            bool isLeft = Mathf.Sin(Mathf.Deg2Rad * PostProcessorUtils.NormalizeAngle(goalAngle - ballAngle)) < 0;

            string animName = isLeft ? "Gk Jump Right" : "Gk Jump Left";

            List<BlendParam> blendParams = new List<BlendParam>
            {
                new BlendParam("Length", ballDistance),
                new BlendParam("Height", frames[frameNumber].BallCoords.z)
            };

            Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber, ballAngle, blendParams);


            CorrectBallFlightBefore(frames, frameNumber, animation.AvatarTargetEventCoords);
            CorrectBallFlightAfter(frames, frameNumber, animation.AvatarTargetEventCoords);
            return animation;
        }

        private Animation11x11 GetParryHighBallAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            Vector3 unitCoords = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 5, footballer).Coords;
            Vector3 ballCoords = frames[frameNumber].BallCoords;

            Vector2 ballPrev = frames[frameNumber - 5].BallCoords;

            // Both directions are measured from the keeper five frames back: one toward the ball
            // five frames back and one toward the ball now. The sign of the turn between them
            // picks the fist variant: a negative sine gives Right.
            float tacklingAngle = PostProcessorUtils.GetAngleNorm(unitCoords, ballPrev);
            float ballAngle = PostProcessorUtils.GetAngleNorm(unitCoords, ballCoords);

            bool isLeft = Mathf.Sin(Mathf.Deg2Rad * PostProcessorUtils.NormalizeAngle(ballAngle - tacklingAngle)) < 0;

            string animName = isLeft ? "Gk High Parry Fist Right" : "Gk High Parry Fist Left";

            Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber, ballAngle);

            return animation;
        }

        private Animation11x11 GetJumpAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            Vector2 unitCoords = PostProcessorUtils.GetUnitInfo(frames, frameNumber, footballer).Coords;
            float startTime = frameNumber - 3;

            float minDist = float.MaxValue;

            int bestFrame = frameNumber;
            
            // Follows the ball forward while it keeps getting closer to the keeper. The closest
            // frame becomes the frame of the dive. Up to 30 frames are read, within the list.
            for (int i = frameNumber; i < frameNumber + 30 && i < frames.Count; i++)
            {
                Vector2 ballCoords = frames[i].BallCoords;
                float dist = Vector2.Distance(unitCoords, ballCoords);
                if (dist < minDist)
                {
                    minDist = dist;
                    bestFrame = i;
                }
                else
                {
                    break;
                }
            }

            // The distance measured is from the keeper at frameNumber to the keeper's own position
            // at bestFrame. Over 6 gives no clip.
            Vector2 ballPositionCoords = PostProcessorUtils.GetUnitInfo(frames, bestFrame, footballer).Coords;
            float ballDist = Vector2.Distance(unitCoords, ballPositionCoords);

            if (ballDist > 6f)
            {
                return null;
            }

            // Limited to the goal-side bands of 70–105 or -105 to -70 degrees, as in
            // GetParryBallAnimation.
            float goalAngle = PostProcessorUtils.GetAngleNorm(unitCoords, ballPositionCoords);
            goalAngle = goalAngle < 0 ? Mathf.Clamp(goalAngle, -105f, -70f) : Mathf.Clamp(goalAngle, 70f, 105f);

            // startTime - 1 is four frames before the event, so the dive faces the ball's position
            // then.
            Vector2 ballBeforeJump = frames[(int)startTime - 1].BallCoords;

            float ballAngle = PostProcessorUtils.GetAngleNorm(unitCoords, ballBeforeJump);

            
            


            // Under 1.5 there is no sideways dive: a ball above 1 at bestFrame gets a front jump
            // parry, otherwise Gk Fail. Every clip in this method starts at bestFrame.
            if (ballDist < 1.5f) 
            {
                if (frames[bestFrame].BallCoords.z > 1)
                {
                    return _animationBuilder.BuildAnimation(_coreAnimations["Gk Parry Front Jump"], footballer, bestFrame, ballAngle);
                }
                
                return _animationBuilder.BuildAnimation(_coreAnimations["Gk Fail"], footballer, bestFrame, ballAngle);
            }
            else if (ballDist >= 1.5f && ballDist < 2.45f)
            {
                // From 1.5 upward the side comes from the sign of sin(goalAngle - ballAngle), with
                // distance as Length and the ball height one frame before the event as Height. The
                // two distance bands build the same clip.
                bool isLeft = Mathf.Sin(Mathf.Deg2Rad * PostProcessorUtils.NormalizeAngle(goalAngle - ballAngle)) < 0;

                string animName = isLeft ? "Gk Jump Right" : "Gk Jump Left";

                List<BlendParam> blendParams = new List<BlendParam>
                {
                    new BlendParam("Length", ballDist),
                    new BlendParam("Height", frames[frameNumber - 1].BallCoords.z)
                };

                return _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, bestFrame, ballAngle, blendParams);
            }
            else if (ballDist >= 2.45f)
            {
                 bool isLeft = Mathf.Sin(Mathf.Deg2Rad * PostProcessorUtils.NormalizeAngle(goalAngle - ballAngle)) < 0;

                string animName = isLeft ? "Gk Jump Right" : "Gk Jump Left";

                List<BlendParam> blendParams = new List<BlendParam>
                {
                    new BlendParam("Length", ballDist),
                    new BlendParam("Height", frames[frameNumber - 1].BallCoords.z)
                };

                return _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, bestFrame, ballAngle, blendParams);
            }
            // Reached only when ballDist is NaN, since every other value falls into a branch
            // above.
            return null;
        }

        private Animation11x11 GetCatchBallAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            float startTime = frameNumber - 3;

            UnitInfo3d unit = PostProcessorUtils.GetUnitInfo(frames, frameNumber - 2, footballer);
            UnitInfo3d unitAfter = PostProcessorUtils.GetUnitInfo(frames, frameNumber, footballer);

            Vector3 ballCoordsCur = frames[frameNumber - 1].BallCoords;
            Vector3 ballCoords = frames[frameNumber].BallCoords;
            Vector3 ballCoordsNext = frames[frameNumber + 1].BallCoords;

            // dif is how far the ball moved over the last frame before the catch; ballAngle points
            // from the keeper two frames back toward the ball three frames back.
            float dif = (ballCoords - ballCoordsCur).magnitude;

            ballCoords.x = Mathf.Clamp(ballCoords.x, -44, 44);

            Vector2 ballAfterJump = frames[(int)startTime].BallCoords;
            float ballAngle = PostProcessorUtils.GetAngleNorm(unit.Coords, ballAfterJump);

            // A ball lying exactly on the ground one frame earlier and moving less than 3 is
            // picked up rather than caught.
            if (ballCoordsCur.z == 0 && dif < 3)
            {
                Vector2 football = frames[frameNumber].FootballersInfo[footballer].Coords;
                // The keeper's displacement over two frames times key frames per real second.
                // Above 5 he takes the ball on the run, otherwise he bends for a standing pickup.
                // In both cases the ball's arrival is rebuilt to end at the clip's ball start
                // point.
                float dist = (football - unit.Coords).magnitude * Generator.KeyFramesByRealSecond;
                float meetingSpeed = 5;
                if (dist > meetingSpeed) 
                {
                    float stateAngle = PostProcessorUtils.GetAngleNorm(unit.Coords, ballCoordsNext);
                    Animation11x11 stateanim = _animationBuilder.BuildAnimation(_coreAnimations["One On One Gk Takes Ball"], footballer, frameNumber, stateAngle);
                    CorrectBallFlightBefore(frames, frameNumber, stateanim.StartBallAnimationCoords);
                    return stateanim;
                }
                else
                {
                    Animation11x11 stateanim = _animationBuilder.BuildAnimation(_coreAnimations["Pick Ball Up"], footballer, frameNumber, ballAngle);
                    CorrectBallFlightBefore(frames, frameNumber, stateanim.StartBallAnimationCoords);
                    return stateanim;
                }
            }

            // The keeper's own displacement over the last two frames; under 1 he catches where he
            // stands, by height band, otherwise he dives.
            float ballDistance = Vector2.Distance(unitAfter.Coords, unit.Coords);

            float goalAngle = PostProcessorUtils.GetAngleNorm(unit.Coords, ballCoordsNext);
            goalAngle = goalAngle < 0 ? Mathf.Clamp(goalAngle, -105f, -70f) : Mathf.Clamp(goalAngle, 70f, 105f);

            if (ballDistance < 1)
            {
                if (ballCoords.z > 1.9f) // catch on head
                {
                    // For a ball above 1.9, another unit within 4 of the keeper leads to the
                    // jumping front catch; otherwise he catches it at head height standing.
                    float disToNearestFootballer = PostProcessorUtils.GetDistToNearestFootballer(frames[frameNumber], footballer);
                    if (disToNearestFootballer < 4f) //если ближе ногами
                    {
                        Animation11x11 stateanim = _animationBuilder.BuildAnimation(_coreAnimations["Gk Jump Front"], footballer, frameNumber, ballAngle);
                        CorrectBallFlightBefore(frames, frameNumber, stateanim.StartBallAnimationCoords);
                        return stateanim;
                    }
                    else //если ближе руками
                    {
                        Animation11x11 stateanim = _animationBuilder.BuildAnimation(_coreAnimations["Gk Catch Middle"], footballer, frameNumber, ballAngle);
                        CorrectBallFlightBefore(frames, frameNumber, stateanim.StartBallAnimationCoords);
                        return stateanim;
                    }
                }
                else if (ballCoords.z > 0.8f) //до груди
                {
                    Animation11x11 stateanim = _animationBuilder.BuildAnimation(_coreAnimations["Gk Catch To Stomach"], footballer, frameNumber, ballAngle);
                    CorrectBallFlightBefore(frames, frameNumber, stateanim.StartBallAnimationCoords);
                    return stateanim;
                }
                else if (ballCoords.z > 0.01f) //до пояса
                {
                    Animation11x11 stateanim = _animationBuilder.BuildAnimation(_coreAnimations["Catch Ball Low"], footballer, frameNumber, ballAngle);
                    CorrectBallFlightBefore(frames, frameNumber, stateanim.StartBallAnimationCoords);
                    return stateanim;
                }
                else //мяч уже лежит
                {
                    Animation11x11 stateanim = _animationBuilder.BuildAnimation(_coreAnimations["Pick Ball Up"], footballer, frameNumber, ballAngle);
                    // For a ball already lying on the ground, the rebuilt flight ends one frame
                    // earlier than in the other bands.
                    CorrectBallFlightBefore(frames, frameNumber - 1, stateanim.StartBallAnimationCoords);
                    return stateanim;
                }
            }

            
            // Side from the sign of sin(goalAngle - ballAngle), as for the parry dive. Unlike the
            // parry, the catch dive faces goalAngle. The keeper's displacement is the Length blend
            // and the ball height at the event is the Height blend.
            bool isLeft = Mathf.Sin(Mathf.Deg2Rad * PostProcessorUtils.NormalizeAngle(goalAngle - ballAngle)) < 0;

            string animName = isLeft ? "Gk Catch Jump Right" : "Gk Catch Jump Left";

            List<BlendParam> blendParams = new List<BlendParam>
            {
                new BlendParam("Length", ballDistance),
                new BlendParam("Height", frames[frameNumber].BallCoords.z)
            };

            Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber, goalAngle, blendParams);

            CorrectBallFlightBefore(frames, frameNumber, animation.StartBallAnimationCoords);
            return animation;
        }

        private Animation11x11 GetCatchBallHighAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            UnitInfo3d unit = PostProcessorUtils.GetUnitInfo(frames, frameNumber, footballer);

            Vector3 ballCoordsNext = frames[frameNumber - 1].BallCoords;

            float ballAngle = PostProcessorUtils.GetAngleNorm(unit.Coords, ballCoordsNext);

            // A high catch always uses the front jump, facing from the keeper at the event toward
            // the ball one frame before, and the ball's arrival is rebuilt to meet the clip.
            Animation11x11 anim = _animationBuilder.BuildAnimation(_coreAnimations["Gk Jump Front"], footballer, frameNumber, ballAngle);

            CorrectBallFlightBefore(frames, frameNumber, anim.StartBallAnimationCoords);
            return anim;
        }

        private Animation11x11 GetThrowInAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            

            Vector2 ballCoords = frames[frameNumber].BallCoords;
            Vector2 ballAfter = frames[frameNumber + 1].BallCoords;
            // Length is the ball's planar travel in the first frame after the throw, and the
            // thrower faces that direction.
            float length = (ballAfter - ballCoords).magnitude;

            float ballAngle = PostProcessorUtils.GetAngleNorm(ballCoords, ballAfter);

            List<BlendParam> blendParams = new List<BlendParam>
            {
                new BlendParam("Length", length)
            };
            Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations["Throw In"], footballer, frameNumber, ballAngle, blendParams);
            // The ball flight is rebuilt starting at the event frame from the clip's release
            // point.
            CorrectBallFlightAfter(frames, frameNumber, animation.EndBallAnimationCoords);

            return animation;
        }

        private Animation11x11 GetPassAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            Vector2 unitCoords = frames[frameNumber].FootballersInfo[footballer].Coords;
            Vector2 unitCoordsPrev = frames[frameNumber - 1].FootballersInfo[footballer].Coords;
            Vector2 unitCoordsPrevPrev = frames[frameNumber - 2].FootballersInfo[footballer].Coords;

            Animation11x11 animation = null;

            // Exact equality of positions at three consecutive frames counts as standing, which
            // selects the idle pass; any movement selects the running pass.
            if (unitCoords.Equals(unitCoordsPrev) && unitCoordsPrev.Equals(unitCoordsPrevPrev))
            {
                animation = AddIdlePassAnimation(frameNumber, frames, footballer);
            }
            else
            {
                animation = AddRunPassAnimation(frameNumber, frames, footballer);
            }
            return animation;
        }

        private Animation11x11 AddIdlePassAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            Vector2 ballCoords = frames[frameNumber].BallCoords;
            Vector2 ballCoordsNext = frames[frameNumber + 1].BallCoords;

            float ballAngle = PostProcessorUtils.GetAngleNorm(ballCoords, ballCoordsNext);

            float unitAngle = PostProcessorUtils.GetFootballerAngle(frameNumber, 3, frames, footballer);

            // The body angle is a random point between the ball direction and the footballer's
            // facing over three frames, from 0 to 90 percent of the way, so standing passes vary.
            float angle = Mathf.LerpAngle(ballAngle, unitAngle, UnityEngine.Random.Range(0f, 0.9f));

            
            // Keeps the body within 90 degrees of the pass. Example: ball at 0, facing 170 and a
            // fraction of 0.9 give 153. The reaction is -153, clamped to -90, so the body ends at
            // 90 and Pass Low Right is used; a reaction of exactly 0 also gives Right.
            float reactionAngle = Mathf.Clamp(PostProcessorUtils.NormalizeAngle(ballAngle - angle), -90f, 90f);
            angle = ballAngle - reactionAngle;

            string animName =  reactionAngle > 0 ? "Pass Low Left" : "Pass Low Right";

            List<BlendParam> blendParams = new List<BlendParam>
            {
                new BlendParam("BallAngle", reactionAngle)
            };

            // The blend parameters are applied to the shared core clip in the dictionary, for this
            // footballer and frame, before the clip is built from it.
            _coreAnimations[animName].ApplyParameters(blendParams, footballer, frameNumber);
            Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber, angle, blendParams);

            return animation;
        }

        private Animation11x11 AddRunPassAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // Ball direction at the frame after the pass, in radians, with a degree copy for
            // comparing with the footballer's facing over the two frames before.
            float ballAngle = PostProcessorUtils.GetBallAngleRad(frames, frameNumber + 1);

            float angleDeg = ballAngle * Mathf.Rad2Deg;

            float unitAngle = PostProcessorUtils.GetFootballerAngle(frameNumber - 2, 2, frames, footballer);

            float angleDif = Mathf.DeltaAngle(unitAngle, angleDeg);

            // A pass more than 135 degrees from the running direction is played with the heel,
            // facing the running direction.
            if (angleDif > 135 || angleDif < -135)
            {
                return _animationBuilder.BuildAnimation(_coreAnimations["Pass Run Heel"], footballer, frameNumber, unitAngle);
            }

            // Otherwise the body is turned so it is at most 90 degrees from the ball. Example:
            // running at 0 and ball at 120 give a difference of 120, clamped to 90, so the body
            // faces DeltaAngle(90, 120) = 30. The suffix for a 90 degree gap then gives "Pass Run
            // 90 Left".
            angleDif = Mathf.Clamp(angleDif, -90f, 90f);
            unitAngle = Mathf.DeltaAngle(angleDif, angleDeg);

            string animName;

            animName = "Pass Run" + GetAnimationSuffix(unitAngle * Mathf.Deg2Rad, ballAngle);

            return _animationBuilder.BuildAnimation(_coreAnimations[animName], footballer, frameNumber, unitAngle);
        }

        private Animation11x11 GetShotAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {


            CoreAnimation11x11 coreAnimation = null;

            string name = string.Empty;

            bool isHeadKick = frames[frameNumber].BallCoords.z > HEAD_SHOT_MIN_BALL_HEIGHT;
            bool isStand = false;

            
            Vector3 ballAtEvent = frames[frameNumber].BallCoords;
            float standBeforeEventFrame = 0; 

            // Walks back from the frame before the shot over up to 14 pairs of frames, so
            // frameNumber must be at least 15. The first pair with equal positions marks standing
            // and records that frame, and the walk continues while positions stay equal.
            for (int i = frameNumber - 1; i > frameNumber - 15; i--)
            {
                Vector2 pos1 = frames[i].FootballersInfo[footballer].Coords;
                Vector2 pos2 = frames[i - 1].FootballersInfo[footballer].Coords;
                if (!isStand)
                {
                    isStand = pos1.Equals(pos2) ? true : false;
                    if (isStand)
                    {
                        standBeforeEventFrame = i;
                    }
                }
                else if (!pos1.Equals(pos2))
                {
                    break;
                }
            }

            // Standing counts only if it was found within five frames of the shot. Example: shot
            // at 100 with the first equal pair at 97 is standing; at 93 it is not.
            if (standBeforeEventFrame < frameNumber - 5)
            {
                isStand = false;
            }

            if (!isHeadKick)
            {
                if (isStand)
                {
                    // These core clips are read here only for their TimeToEvent; the clip actually
                    // built is found by the name assembled below.
                    coreAnimation = _coreAnimations["Shot 0 Left Stand"];
                }
                else
                {
                    coreAnimation = _coreAnimations["Shot 0 Left"];
                }
                name = "Shot";
            }

            else
            {
                coreAnimation = _coreAnimations["Head Kick 0 Left"];
                name = "Head Kick";
            }
            Animation11x11 animation = null;

            float ballAngle = PostProcessorUtils.GetBallAngleRad(frames, frameNumber + 1);
            if (isStand && isHeadKick)
            {
                // A standing head kick has a single clip facing the ball's direction after the
                // kick, with no angle variant.
                animation = _animationBuilder.BuildAnimation(_coreAnimations["Head Kick Stand"], footballer, frameNumber, ballAngle * Mathf.Rad2Deg);
            }
            else
            {
                // Start frame of the clip, floored and clamped to 0. The footballer's position
                // there gives shotAngle in radians toward the ball at the event, which also
                // becomes the clip's facing in degrees.
                float startTime = frameNumber - coreAnimation.TimeToEvent * Generator.KeyFramesByRealSecond;
                int startFrame = startTime < 0 ? 0 : Mathf.FloorToInt(startTime);

                Vector2 unitStartCoords = frames[startFrame].FootballersInfo[footballer].Coords;

                float shotAngle = Mathf.Atan2(ballAtEvent.y - unitStartCoords.y, ballAtEvent.x - unitStartCoords.x);

                // Builds a name such as "Shot 45 Right Stand" or "Head Kick 0 Left" from the angle
                // between the body and the ball's direction after the kick.
                name += GetAnimationSuffix(shotAngle, ballAngle);

                if (isStand)
                {
                    name += " Stand";
                }

                animation = _animationBuilder.BuildAnimation(_coreAnimations[name], footballer, frameNumber, shotAngle * Mathf.Rad2Deg);
                
            }

            if (isHeadKick && ballAtEvent.z < HEAD_SHOT_MIN_BALL_HEIGHT)
            {
                // ballAtEvent is a Vector3 copy taken before the clip was built, so this compares
                // that earlier value. The ball's arrival is rebuilt to end at height 2.
                Vector3 endBallCoords = new Vector3(ballAtEvent.x, ballAtEvent.y, 2f);
                CorrectBallFlightBefore(frames, frameNumber, endBallCoords);
            }

            return animation;

        }

        private string GetAnimationSuffix(float footballerAngle, float ballAngle)
        {
            // Both angles are in radians. Under 67 degrees apart in cosine terms counts as 45 or
            // 0, with 20 degrees as the split between them; a negative sine means Left. Example:
            // body 30 degrees to the right of the ball's direction in the normalized difference
            // gives cos 0.866, between cos 67 (0.391) and cos 20 (0.940), so " 45" plus the side.
            // The result is empty only when cos is NaN.
            float angleDif = PostProcessorUtils.NormalizeAngleRad(footballerAngle - ballAngle);

            float cos = Mathf.Cos(angleDif);
            float cosMin = Mathf.Cos(Mathf.Deg2Rad * 67f);
            float cosMax = Mathf.Cos(Mathf.Deg2Rad * 20f);

            bool isLeft = Mathf.Sin(angleDif) < 0 ? true : false;

            string animName = string.Empty;

            if (cos <= cosMin)
            {
                animName = isLeft ? " 90 Left" : " 90 Right";
            }
            else if (cosMin < cos && cos <= cosMax)
            {
                animName = isLeft ? " 45 Left" : " 45 Right";
            }
            else if (cos > cosMax)
            {
                animName = isLeft ? " 0 Left" : " 0 Right";
            }

            return animName;
        }



        private Animation11x11 GetCardAngryYellowAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // Faces the unit found by ID 0 in the frame's units and plays "Disturbance 3".
            Footballer refereeFootballer = PostProcessorUtils.GetFootballerByID(frames[frameNumber].FootballersInfo, 0);
            float angle = PostProcessorUtils.GetAngleNorm(frames[frameNumber].FootballersInfo[footballer].Coords, frames[frameNumber].FootballersInfo[refereeFootballer].Coords);
            Animation11x11 state = _animationBuilder.BuildAnimation(_coreAnimations["Disturbance 3"], footballer, frameNumber, angle);
            return state;
        }

        private Animation11x11 GetDisturbance2Animation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            Footballer refereeFootballer = PostProcessorUtils.GetFootballerByID(frames[frameNumber].FootballersInfo, 0);
            float angle = PostProcessorUtils.GetAngleNorm(frames[frameNumber].FootballersInfo[footballer].Coords, frames[frameNumber].FootballersInfo[refereeFootballer].Coords);
            // Picks one of "Disturbance 0" to "Disturbance 3" at random, facing the unit found by
            // ID 0.
            int id = UnityEngine.Random.Range(0, 4);
            string name = "Disturbance " + id;
            Animation11x11 state = _animationBuilder.BuildAnimation(_coreAnimations[name], footballer, frameNumber, angle);
            return state;
        }

        private Animation11x11 GetGiveCardAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer, InstantUnitState state)
        {
            List<AbstractGameEvent> events = frames[frameNumber].FrameSource.GameEvents;
            Footballer receiver = null;
            // The card's receiver is the footballer in the first GameEvent of the frame's source
            // events. Its parameters are cast to FootballerEventParams, so that first event must
            // carry a footballer.
            foreach (var e in events)
            {
                if (e is GameEvent)
                {
                    GameEventParams eventParams = ((GameEvent)e).GameEventParams;
                    receiver = ((FootballerEventParams)eventParams).Footballer;
                    break;
                }
            }
            // The card clip faces the receiver and starts two frames before the event.
            float angle = PostProcessorUtils.GetAngleNorm(frames[frameNumber].FootballersInfo[footballer].Coords, frames[frameNumber].FootballersInfo[receiver].Coords);

            if (state == InstantUnitState.DisturbingRedCard)
            {
                // The four values are the card timing windows inside the clip. The yellow card
                // uses the first pair and the red card the second.
                Animation11x11 resultState = _animationBuilder.BuildRefereeAnimation(_coreAnimations["Give Card"], footballer, frameNumber - 2, angle, 0f, 0f, 0.2f, 0.8f);
                return resultState;
            }

            if (state == InstantUnitState.DisturbingYellowCard)
            {
                Animation11x11 resultState = _animationBuilder.BuildRefereeAnimation(_coreAnimations["Give Card"], footballer, frameNumber - 2, angle, 0.2f, 0.8f, 0f, 0f);
                return resultState;
            }

            if (state == InstantUnitState.YellowForDisturbingRedCard)
            {
                Animation11x11 resultState = _animationBuilder.BuildRefereeAnimation(_coreAnimations["Give Yellow Red Card"], footballer, frameNumber - 2, angle, 0.15f, 0.37f, 0.43f, 0.91f);
                return resultState;
            }
            // Only for a state other than the three card states, which SelectAnimation never
            // passes here.
            return null;
        }

        private Animation11x11 GetKickFromHandAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            Vector2 ballAfterJump = frames[frameNumber + 1].BallCoords;
            CoreAnimation11x11 coreAnimation = _coreAnimations["Gk Kick From Hand"];
            // The keeper faces from his position at the estimated clip start toward the ball one
            // frame after the kick. The start frame is truncated by the int cast.
            float startTime = frameNumber - coreAnimation.TimeToEvent * Generator.KeyFramesByRealSecond;
            float angle = PostProcessorUtils.GetAngleNorm(frames[(int)startTime].FootballersInfo[footballer].Coords, ballAfterJump);

            Animation11x11 prevAnimation = PostProcessorUtils.GetPrevAnimation(frameNumber - 1, frames, footballer);
            // A previous clip is required before a kick from hand; its absence stops processing
            // with an exception.
            if (prevAnimation == null)
            {
                throw new System.Exception("getLastAnimation before kickFromHand is null");
            }

            Animation11x11 animation;
            animation = _animationBuilder.BuildAnimation(_coreAnimations["Gk Kick From Hand"], footballer, frameNumber, angle);

            // The flight is rebuilt from the clip's release time, truncated to a whole frame, and
            // the clip's release point.
            CorrectBallFlightAfter(frames, (int)animation.EndBallAnimationTime, animation.EndBallAnimationCoords);

            return animation;
        }

        /// <summary>
        /// Перерасчет ball rolling в соответствии с новыми данными.
        /// </summary>
        private void CorrectBallRollingFromTo(List<Frame3d> frames, int frameFrom, int frameTo)
        {
            // Keeps both end points as they stand in the frames and only re-lays the frames
            // between them.
            Vector2 startCoords = frames[frameFrom].BallCoords;
            Vector2 endCoords = frames[frameTo].BallCoords;
            CorrectBallRollingFromTo(frames, frameFrom, frameTo, startCoords, endCoords);
        }

        private void CorrectBallRollingFromTo(List<Frame3d> frames, int frameFrom, int frameTo, Vector2 startCoords, Vector2 endCoords)
        {
            // The roll speed shrinks by the factor 0.86 each frame. s_p is the sum of that series
            // over numFrames steps, so an initial speed of displacement / s_p lands the ball
            // exactly on the end frame's position. Example: 4 frames give s_p ≈ 3.236, so a
            // displacement of 6.47 needs about 2.0 per frame, then 1.72, 1.48 and 1.27.
            float k = 0.86f;
            int numFrames = frameTo - frameFrom;
            float s_p = ((float)(1.0 - System.Math.Pow(k, numFrames))) / (1 - k);

            // The velocity is taken from the ball coordinates stored in the frames at both ends,
            // and each frame's height is kept.
            float vx0 = (frames[frameTo].BallCoords.x - frames[frameFrom].BallCoords.x) / s_p;
            float vy0 = (frames[frameTo].BallCoords.y - frames[frameFrom].BallCoords.y) / s_p;

            for (int i = frameFrom + 1; i <= frameTo; i++)
            {
                frames[i].BallCoords = new Vector3(frames[i - 1].BallCoords.x + vx0, frames[i - 1].BallCoords.y + vy0, frames[i].BallCoords.z);
                
                // Spin matches the step just taken; its Y and Z components are swapped and one is
                // negated to go from Coords3d axes to Vector3 axes.
                Coords3d ballSpinBySpeed = Generator.getBallSpinBySpeed(new Coords3d(vx0, vy0, 0));
                frames[i].BallSpin = new Vector3((float)ballSpinBySpeed.X, (float)-ballSpinBySpeed.Z, (float)ballSpinBySpeed.Y);

                vx0 *= k;
                vy0 *= k;

            }
        }

        private void CorrectBallRollingBefore(List<Frame3d> frames, Animation11x11 animation)
        {

            Vector3 animPos = animation.StartBallAnimationCoords;
            // The roll is bent up to the first whole frame at or after the clip's start time.
            int frameEndSaveRolling = Mathf.CeilToInt(animation.StartTime);

            int startTime = frameEndSaveRolling - 1;

            float curAngle = PostProcessorUtils.GetBallAngleRad(frames, startTime);
            float ballAngle = curAngle;

            // Walks back while the ball direction is exactly the same as just before the clip, so
            // the re-laid part begins where the current straight roll began. It relies on exact
            // float equality of the angles.
            while (ballAngle == curAngle)
            {
                startTime--;
                ballAngle = PostProcessorUtils.GetBallAngleRad(frames, startTime);
            }

            Vector3 startCoords = frames[startTime].BallCoords;
            startCoords.z = 0;
            animPos.z = 0;
            // Lerps on the ground from that start toward the clip's ball point. The fraction
            // reaches 1 at the clip's start time, so the last whole frame can lie a little past
            // it. Example: roll start 20 and StartTime 24.5 fill frames 21 to 25 with fractions
            // 1/4.5 up to 5/4.5.
            for (int i = startTime + 1; i <= frameEndSaveRolling; i++)
            {
                float k = (i - startTime)/(animation.StartTime - startTime);
                frames[i].BallCoords = Vector3.LerpUnclamped(startCoords, animPos, k);
            }
        }

        private void CorrectBallRollingAfter(List<Frame3d> frames, Animation11x11 animation)
        {

            Vector2 ballAfterAnim = (Vector2)animation.EndBallAnimationCoords;
            // The new roll begins at the last whole frame at or before the clip's ball end time.
            int ballStartSaveRolling = Mathf.FloorToInt(animation.EndBallAnimationTime);

            int endTime = ballStartSaveRolling + 1;
            float curAngle = PostProcessorUtils.GetBallAngleRad(frames, endTime);
            float currentZCoord = frames[endTime].BallCoords.z;
            float ballAngle = curAngle;

            // Walks forward while the ball keeps its direction and stays exactly on the ground, to
            // find where the existing roll changes. The roll between is re-laid with decaying
            // speed.
            while (ballAngle == curAngle && currentZCoord == 0)
            {
                endTime++;
                ballAngle = PostProcessorUtils.GetBallAngleRad(frames, endTime);
                currentZCoord = frames[endTime].BallCoords.z;
            }

            Vector2 ballStartRollingCoords = frames[endTime].BallCoords;
            CorrectBallRollingFromTo(frames, ballStartSaveRolling, endTime, ballAfterAnim, ballStartRollingCoords);
        }

        private void CorrectBallFlightAfter(List<Frame3d> frames, float startFlightTime, Vector3 startBallCoords)
        {
            int startCorrect = (int)startFlightTime;

            float currentZCoord = frames[startCorrect].BallCoords.z;
            float nextZCoord = frames[startCorrect + 1].BallCoords.z;

            // A first step upward means the ball is still rising. Walking on passes the top and
            // continues while the ball falls, stopping at the first frame from which it does not
            // fall further, such as a landing.
            bool isFirstStepUp = currentZCoord < nextZCoord;

            int nearestHigherFrame = startCorrect;

            while (isFirstStepUp || currentZCoord > nextZCoord)
            {
                nearestHigherFrame++;
                // Stops short of the last two frames so the next frame can still be read, and at a
                // fade-in frame.
                if (nearestHigherFrame >= frames.Count - 2)
                {
                    break;
                }

                if (frames[nearestHigherFrame].IsFadeIn)
                {
                    break;
                }

                currentZCoord = frames[nearestHigherFrame].BallCoords.z;
                nextZCoord = frames[nearestHigherFrame + 1].BallCoords.z;

                if (currentZCoord > nextZCoord)
                {
                    isFirstStepUp = false;
                }
            }

            // Example: heights 0.5, 1.2, 1.8, 1.5, 0.6, 0.0, 0.0 from the start frame end the walk
            // at the first 0.0, a flight of 5 frames. A ball that neither rises nor falls at the
            // start gives a flight of 0, and only the start frame is changed.
            Vector3 endBallCoords = frames[nearestHigherFrame].BallCoords;
            int flightTime = nearestHigherFrame - startCorrect;

            frames[startCorrect].BallCoords = startBallCoords;

            // The generated trajectory has three points per frame with no bounces; each frame
            // stores the three points, and the last becomes its ball position.
            List<Coords3d> trajectory = Generator.getBallTrajectory(
                    PostProcessorUtils.Vector3toCoords3d(startBallCoords),
                    PostProcessorUtils.Vector3toCoords3d(endBallCoords),
                    flightTime,
                    bounces: 0
             );
            

            for (int i = startCorrect + 1; i <= nearestHigherFrame; i++)
            {
                List<Coords3d> ballChange = trajectory.GetRange((i - startCorrect - 1) * 3, 3);
                frames[i].BallAdditionalCoords = PostProcessorUtils.Coords3dListToVector3List(ballChange);
                frames[i].BallCoords = frames[i].BallAdditionalCoords[2];
            }
        }

        private void CorrectBallFlightBefore(List<Frame3d> frames, float endFlightTime, Vector3 endBallCoords)
        {
            float currentZCoord = frames[(int)endFlightTime].BallCoords.z;
            float prevZCoord = frames[(int)endFlightTime - 1].BallCoords.z;

            // Mirrors CorrectBallFlightAfter backward from the end frame: it walks back through
            // the descending part, then the rising part, to the frame where the flight began.
            bool isFirstStepUp = currentZCoord < prevZCoord;

            int nearestHigherFrame = (int)endFlightTime;

            bool isSameDirection = true;

            while ((isFirstStepUp || currentZCoord > prevZCoord) && isSameDirection)
            {
                nearestHigherFrame--;
                // The walk also stops at frame 2 or below, and when the ball's direction between
                // consecutive frames is no longer similar, so a bounce or a deflection ends it.
                if (nearestHigherFrame <= 2)
                {
                    break;
                }

                currentZCoord = frames[nearestHigherFrame].BallCoords.z;
                prevZCoord = frames[nearestHigherFrame - 1].BallCoords.z;

                if (currentZCoord > prevZCoord)
                {
                    isFirstStepUp = false;
                }

                float prevAngle = PostProcessorUtils.GetBallAngleRad(frames, nearestHigherFrame);
                float curAngle = PostProcessorUtils.GetBallAngleRad(frames, nearestHigherFrame - 1);

                bool isSimilar = PostProcessorUtils.IsAnglesSimilarRad(prevAngle, curAngle);

                isSameDirection = isSimilar;
            }

            // The flight starts from the ball's own position at the frame where the walk stopped
            // and ends at the given point, with three trajectory points per frame as in
            // CorrectBallFlightAfter.
            float flightTime = endFlightTime - nearestHigherFrame;


            Vector3 startBallCoords = frames[nearestHigherFrame].BallCoords;

            List<Coords3d> trajectory = Generator.getBallTrajectory(
                    PostProcessorUtils.Vector3toCoords3d(startBallCoords),
                    PostProcessorUtils.Vector3toCoords3d(endBallCoords),
                    (int)flightTime,
                    bounces: 0
             );

            for (int i = nearestHigherFrame + 1; i <= (int)endFlightTime; i++)
            {
                List<Coords3d> ballChange = trajectory.GetRange((i - nearestHigherFrame - 1) * 3, 3);
                frames[i].BallAdditionalCoords = PostProcessorUtils.Coords3dListToVector3List(ballChange);
                frames[i].BallCoords = frames[i].BallAdditionalCoords[2];
            }

            frames[nearestHigherFrame].BallCoords = startBallCoords;
        }

        private Animation11x11 GetGoalKickAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            // The goal kick faces the taker's movement direction between the two frames before the
            // kick.
            float angle = PostProcessorUtils.GetAngleNorm(frames[frameNumber - 2].FootballersInfo[footballer].Coords, frames[frameNumber - 1].FootballersInfo[footballer].Coords);
            
            Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations["Goal Kick"], footballer, frameNumber, angle);

            return animation;
        }

        private Animation11x11 GetCrossAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            CoreAnimation11x11 coreAnimation = _coreAnimations["Cross 0 Left"];
            Vector2 ballAtEvent = frames[frameNumber + 1].BallCoords;

            bool isStand;
            isStand = false;
            float standBeforeEventFrame = 0;

            // Walks back from the frame before the cross. The bound keeps both indices at 0 or
            // above. The recorded value is the distance back in frames, not the frame index.
            for (int i = 1; i < Mathf.Min(15, frameNumber); i++)
            {
                Vector2 pos1 = frames[frameNumber - i].FootballersInfo[footballer].Coords;
                Vector2 pos2 = frames[frameNumber - i - 1].FootballersInfo[footballer].Coords;
                if (!isStand)
                {
                    isStand = pos1.Equals(pos2) ? true : false;
                    if (isStand)
                    {
                        standBeforeEventFrame = i;
                    }
                }
                else if (!pos1.Equals(pos2))
                {
                    break;
                }
            }

            // Standing counts only if the first equal pair was found within five frames before the
            // cross.
            if (standBeforeEventFrame > 5)
            {
                isStand = false;
            }

            if (isStand)
            {
                coreAnimation = _coreAnimations["Cross 0 Left Stand"];
            }

            // Start frame of the clip, floored and clamped to 0. Its TimeToEvent comes from the
            // plain or standing left variant.
            float startTime = frameNumber - coreAnimation.TimeToEvent * Generator.KeyFramesByRealSecond;
            int startFrame = startTime < 0 ? 0 : Mathf.FloorToInt(startTime);


            Vector2 unitStartCoords = frames[startFrame].FootballersInfo[footballer].Coords;


            float ballAngle = PostProcessorUtils.GetBallAngleRad(frames, frameNumber);
            // The cross faces from the start position toward the ball one frame after the event,
            // in radians. The suffix compares this with the ball's direction at the event, giving
            // a name such as "Cross 45 Right Stand".
            float unitAngle = Mathf.Atan2(ballAtEvent.y - unitStartCoords.y, ballAtEvent.x - unitStartCoords.x);

            string name = "Cross" + GetAnimationSuffix(unitAngle, ballAngle);

            if (isStand)
            {
                name += " Stand";
            }

            Animation11x11 animation = _animationBuilder.BuildAnimation(_coreAnimations[name], footballer, frameNumber, unitAngle * Mathf.Rad2Deg);

            return animation;
        }
    }
}
