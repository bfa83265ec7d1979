/*
 * Shows a complex's stored resource as a bubble whose fill height follows the complex's FillRatio,
 * with an animator flag for the full state. SetComplex binds the complex and sets icon, particles,
 * tutorial tag and collect sound by resource type, then fills. While enabled, the bubble listens
 * for resource count changes and refills only for its own complex. SetShowState plays the show or
 * collect animation and toggles clicks; OnHideAnimationEnd deactivates the object once the complex
 * no longer wants the bubble.
 */
using DG.Tweening;
using GameLogic;
using selrizo;
using Selravex.UI;
using UIManager;
using UnityEngine;
using UnityEngine.UI;

public class ResourceBubble : MonoBehaviour
{
    [SerializeField]
    private SelravexUIImage _icon;

    [SerializeField]
    private RectTransform _fillingBg;

    [SerializeField]
    private RectTransform _bg;

    [SerializeField]
    private GraphicRaycaster _raycaster;

    [SerializeField]
    private ParticleSystemRenderer _particlesRenderer;

    [SerializeField]
    private SoundPlayer _soundPlayer;

    [SerializeField]
    private SelravexUIText _countLabel;

    private Animator _animator;

    private GameLogic.Complex _complex;

    private int _currentResourceCount;

    private float _startFilledHeight;

    private float _maxFilledHeight;

    private float _totalFillingHeight;

    private bool _isFull;

    public ResourceType ResourceType { get; private set; }

    /// <summary>
    /// The empty fill height is the filling image's laid-out height and the full height is the
    /// background's, so the fill range is their difference.
    /// </summary>
    private void Awake()
    {
        _animator = GetComponent<Animator>();
        _startFilledHeight = _fillingBg.rect.height;
        _maxFilledHeight = _bg.rect.height;
        _totalFillingHeight = _maxFilledHeight - _startFilledHeight;
    }

    private void OnEnable()
    {
        EventManager.AddEventListener(InGameEvent.ComplexResourceCountChanged, OnResourceCountChange);
    }

    private void OnResourceCountChange(ExtentionBehaviour.CallEventArgs obj)
    {
        GameLogic.Complex complex = obj.Content as GameLogic.Complex;
        if (_complex == complex)
        {
            FillUpdate();
        }
    }

    public void SetComplex(GameLogic.Complex complex)
    {
        _complex = complex;
        ResourceType = complex.ResourceType;
        _icon.sprite = Utils.GetResourceIconBig(ResourceType);
        // Only Money, Xp and ProPoints set particles, tag and sound; for other types the bubble
        // keeps whatever it had, including values from an earlier SetComplex when the holder
        // reuses it.
        switch (ResourceType)
        {
        case ResourceType.Money:
            _particlesRenderer.material = Game.AssetsManager.GetResource<Material>(ResourceNames.MoneyParticles, string.Empty);
            _bg.tag = "TutorialMoneyBubble";
            _soundPlayer.SetSound(ResourceNames.CollectMoneySound);
            break;
        case ResourceType.Xp:
            _particlesRenderer.material = Game.AssetsManager.GetResource<Material>(ResourceNames.XpParticles, string.Empty);
            _bg.tag = "TutorialXpBubble";
            _soundPlayer.SetSound(ResourceNames.CollectXpProSound);
            break;
        case ResourceType.ProPoints:
            _particlesRenderer.material = Game.AssetsManager.GetResource<Material>(ResourceNames.ProParticles, string.Empty);
            _bg.tag = "TutorialPro11Bubble";
            _soundPlayer.SetSound(ResourceNames.CollectXpProSound);
            break;
        }
        FillUpdate();
    }

    public void SetShowState(bool show)
    {
        // While the camera animation runs the bubble is deactivated instead of animated.
        if (PointCamera.AnimationProcess)
        {
            base.gameObject.SetActive(false);
            return;
        }
        const string SHOW_BUBBLE_ANIMATION = "BubbleAnimationOn";
        const string COLLECT_BUBBLE_ANIMATION = "BubbleOnClick";
        // Shows only when asked and the bound complex wants the bubble; any other case runs the
        // collect path and disables clicks.
        if (show && _complex != null && _complex.ShowBubble)
        {
            base.gameObject.SetActive(true);
            _animator.PlaySafe(SHOW_BUBBLE_ANIMATION, 0, 0f);
            _raycaster.enabled = true;
            FillUpdate();
        }
        else
        {
            const string FULL_BUBBLE_ANIMATOR_FLAG = "IsReady";
            // The collect animation plays only while the animator and object are active; otherwise
            // just the raycaster is turned off.
            if (_animator.isActiveAndEnabled && base.gameObject.activeSelf)
            {
                _animator.SetBool(FULL_BUBBLE_ANIMATOR_FLAG, false);
                _animator.Play(COLLECT_BUBBLE_ANIMATION, 0, 0f);
            }
            _raycaster.enabled = false;
        }
    }

    /// <summary>
    /// Also run from OnDisable; leaves the object active while the complex still wants the bubble.
    /// </summary>
    public void OnHideAnimationEnd()
    {
        if (_complex != null)
        {
            if (!_complex.ShowBubble)
            {
                base.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Requests collection of this resource type and shows the complex's available amount as "+N".
    /// </summary>
    public void OnPointerClick()
    {
        Game.State.BuildingsManager.RequestCollectBuildingResource(ResourceType);
        _countLabel.text = "+" + _complex.AvailableResourceInt.ToStringNumber();
    }

    public void FillUpdate()
    {
        const string FULL_BUBBLE_ANIMATOR_FLAG = "IsReady";
        // _isFull makes the flag reset only on a full-to-not-full change.
        if (_complex.IsFull)
        {
            _animator.SetBoolSafe(FULL_BUBBLE_ANIMATOR_FLAG, true);
            _isFull = true;
        }
        else
        {
            if (_isFull)
            {   
                _animator.SetBoolSafe(FULL_BUBBLE_ANIMATOR_FLAG, false);
                _isFull = false;
            }
        }
        // With a filling height of 20 and a background of 100 the range is 80; a FillRatio of 0.5
        // gives 0.5 * 80 + 20 = 60.
        float fillHeight =  _complex.FillRatio * _totalFillingHeight + _startFilledHeight;
        _fillingBg.sizeDelta = new Vector2(_fillingBg.sizeDelta.x, fillHeight);
    }

    private void OnDisable()
    {
        EventManager.RemoveEventListener(InGameEvent.ComplexResourceCountChanged, OnResourceCountChange);
        _animator.StopPlayback();
        OnHideAnimationEnd();
    }
}
