/*
 * Drives the pack-opening screen, where the player drags along a cut zone to slice a pack open.
 * InitWindow creates the pack prefab inside _packContainer: a manager pack when there are no args,
 * or a shop pack or starter pack chosen from args. OpenWindow then resets the drag state and
 * colours the styles from the pack's style name. OnDragCutZone turns the pointer's x inside the
 * cut zone into a 0–1 percent that scrubs both the Animator opening state and the Spine Open
 * track. That slider only moves forward, and reaching _sliderFinishPercent releases both
 * animations, starts the Bending loop and throws the cut Spine piece with rigidbody forces.
 * OnEndDrag drops an unfinished cut back to idle, and Close destroys the pack objects.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Shop;
using GameLogic;

namespace Animations
{
    public class PackOpenAnimationWindow : AnimationWindow
    {
        /// <summary>
        /// Drags may start a cut only in states with this tag. OPENING_STATE is held at a
        /// normalized time while the animator speed is 0 during the drag.
        /// </summary>
        private const string IDLE_STATE_TAG = "PackIdle";
        private const string IDLE_NO_GLOW_STATE = "PackIdleNoGlow";
        private const string OPENING_STATE = "PackOpening";
        private const string CUT_COMPLETED = "CutCompleted";
        /// <summary>
        /// Spine animation names: Open on track 0 is scrubbed by the cut, and Bending loops on
        /// track 1 once the cut completes.
        /// </summary>
        private const string SPINE_OPEN = "Open";
        private const string SPINE_BENDING = "Bending";
        private const string MANAGER_PACK_NAME = "ManagerPack";

        [SerializeField]
        private Transform _packContainer;
        [SerializeField]
        private Transform _cursor;
        [SerializeField]
        private RectTransform _cutZone;

        [SerializeField]
        private ColorStyle _explosionParticlesStyle;
        [SerializeField]
        private ParticleSystem _explosionParticles;

        [SerializeField]
        private UIColorStyle _bgStyle;
        [SerializeField]
        private UIColorStyle _bigGlowStyle;
        [SerializeField]
        private UIColorStyle _smallGlowStyle;
        [SerializeField]
        private UIColorStyle _mouseGlowStyle;
        [SerializeField]
        private UIColorStyle _mouseSpark1Style;
        [SerializeField]
        private UIColorStyle _mouseSpark2Style;
        [SerializeField]
        private UIColorStyle _packGlow1Style;
        [SerializeField]
        private UIColorStyle _packGlow2Style;
        [SerializeField]
        private UIColorStyle _packGlow3Style;
        [SerializeField]
        private UIColorStyle _mouseGlow2Style;
        [SerializeField]
        private UIColorStyle _cursorGlowStyle;
        [SerializeField]
        private UIColorStyle _cursorSparkStyle;

        /// <summary>
        /// Share of the Spine Open animation that the drag covers. At 0.3 a full drag moves the
        /// track to 30% of its length; the remaining 70% plays on its own and also sets the delay
        /// before Bending starts.
        /// </summary>
        [SerializeField]
        private float _spineCuttingAnimPercent = 0.3f;
        /// <summary>
        /// Sibling index given to the created pack in its container, applied by both InitWindow
        /// overloads.
        /// </summary>
        [SerializeField]
        private int _packSiblingIndex = 5;
        /// <summary>
        /// Drag percent at which the cut counts as complete.
        /// </summary>
        [SerializeField]
        private float _sliderFinishPercent = 1f;

        /// <summary>
        /// These values are applied to the Spine rigidbody when the cut completes. They set its
        /// centre of mass, a constant acceleration, a force and a torque scaled by pointer speed,
        /// and the range that speed is clamped to.
        /// </summary>
        [Header("Spine")]
        [SerializeField]
        protected Vector3 _spineCenterOfMass = new Vector3(256.0f, 526.0f);
        [SerializeField]
        protected Vector3 _spineForceCoef = new Vector3(0.625f, 0f);
        [SerializeField]
        protected Vector3 _spineTorqueCoef = new Vector3(0f, 0f, -0.0075f);
        [SerializeField]
        protected Vector3 _gravityForSpine = new Vector3(0f, -120000);
        [SerializeField]
        protected Vector2 _minMaxSpeed = new Vector2(0f, 8000);

        /// <summary>
        /// Set by InitWindow; destroyed and cleared in Close.
        /// </summary>
        private BasePackItem _pack;

        /// <summary>
        /// Captured once in Awake so OpenWindow can return the cursor there on every opening.
        /// </summary>
        private Vector3 _cursorStartPos;
        /// <summary>
        /// Furthest x reached in cut zone local space. It only grows during a drag and is reset in
        /// OpenWindow.
        /// </summary>
        private float _sliderLocalPosX = 0f;

        /// <summary>
        /// Spine track 0 entry, created on the first qualifying drag event in an idle state. It is
        /// null before then and after Close.
        /// </summary>
        private Spine.TrackEntry _spineTrack;
        /// <summary>
        /// Pointer position in cut zone local space from the previous drag event; the inCutZone
        /// check below reads it before it is overwritten.
        /// </summary>
        private Vector2 _posInCutZone = Vector2.zero;
        /// <summary>
        /// Whether the previous drag event counted as cutting.
        /// </summary>
        private bool _dragInCutZone;

        protected override void Awake()
        {
            base.Awake();

            _cursorStartPos = _cursor.localPosition;
        }

        public override void Open()
        {
            base.Open();
            OpenWindow();
        }

        public override void Open(object[] args)
        {
            base.Open(args);
            OpenWindow();
        }

        /// <summary>
        /// The Spine object is destroyed on its own because a completed cut reparents it to this
        /// window, so destroying the pack would no longer take it along. _pack is expected to have
        /// been set by InitWindow.
        /// </summary>
        public override void Close(bool removeFromStack = true)
        {
            Destroy(_pack.Spine.gameObject);
            Destroy(_pack.gameObject);

            _pack = null;
            _spineTrack = null;

            base.Close(removeFromStack);
        }

        /// <summary>
        /// Input is ignored while a non-idle state plays at normal speed; it is accepted in idle
        /// states or while the animator is paused at speed 0 during scrubbing.
        /// </summary>
        public void OnDragCutZone(BaseEventData eventData)
        {
            AnimatorStateInfo stateInfo = _animator.GetCurrentAnimatorStateInfo(0);

            if (!stateInfo.IsTag(IDLE_STATE_TAG) && _animator.speed > 0)
            {
                return;
            }

            PointerEventData pointerEventData = eventData as PointerEventData;

            // A drag counts as cutting only if it was already cutting or its previous position lay
            // behind the slider, and the pointer is inside the cut zone rect. This stops a cut
            // from starting ahead of the slider: with the slider at 100 and a previous x of 150
            // the drag is rejected.
            bool inCutZone = (_dragInCutZone || _posInCutZone.x < _sliderLocalPosX)
                && RectTransformUtility.RectangleContainsScreenPoint(_cutZone, pointerEventData.position, Camera.main);

            // Stored after the check above so the next event compares against this position.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(_cutZone, pointerEventData.position, pointerEventData.pressEventCamera, out _posInCutZone);

            if (!_dragInCutZone && !inCutZone)
            {
                return;
            }

            float percent = 0;

            // Entering the cut from idle freezes the animator and the pack's idle animation. The
            // Spine Open track is created with TimeScale 0 so that only TrackTime below moves it.
            // On that first event percent stays 0; later re-entries from idle start the state at
            // the pointer's current percent.
            if (stateInfo.IsTag(IDLE_STATE_TAG))
            {
                _animator.speed = 0f;
                _pack.IdleAnimationActive = false;


                if (_spineTrack == null)
                {
                    _spineTrack = _pack.Spine.AnimationState.SetAnimation(0, SPINE_OPEN, false);
                    _spineTrack.TimeScale = 0;
                }
                else
                {
                    percent = Mathf.InverseLerp(0, _cutZone.sizeDelta.x, _posInCutZone.x);
                }
                _animator.Play(OPENING_STATE, 0, percent);

            }

            _dragInCutZone = inCutZone;

            // Forward progress only. For example, with a cut zone 400 wide and x = 100, percent is
            // 0.25. The cursor is placed a quarter of the way across, the animator is held at 0.25
            // and the Spine track at AnimationEnd × 0.25 × 0.3.
            if (_posInCutZone.x > _sliderLocalPosX)
            {
                _sliderLocalPosX = _posInCutZone.x;

                percent = Mathf.InverseLerp(0, _cutZone.sizeDelta.x, _posInCutZone.x);

                var newPos = _cursor.localPosition;
                newPos.x = Mathf.Lerp(_cutZone.localPosition.x, _cutZone.localPosition.x + _cutZone.sizeDelta.x, percent);
                _cursor.localPosition = newPos;

                _animator.Play(OPENING_STATE, 0, percent);
                _spineTrack.TrackTime = _spineTrack.AnimationEnd * percent * _spineCuttingAnimPercent;                

                // Completion resumes both animations. The Bending delay equals the unplayed (1 −
                // 0.3) part of Open, so Bending begins when Open ends. The Spine piece is
                // reparented to the window and made non-kinematic so physics can move it
                // independently of the pack.
                if (percent >= _sliderFinishPercent)
                {
                    _animator.speed = 1;
                    _spineTrack.TimeScale = 1;
                    var trackEntry = _pack.Spine.AnimationState.SetAnimation(1, SPINE_BENDING, true);
                    trackEntry.Delay = _spineTrack.AnimationEnd * (1 - _spineCuttingAnimPercent);
                    _animator.SetTrigger(CUT_COMPLETED);

                    _pack.Spine.transform.SetParent(transform);

                    _pack.SpineRigidbody.centerOfMass = _spineCenterOfMass;
                    _pack.SpineRigidbody.isKinematic = false;
      

                    // Pointer speed is the horizontal delta divided by unscaled frame time,
                    // clamped to _minMaxSpeed, so with the default 0..8000 a leftward swipe gives
                    // 0.
                    float speed = Mathf.Clamp(pointerEventData.delta.x / Time.unscaledDeltaTime, _minMaxSpeed.x, _minMaxSpeed.y);

                    
                    // ForceMode.Acceleration ignores mass; the two impulses scale with the clamped
                    // pointer speed.
                    _pack.SpineRigidbody.AddRelativeForce(_gravityForSpine, ForceMode.Acceleration);
                    _pack.SpineRigidbody.AddRelativeForce(_spineForceCoef * speed, ForceMode.Impulse);
                    _pack.SpineRigidbody.AddRelativeTorque(_spineTorqueCoef * speed, ForceMode.Impulse);
                }

            }
        }

        /// <summary>
        /// A release mid-cut resumes the animator in IDLE_NO_GLOW_STATE. _sliderLocalPosX and
        /// _spineTrack are not reset here, only in OpenWindow and Close.
        /// </summary>
        public void OnEndDrag(BaseEventData eventData)
        {
            _dragInCutZone = false;
            if (_animator.GetCurrentAnimatorStateInfo(0).IsName(OPENING_STATE))
            {
                _animator.speed = 1;
                _animator.Play(IDLE_NO_GLOW_STATE, 0);
            }
        }

        /// <summary>
        /// Variant without args: always creates the manager pack.
        /// </summary>
        protected override void InitWindow()
        {
            ManagerPackItem pack = Game.AssetsManager.AddObject<ManagerPackItem>(ResourceNames.ShopPackDir, MANAGER_PACK_NAME, _packContainer);
            pack.transform.SetSiblingIndex(_packSiblingIndex);
            pack.InitForOpenPack();
            _pack = pack;            
        }

        /// <summary>
        /// args[0] is either a ShopPack message, whose prefab is looked up by id in the pack
        /// parameters, or else it is treated as an InAppPackParam whose id selects the starter pack
        /// prefab.
        /// </summary>
        protected override void InitWindow(object[] args)
        {
            selrizo.ShopPack shopPack = args[0] as selrizo.ShopPack;
            InAppPackParam inapPack = args[0] as InAppPackParam;

            if (shopPack != null)
            {
                GameLogic.ShopPack gameShopPack = Game.Parameters.PacksParameters.GetShopPack(shopPack.Id);
                ShopPackItem pack = Game.AssetsManager.AddObject<ShopPackItem>(ResourceNames.ShopPackDir, gameShopPack.PrefabName, _packContainer);
                pack.InitForOpenPack();
                _pack = pack;
            }
            else
            {
                StarterPackItemParam starterParams = Game.Parameters.PromoParams.GetStarterPackItemParam(inapPack.Id);
                StarterPackItem pack = Game.AssetsManager.AddObject<StarterPackItem>(ResourceNames.ShopPackDir, starterParams.PrefabName, _packContainer);
                pack.InitForOpenPack(starterParams);
                _pack = pack;
            }
            _pack.transform.SetSiblingIndex(_packSiblingIndex);
        }

        /// <summary>
        /// Resets the drag state so each opening starts a fresh cut. Every style index comes from
        /// parsing the pack's PackStyleName case-insensitively in a separate enum, so every enum
        /// needs a member of that name or Enum.Parse throws. The explosion particle colour reuses
        /// the Spark1 index.
        /// </summary>
        private void OpenWindow()
        {
            _sliderLocalPosX = 0;
            _dragInCutZone = false;
            _posInCutZone = Vector2.zero;

            _cursor.localPosition = _cursorStartPos;

            int packColour1 = (int)Enum.Parse(typeof(BoosterpackOpeningGlow1), _pack.PackStyleName, true);
            int packColour2 = (int)Enum.Parse(typeof(BoosterpackOpeningOnMouseGlow), _pack.PackStyleName, true);
            int packColour3 = (int)Enum.Parse(typeof(BoosterpackOpeningGlow3), _pack.PackStyleName, true);


            _bgStyle.UpdateStyle((int)Enum.Parse(typeof(BoosterpackOpeningBG), _pack.PackStyleName, true));
       

            _smallGlowStyle.UpdateStyle(packColour3);
            _bigGlowStyle.UpdateStyle(packColour1);
            _mouseGlowStyle.UpdateStyle(packColour2);

            _mouseSpark1Style.UpdateStyle((int)Enum.Parse(typeof(BoosterpackOpeningSpark1), _pack.PackStyleName, true));
            _mouseSpark2Style.UpdateStyle((int)Enum.Parse(typeof(BoosterpackOpeningSpark2), _pack.PackStyleName, true));

            _packGlow1Style.UpdateStyle(packColour1);
            _packGlow2Style.UpdateStyle((int)Enum.Parse(typeof(BoosterpackOpeningGlow2), _pack.PackStyleName, true));
            _packGlow3Style.UpdateStyle((int)Enum.Parse(typeof(BoosterpackOpeningGlow3), _pack.PackStyleName, true));


            _mouseGlow2Style.UpdateStyle(packColour2);
            _cursorGlowStyle.UpdateStyle(packColour2);

            _cursorSparkStyle.UpdateStyle((int)Enum.Parse(typeof(BoosterpackOpeningSpark1), _pack.PackStyleName, true));

            var main = _explosionParticles.main;
            main.startColor = _explosionParticlesStyle.GetColorByIndex((int)Enum.Parse(typeof(BoosterpackOpeningSpark1), _pack.PackStyleName, true));

            Game.WindowsManager.HUD.UpdateBlocked = true;
        }

        /// <summary>
        /// Turns back on the pack's own idle animation, which OnDragCutZone turns off when a cut
        /// begins.
        /// </summary>
        private void OnStartIdleAnimation()
        {
            _pack.IdleAnimationActive = true;
        }

        private void OnLastAnimationComplete()
        {
            Close(true);
        }
    }
}
