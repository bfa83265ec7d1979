/*
 * Moves 3D footballer, referee and ball objects between two Frame3d snapshots, using bias as the
 * fraction of the way from one to the other. Update passes the target frame's source to the base
 * class, places the ball, then positions and animates each registered puppet, and finally records
 * the frame index. MoveFootballer compares the next index against that stored value to spot jumps.
 * MoveFootballer also sets each puppet's AnimationHash, and LateUpdate reads it to turn the neck
 * of idle puppets toward the ball, so LateUpdate relies on Update having run for the frame. The
 * constructor loads the shirt material sources and creates the card objects that the referee
 * animation shows and hides.
 */
using System;
using GameLogic;
using Library11x11;
using Selravex.UI;
using PostProcessor3d;
using UnityEngine;
using selrizo;

namespace Viewer3d
{
    public class MasterPuppeteer3d : Viewer.MasterPuppeteer
    {
        #region Constructors (1) 

        /// <summary>
        /// The debug label is hidden, destroyed and set to null here, so _puppetInfoLabel is null
        /// from then on.
        /// </summary>
        public MasterPuppeteer3d(CameraManager camera, SelravexUIText debuglbl, GameObject _debugLblBack)
            : base(camera)
        {
            PlayerTeam plTeam = Game.State.Match.PlayerTeam;
            OpponentTeam opTeam = Game.State.Match.OpponentTeam;
            LoadMaterials(plTeam.GetTshirt(), plTeam.GetGKTshirt(), opTeam.GetTshirt(), opTeam.GetGKTshirt());
            _puppetInfoLabel = debuglbl;
            _redCard = Game.AssetsManager.AddObject<Transform>(PrefabNames.MatchRedCard);
            _yellowCard = Game.AssetsManager.AddObject<Transform>(PrefabNames.MatchYellowCard);
            _puppetInfoLabel.gameObject.SetActive(false);
            UnityEngine.Object.Destroy(_puppetInfoLabel.gameObject);
            _puppetInfoLabel = null;
        }

        #endregion Constructors 

        #region Methods (21) 

        /// <summary>
        /// _ball is created before the base call. MoveBall3d and SetBallPositionFromBallBone move
        /// this transform.
        /// </summary>
        protected override void AddBall()
        {
            _ball = Game.AssetsManager.AddObject<Transform>(PrefabNames.MatchBall);
            base.AddBall();
        }

        public override void AddPlayer(Footballer player, TeamType teamType)
        {
            // Adding the same footballer again does nothing. This keeps the base class from
            // registering it twice and stops _players.Add from throwing on a duplicate key.
            if (_players.ContainsKey(player)) return;

            base.AddPlayer(player, teamType);
            FootballerPuppet3d pref = Game.AssetsManager.GetPrefab<FootballerPuppet3d>(PrefabNames.FootballerLow);
            FootballerPuppet3d p = UnityEngine.Object.Instantiate(pref);
            p.Player = player as Player;
            // The model waits at (0, 0, -50) until MoveFootballer gives it frame coordinates.
            p.Model.position = new Vector3(0, 0, -50);
            _players.Add(player, p);
            p.OnPuppetClick += OnPuppetClick;
        }

        /// <summary>
        /// Has no duplicate guard, so a second call would throw on _players.Add. The referee is
        /// keyed by RefereePlayer, the same key Frame2d uses, so MoveFootballers finds it in every
        /// frame.
        /// </summary>
        protected override void AddReferee()
        {
            FootballerPuppet3d prefab = Game.AssetsManager.GetPrefab<FootballerPuppet3d>(PrefabNames.FootballerLow);
            FootballerPuppet3d puppet = UnityEngine.Object.Instantiate(prefab);
            puppet.Player = RefereePlayer;
            puppet.Model.position = new Vector3(0, 0, -50);
            _players.Add(puppet.Player, puppet);
            _referee = puppet.transform;
            puppet.OnPuppetClick += OnPuppetClick;

        }

        /// <summary>
        /// Toggles selection. Clicking the selected puppet again (matched by Player, not by
        /// instance) clears the selection; any other click selects the new puppet.
        /// </summary>
        private void OnPuppetClick(FootballerPuppet3d puppet)
        {
            if (_currentSelectedPuppet != null && _currentSelectedPuppet.Player == puppet.Player)
            {
                _currentSelectedPuppet = null;
                return;
            }
            _currentSelectedPuppet = puppet;
        }

        /// <summary>
        /// Loads the base form material and the colour palette that GetFormMaterial needs, so it
        /// must run before GetFormMaterial.
        /// </summary>
        private void LoadMaterials(Tshirt pl, Tshirt plGk, Tshirt op, Tshirt opGk)
        {
            _form = Game.AssetsManager.GetResource<Material>(ResourceNames.PlayerForm);
            _shirtStyle = Game.AssetsManager.GetResource<ColorStyle>(ResourceNames.TshirtColorStyle, string.Empty);
        }

        /// <summary>
        /// Builds a new Material from _form so changes stay off the shared one. The mask file comes
        /// from the shirt type with two digits, e.g. Type 7 gives "mask_07.png". The three colours
        /// are palette indices looked up in _shirtStyle.
        /// </summary>
        private Material GetFormMaterial(Tshirt shirt)
        {
            Material material = new Material(_form);
            Texture2D mask = Game.AssetsManager.GetResource<Texture2D>(ResourceNames.Player3DMasks, string.Format("mask_{0:D2}.png", shirt.Type));
            material.SetTexture("_Masks", mask);
            material.SetColor("_Color_1", _shirtStyle.GetColorByIndex(shirt.PrimaryColor));
            material.SetColor("_Color_2", _shirtStyle.GetColorByIndex(shirt.SecondaryColor));
            material.SetColor("_Color_3", _shirtStyle.GetColorByIndex(shirt.TernaryColor));
            return material;
        }

        public void Update(int frameIndex, Frame3d from, Frame3d to, float bias, float time)
        {
            // _prevFrameId must be set last. MoveFootballer compares the incoming frameIndex
            // against the previous one to detect rewinds and skips.
            Update(to.FrameSource);
            MoveBall3d(from, to, bias);
            MoveFootballers(frameIndex, from, to, bias);
            _prevFrameId = frameIndex;
        }

        /// <summary>
        /// Only puppets whose AnimationHash is 0 turn their heads. MoveFootballer sets that value
        /// to 0 when no scripted animation plays.
        /// </summary>
        public void LateUpdate(Frame3d frame)
        {
            foreach (var pair in _players)
            {
                var footballer = pair.Key;
                FootballerPuppet3d puppet = (pair.Value as FootballerPuppet3d);

                if (puppet.AnimationHash == 0)
                {
                    SetHeadToLookAtTheBall(frame, puppet);
                }
            }
        }

        /// <summary>
        /// Keeps the neck's existing x and z angles and keeps only the yaw from LookAt. That yaw is
        /// clamped to [-40, 40] after NormalizeAngle, e.g. 65 becomes 40.
        /// </summary>
        private static void SetHeadToLookAtTheBall(Frame3d frame, FootballerPuppet3d puppet)
        {
            float NECK_ROT_DIR_X = puppet.NeckBone.localRotation.eulerAngles.x;
            float NECK_ROT_DIR_Z = puppet.NeckBone.localRotation.eulerAngles.z;
            puppet.NeckBone.LookAt(ConvertBallCoords(frame.BallCoords));

            float a = Mathf.Clamp(PostProcessorUtils.NormalizeAngle(puppet.NeckBone.localRotation.eulerAngles.y), NECK_MIN_ROTATION_ANGLE, NECK_MAX_ROTATION_ANGLE);
            puppet.NeckBone.localRotation = Quaternion.Euler(NECK_ROT_DIR_X, a, NECK_ROT_DIR_Z);

        }

        /// <summary>
        /// A footballer must be in both frames to be moved. Otherwise its model is parked at (-100,
        /// 0, -100) and its statuses and perks are not updated.
        /// </summary>
        private void MoveFootballers(int frameIndex, Frame3d from, Frame3d to, float bias)
        {
            foreach (var pair in _players)
            {
                Footballer footballer = pair.Key;

                if (from.FootballersInfo.ContainsKey(footballer) && to.FootballersInfo.ContainsKey(footballer))
                {
                    MoveFootballer(frameIndex, from, to, bias, footballer);

                    if(_playersEvents.ContainsKey(pair.Key))
                    {
                        pair.Value.UpdateStatuses(_playersEvents[pair.Key], frameIndex);
                    }

                    // Perk lists are passed as from/to when both frames have them. A missing
                    // target list is passed as null. If the source frame has none, both are null,
                    // even if the target frame has some.
                    if (from.PerksEvents.ContainsKey(pair.Key))
                    {
                        if (to.PerksEvents.ContainsKey(pair.Key))
                            pair.Value.UpdatePerks(from.PerksEvents[pair.Key], to.PerksEvents[pair.Key], bias);
                        else
                            pair.Value.UpdatePerks(from.PerksEvents[pair.Key], null, bias);
                    }
                    else
                    {
                        pair.Value.UpdatePerks(null, null, bias);
                    }
                }
                else
                {
                    FootballerPuppet3d p = (pair.Value as FootballerPuppet3d);
                    p.Model.position = new Vector3(-100, 0, -100);
                }
            }
        }

        private void MoveFootballer(int frameNumber, Frame3d frameFrom3d, Frame3d frameTo3d, float bias, Footballer footballer)
        {
            FootballerPuppet3d player = (_players[footballer] as FootballerPuppet3d);
            Animator playerAnimator = player.Animator;
            UnitInfo3d footballerInfo3dFrom = frameFrom3d.FootballersInfo[footballer];
            UnitInfo3d footballerInfo3dTo = frameTo3d.FootballersInfo[footballer];

            // Animation time is counted from the source frame's start, e.g. frameNumber 12,
            // StartFrameIndex 10 and bias 0.5 sample at 2.5.
            Animation11x11 animation = footballerInfo3dFrom.GetAnimation(frameNumber - frameFrom3d.StartFrameIndex + bias);
            int hash = playerAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash;
            bool isBallIdle = hash == IDLE_WITH_BALL_HASH;
            // While the animator is in the with-ball idle state, the ball follows the hand-held
            // bone and not the interpolated ball path.
            if (isBallIdle)
                SetBallPositionFromBallBone(player);
            if (animation == null)
            {
                // The last real animation name is kept, so several frames without an animation in
                // a row don't overwrite it with "null".
                player.LastAnimationName = player.AnimationName.Equals("null") ? player.LastAnimationName : player.AnimationName;
                player.AnimationName = "null";
            }

            // During a fade-out with no scripted animation, the idle clip is chosen by whether
            // this unit held the ball in the source frame.
            if (animation == null && frameFrom3d.IsFadeOut)
            {
                if (frameFrom3d.FootballersInfo[footballer].State == InstantUnitState.AliveHasBall)
                {
                    playerAnimator.Play(IDLE_WITH_BALL_HASH);
                    player.AnimationName = "IDLE_WITH_BAL";
                }
                else
                {
                    playerAnimator.Play(HUMANOID_IDLE_HASH);
                    player.AnimationName = "HUMANOID_IDLE";
                }
            }

            // A fade-in to fade-out pair jumps straight to the target position instead of blending
            // between the two frames. The 2D x/y coordinates map to Unity x/z.
            if (frameFrom3d.IsFadeIn && frameTo3d.IsFadeOut)
            {
                player.Model.position = new Vector3(footballerInfo3dTo.Coords.x, 0, footballerInfo3dTo.Coords.y);
            }
            else
            {
                player.Model.position = Vector3.Lerp(new Vector3(footballerInfo3dFrom.Coords.x, 0, footballerInfo3dFrom.Coords.y), new Vector3(footballerInfo3dTo.Coords.x, 0, footballerInfo3dTo.Coords.y), bias);
            }

            SetVelocity(playerAnimator, footballerInfo3dFrom);
            SetStrafeAngle(bias, playerAnimator, player, footballerInfo3dFrom, footballerInfo3dTo);

            // Reset before branching, so LateUpdate treats the puppet as idle unless an animation
            // is applied below.
            player.AnimationHash = 0;
            if (animation != null)
            {
                // Playback counts as continuous for frames from prev-1 to prev+2, e.g. with prev
                // 10, frames 9 to 12 are continuous and 8 or 13 count as a jump. AnimationID -1
                // then forces MoveFootballerWithAnimation to start the clip again.
                if (frameNumber < _prevFrameId - 1 || frameNumber > _prevFrameId + FORWARD_REWIND_DETECT)
                {
                    player.AnimationID = -1;
                }

                MoveFootballerWithAnimation(frameNumber, bias, frameFrom3d.StartFrameIndex, playerAnimator, player, footballerInfo3dFrom, footballerInfo3dTo, animation);
                player.AnimationHash = animation.HashName;
            }
            else
            {
                SetRotation(bias, player, footballerInfo3dFrom, footballerInfo3dTo);

                if (frameNumber < _prevFrameId - 1 || frameNumber > _prevFrameId + FORWARD_REWIND_DETECT)
                {
                    // After a jump with no current animation, the source frame's end animation is
                    // replayed so the pose matches. A hash of 0 means there is nothing to play.
                    if (footballerInfo3dFrom.GetEndAnimationHash() == 0) return;
                    player.AnimationID = -1;
                    playerAnimator.Play(footballerInfo3dFrom.GetEndAnimationHash(), 0);
                }
            }
        }

        /// <summary>
        /// Starts the clip only when neither the current nor the next animator state is this clip,
        /// and AnimationID differs from this clip's StartTime by at least 0.0001. AnimationID
        /// stores the StartTime of the last clip started.
        /// </summary>
        private void MoveFootballerWithAnimation(int frameNumber, float bias, int startTimeFrame, Animator playerAnimator, FootballerPuppet3d player, UnitInfo3d footballerInfo3dFrom, UnitInfo3d footballerInfo3dTo, Animation11x11 animation)
        {
            float animationProgress = animation.GetNormalizedTime(frameNumber - startTimeFrame + bias);

            AnimatorStateInfo currentState = playerAnimator.GetCurrentAnimatorStateInfo(0);
            AnimatorStateInfo nextState = playerAnimator.GetNextAnimatorStateInfo(0);
            if (currentState.shortNameHash != animation.HashName && nextState.shortNameHash != animation.HashName && Mathf.Abs(player.AnimationID - animation.StartTime) >= 0.0001f)
            {
                player.AnimationID = animation.StartTime;
                // Below 6% progress the trigger path is used, so the animator's own transition
                // blends into the clip. Later, Play jumps straight to the current progress, e.g.
                // after a seek.
                if (animationProgress < CROSSFADE_MODE_TRASHOLD)
                {
                    player.LastAnimationName = player.AnimationName.Equals("null") ? player.LastAnimationName : player.AnimationName;
                    player.AnimationName = animation.Name + " (Trigger)";
                    foreach (BlendParam pair in animation.BlendParams)
                    {
                        playerAnimator.SetFloat(pair.Hash, pair.Value);
                    }
                    // Clears any trigger still pending before setting it again.
                    playerAnimator.ResetTrigger(animation.HashName);
                    playerAnimator.SetTrigger(animation.HashName);
                    // The model yaw is 90 minus the clip's start angle, the same conversion
                    // SetRotation uses.
                    player.Model.rotation = Quaternion.Euler(player.Model.rotation.eulerAngles.x, 90 - animation.StartPoint.Angle, player.Model.rotation.eulerAngles.z);

                }
                else
                {
                    playerAnimator.Play(animation.HashName, 0, animationProgress);
                    player.Model.rotation = Quaternion.Euler(player.Model.rotation.eulerAngles.x, 90 - animation.StartPoint.Angle, player.Model.rotation.eulerAngles.z);
                }
            }

            // The ball follows the carrying bone only on frames the clip marks as ball-animated.
            bool isBallAnimated = animation.IsBallAnimatedAtFrame(frameNumber - startTimeFrame, bias);
            if (isBallAnimated)
                SetBallPositionFromBallBone(player);

            AnimateCards(frameNumber, bias, startTimeFrame, animation, player);
        }

        private void AnimateCards(int frameNumber, float bias, int startTimeFrame, Animation11x11 animation, FootballerPuppet3d player)
        {
            // Cards are handled only for puppets with Id 0. Other puppets leave the cards as they
            // are.
            if (player.Id != 0) return;

            if (animation is RefereeAnimation11x11)
            {
                bool isYellowCard = (animation as RefereeAnimation11x11).IsYellowCardAtFrame(frameNumber - startTimeFrame, bias);
                _yellowCard.gameObject.SetActive(isYellowCard);

                bool isRedCard = (animation as RefereeAnimation11x11).IsRedCardAtFrame(frameNumber - startTimeFrame, bias);
                _redCard.gameObject.SetActive(isRedCard);

                Transform bone = player.RightIndex2;
                // Both cards follow the RightIndex2 bone. If both flags are set, only the yellow
                // card is positioned, though both stay active.
                if (isYellowCard)
                {
                    _yellowCard.position = bone.position;
                    _yellowCard.rotation = bone.rotation;
                }
                else if (isRedCard)
                {
                    _redCard.position = bone.position;
                    _redCard.rotation = bone.rotation;
                }
            }
            else
            {
                _yellowCard.gameObject.SetActive(false);
                _redCard.gameObject.SetActive(false);
            }
        }

        private void SetBallPositionFromBallBone(FootballerPuppet3d player)
        {
            _ball.position = player.BallBone.position;
            _ball.rotation = player.BallBone.rotation;

            // Keeps the ball at least BALL_HEIGHT (0.15) high even if the bone dips lower.
            if (_ball.position.y < BALL_HEIGHT)
                _ball.position = new Vector3(_ball.position.x, BALL_HEIGHT, _ball.position.z);
        }

        private static void SetRotation(float bias, FootballerPuppet3d player, UnitInfo3d footballerInfo3dFrom, UnitInfo3d footballerInfo3dTo)
        {
            // LerpAngle takes the short way around the circle, e.g. from 350 to 10 at bias 0.5 it
            // returns 360, which faces the same way as 0.
            float angle = Mathf.LerpAngle(footballerInfo3dFrom.ViewAngle, footballerInfo3dTo.ViewAngle, bias);
            player.Model.rotation = Quaternion.Euler(player.Model.localRotation.eulerAngles.x, 90 - angle, player.Model.localRotation.eulerAngles.z);
        }

        private void SetVelocity(Animator playerAnimator, UnitInfo3d footballerInfo3dFrom)
        {
            // Only velocities above 1 are sent to the animator, damped over 0.05 s. Lower values
            // leave the previous parameter value in place.
            if (playerAnimator.GetFloat(VELOCITY_HASH) != footballerInfo3dFrom.Velocity && footballerInfo3dFrom.Velocity > 1)
            {
                playerAnimator.SetFloat(VELOCITY_HASH, footballerInfo3dFrom.Velocity, DAMP_TIME, Time.deltaTime);
            }
        }

        private void SetStrafeAngle(float bias, Animator playerAnimator, FootballerPuppet3d player, UnitInfo3d footballerInfo3dFrom, UnitInfo3d footballerInfo3dTo)
        {
            // deltaAngle is the direction of travel from the source to the target coordinates. The
            // strafe angle is how far the facing differs from that direction, interpolated by
            // bias.
            float deltaAngle = PostProcessorUtils.GetAngleNorm(footballerInfo3dFrom.Coords, footballerInfo3dTo.Coords);

            float fromAngle = PostProcessorUtils.NormalizeAngle(footballerInfo3dFrom.ViewAngle - deltaAngle);
            float toAngle = PostProcessorUtils.NormalizeAngle(footballerInfo3dTo.ViewAngle - deltaAngle);
            float diffAngle = PostProcessorUtils.NormalizeAngle(Mathf.LerpAngle(fromAngle, toAngle, bias));

            // Differences of 2 degrees or less snap the parameter to 0, and it is written only
            // when the value changes.
            if (Mathf.Abs(diffAngle) > STRAFE_ANGLE_THRESHOLD)
            {
                if (playerAnimator.GetFloat(STRAFE_ANGLE_HASH) != diffAngle)
                {
                    playerAnimator.SetFloat(STRAFE_ANGLE_HASH, diffAngle);
                }
            }
            else if (Mathf.Abs(playerAnimator.GetFloat(STRAFE_ANGLE_HASH)) != 0)
            {
                playerAnimator.SetFloat(STRAFE_ANGLE_HASH, 0);
            }
        }

        private void MoveBall3d(Frame3d frameFrom3d, Frame3d frameTo3d, float bias)
        {
            if (_ball)
            {

                // On a fade-out target the ball jumps to the target frame's position without
                // interpolating.
                if (frameTo3d.IsFadeOut)
                {
                    _ball.position = ConvertBallCoords(frameTo3d.BallCoords);
                }
                else
                {
                    Vector3 begin = new Vector3();
                    Vector3 end = new Vector3();
                    int i = 0;
                    // The target frame's extra ball points split the step into equal segments.
                    // With 3 points and bias 0.5, the second branch runs (1/3 ≤ 0.5 < 2/3), so i =
                    // 1.
                    if (frameFrom3d.BallAdditionalCoords.Count > 1 && frameTo3d.BallAdditionalCoords.Count > 0)
                    {
                        if (bias < 1.0 / frameTo3d.BallAdditionalCoords.Count)
                        {
                            begin = frameFrom3d.BallCoords;
                            end = frameTo3d.BallAdditionalCoords[0];
                            i = 0;
                        }
                        else if (bias < 2.0 / frameTo3d.BallAdditionalCoords.Count)
                        {
                            begin = frameTo3d.BallAdditionalCoords[0];
                            end = frameTo3d.BallAdditionalCoords[1];
                            i = 1;
                        }
                        else
                        {
                            begin = frameTo3d.BallAdditionalCoords[1];
                            end = frameTo3d.BallAdditionalCoords[2];
                            i = 2;
                        }
                    }

                    float begFragmentIndex = 0;
                    float curBias = 0;
                    if (frameTo3d.BallAdditionalCoords.Count != 0)
                    {
                        // Rescales bias to the chosen segment, e.g. i = 1 of 3 gives (0.5 - 0.333)
                        // / 0.333 = 0.5, halfway from point 0 to point 1.
                        begFragmentIndex = i / (float)frameTo3d.BallAdditionalCoords.Count;
                        curBias = (bias - begFragmentIndex) / (1.0f / frameTo3d.BallAdditionalCoords.Count);
                    }
                    _ball.position = Vector3.Lerp(ConvertBallCoords(begin), ConvertBallCoords(end), curBias);
                }
                // Rotate turns the ball further on every call, so the spin adds up across updates
                // instead of setting a fixed orientation.
                _ball.Rotate(Vector3.Lerp(frameFrom3d.BallSpin, frameTo3d.BallSpin, bias));
            }
        }

        private static Vector3 ConvertBallCoords(Vector3 ballCoords)
        {
            // Frame z is height and becomes Unity y, with BALL_HEIGHT added, e.g. (10, 5, 0)
            // becomes (10, 0.15, 5).
            return new Vector3(ballCoords.x, ballCoords.z + BALL_HEIGHT, ballCoords.y);
        }

        public Transform GetFootballerTransform(Footballer footballer)
        {
            // Returns the model transform, or null for a footballer that was never added.
            if (_players.ContainsKey(footballer))
            {
                return _players[footballer].Model;
            }
            return null;
        }

        public void Pause(bool pause)
        {
            foreach (var pair in _players)
            {
                FootballerPuppet3d man = (pair.Value as FootballerPuppet3d);
                // Only animators whose enabled state differs from the requested one are toggled.
                // Pausing disables them and unpausing enables them.
                if (man.Animator.enabled == pause)
                {
                    man.Animator.enabled = !pause;
                }
            }
        }

        #endregion Methods 

        #region Variables (23) 

        /// <summary>
        /// Neck yaw limits, in degrees, applied after normalizing in SetHeadToLookAtTheBall.
        /// </summary>
        private const int NECK_MAX_ROTATION_ANGLE = 40;
        private const int NECK_MIN_ROTATION_ANGLE = -40;

        /// <summary>
        /// Normalized clip progress below which a clip is started by trigger instead of by Play at
        /// an offset.
        /// </summary>
        private const float CROSSFADE_MODE_TRASHOLD = 0.06f;
        private const float DAMP_TIME = 0.05f;
        private const float BALL_HEIGHT = 0.15f;
        private const float STRAFE_ANGLE_THRESHOLD = 2f;
        /// <summary>
        /// Largest forward step in frames still treated as continuous playback.
        /// </summary>
        private const int FORWARD_REWIND_DETECT = 2;

        /// <summary>
        /// Animator parameter and state hashes are computed once per instance instead of on every
        /// call.
        /// </summary>
        private readonly int VELOCITY_HASH = Animator.StringToHash("Velocity");
        private readonly int HUMANOID_IDLE_HASH = Animator.StringToHash("HumanoidIdle");
        private readonly int STRAFE_ANGLE_HASH = Animator.StringToHash("StrafeAngle");
        private readonly int IDLE_WITH_BALL_HASH = Animator.StringToHash("With Ball Idle");

        private Material _form;
        private ColorStyle _shirtStyle;
        private Material _refereeFormInstance;
        private Transform _yellowCard;
        private Transform _redCard;

        private SelravexUIText _puppetInfoLabel;
        private FootballerPuppet3d _currentSelectedPuppet;


        private float _maxDistance;
        /// <summary>
        /// Frame index from the last Update call. MoveFootballer uses it to detect rewinds and
        /// skips.
        /// </summary>
        private int _prevFrameId;
        private float _currentTimeInFrames;
        private int _currentFrameIndex;
        private Frame3d _currentFrame3d;
        #endregion Variables 
    }
}
