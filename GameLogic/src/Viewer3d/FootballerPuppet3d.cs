/*
 * A 3D footballer puppet built on an Animator and named bone transforms. Setting Player refreshes
 * the renderer's appearance and shirt. SetupAnimator applies blend parameters and jumps straight
 * to an animation state at a normalized time, and GetBonePosition reports bones in a swapped axis
 * order. Awake takes the Animator from Model, so it must run before any animator call. A click on
 * the puppet raises OnPuppetClick.
 */
using GameLogic;
using System.Collections.Generic;
using UnityEngine;
using selrizo;

namespace Viewer3d
{
    public class FootballerPuppet3d : Viewer.FootballerPuppet
    {
        [SerializeField] private List<Sprite> _decorSprites = null;
        [SerializeField] private List<Sprite> _vipDecorSprites = null;

        [SerializeField] public PlayerRenderer _renderer = null;

        public delegate void PuppetClickHandler(FootballerPuppet3d puppet);
        public event PuppetClickHandler OnPuppetClick;

        public int AnimationHash = 0;
        public float AnimationID = -1F;
        public string AnimationName = null;
        public string LastAnimationName = null;

        public Transform BallBone = null;
        public Transform RootBone = null;
        public Transform BodyBone = null;
        public Transform LeftFootBone = null;
        public Transform RightFootBone = null;
        public Transform LeftHandBone = null;
        public Transform RightHandBone = null;
        public Transform NeckBone = null;
        public Transform RightIndex2 = null;

        private Animator _animator;
        public Animator Animator { get { return _animator; } }

        public override Player Player
        {
            get
            {
                return base.Player;
            }
            set
            {
                base.Player = value;
                // A null player skips the renderer update.
                if (value == null) return;

                _renderer.UpdateAppearenceInMatch(value.Kicker);
                _renderer.UpdateTshirt(GetTShirt(), _shirtStyle);
            }
        }

        public int Id
        {
            get
            {
                // Returns 0 when no player is set.
                return base._player == null ? 0 : base._player.FootballerId;
            }
        }

        private void Awake()
        {
            _animator = Model.GetComponent<Animator>();
            AnimationID = -1F;
        }

        private void LateUpdate()
        {
            // Runs in LateUpdate, after animation has moved the bones. The info object follows the
            // body bone across the field while keeping its own height.
            _footballerInfo.position = new Vector3(BodyBone.position.x, _footballerInfo.position.y, BodyBone.position.z);
            _footballerInfo.rotation = Quaternion.Euler(36F, -transform.localRotation.y, 0F);
        }

        public void ApplyParameters(List<PostProcessor3d.BlendParam> blendParams)
        {
            if (blendParams != null)
            {
                foreach (var pair in blendParams)
                {
                    _animator.SetFloat(pair.Hash, pair.Value);
                }
            }
        }

        public void SetupAnimator(int _hashName, float timeNorm, List<PostProcessor3d.BlendParam> blendParams = null)
        {
            ApplyParameters(blendParams);

            // The zero-time updates apply the parameters before Play and evaluate the new state
            // right after it. This makes the bone transforms match the requested pose in the same
            // frame, without any time passing.
            _animator.Update(0);
            _animator.Play(_hashName, 0, timeNorm);
            _animator.Update(0);
        }

        public float GetBodyAngle(bool mirroring = false)
        {
            // Returns the negated Y Euler angle of the body bone's local rotation, so 30 degrees
            // gives -30.
            return -BodyBone.localRotation.eulerAngles.y;
        }

        public Vector3 GetBonePosition(AvatarTarget avatarTarget)
        {
            Vector3 pos;
            // Unlisted targets fall back to the body bone.
            switch (avatarTarget)
            {
                case AvatarTarget.Root:
                    pos = RootBone.position;
                    break;
                case AvatarTarget.Body:
                    pos = BodyBone.position;
                    break;
                case AvatarTarget.LeftFoot:
                    pos = LeftFootBone.position;
                    break;
                case AvatarTarget.RightFoot:
                    pos = RightFootBone.position;
                    break;
                case AvatarTarget.LeftHand:
                    pos = LeftHandBone.position;
                    break;
                case AvatarTarget.RightHand:
                    pos = RightHandBone.position;
                    break;
                default:
                    pos = BodyBone.position;
                    break;
            }
            // World (x, y, z) is returned as (z, -x, y), so (1, 2, 3) becomes (3, -1, 2).
            return new Vector3(pos.z, -pos.x, pos.y);
        }

        protected override PerkInMatch CreatePerk()
        {
            PerkInMatch pim = base.CreatePerk();
            // Moves the new perk object onto this puppet's layer.
            pim.gameObject.SetLayer(gameObject.layer, true);
            return pim;
        }

        /// <summary>
        /// Called by Unity when the puppet's collider is clicked. Does nothing when there are no
        /// subscribers.
        /// </summary>
        private void OnMouseDown()
        {
            if (OnPuppetClick != null)
            {
                OnPuppetClick(this);
            }
        }
    }
}
