/*
 * Switches a pack's visual between a static image and an animated Spine skeleton, and drives an
 * idle sparkle flag on its animator. The idle state is kept in a field so OnEnable can apply it
 * again. The animator bool is only written while the animator's object is active in the hierarchy.
 * InitForOpenPack turns idle off and shows the Spine before a pack is opened.
 */
using Selravex.UI;
using Spine.Unity;
using UnityEngine;

public abstract class BasePackItem : MonoBehaviour
{
    [SerializeField] 
    protected Animator _animator = default;
    [SerializeField] 
    protected SkeletonGraphic _spine = default;
    [SerializeField]
    protected Rigidbody _spineRigidbody = default;
    [SerializeField]
    protected SelravexUIImage _spineImage = default;
    [SerializeField]
    protected UIColorStyle _bgStyle = default;

    private const string PACK_IDLE_SPARK = "IdleSpark";

    /// <summary>
    /// Starts true, so the first OnEnable turns the idle sparkle on.
    /// </summary>
    private bool _idleActive = true;

    public SkeletonGraphic Spine => _spine;

    public Rigidbody SpineRigidbody => _spineRigidbody;

    public string PackStyleName => _bgStyle.CurStyleName;

    public RectTransform GetRectTransform()
    {
        return (RectTransform)transform;
    }

    protected virtual void OnEnable()
    {
        IdleAnimationActive = _idleActive;
    }

    public bool AnimatedSpine
    {
        set
        {
            // The two setters are opposites, so exactly one of the image and the Spine is active.
            _spineImage.gameObject.SetActive(!value);
            _spine.gameObject.SetActive(value);
        }
    }
    public bool IdleAnimationActive
    {
        set
        {
            // With no animator, even the stored flag is left unchanged.
            if (_animator == null)
            {
                return;
            }

            _idleActive = value;
            // While the animator is inactive only the field changes, and OnEnable applies it
            // later.
            if (_animator.gameObject.activeInHierarchy)
            {
                _animator.SetBool(PACK_IDLE_SPARK, value);
            }
        }
    }

    public virtual void InitForOpenPack()
    {
        IdleAnimationActive = false;
        AnimatedSpine = true;
    }
}
