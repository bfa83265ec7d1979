/*
 * Extends Unity's Toggle so that a UIToggleStyle on the same object draws selection-state changes,
 * and keeps an optional ripple in step with the toggle. Awake caches the style and the ripple and
 * subscribes OnToggleChange to value changes. Start re-applies the current state once, at the end
 * of the first frame. Inside a toggle group the selected toggle becomes non-interactable and its
 * ripple is turned off. It can't be clicked again until another member takes the selection and its
 * value turns false.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Compatible with toggle group.
/// </summary>
[AddComponentMenu("UI/Selravex/SelravexUIToggle")]
public class SelravexUIToggle : Toggle
{
    protected UIToggleStyle _styleHolder;
    protected MaterialUI.RippleConfig _ripple;
    protected bool _toggleEnabled = true;

    public bool ControlRipple = true;
    public bool OnEnterReaction = true;

    /// <summary>
    /// When OnEnterReaction is false the base handler is skipped, so hovering never moves the
    /// toggle into the highlighted state.
    /// </summary>
    public override void OnPointerEnter(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (OnEnterReaction)
        {
            base.OnPointerEnter(eventData);
        }
    }

    public override void OnPointerExit(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (OnEnterReaction)
        {
            base.OnPointerExit(eventData);
        }
    }

    protected override void Awake()
    {
        base.Awake();

        _styleHolder = GetComponent<UIToggleStyle>();
        _ripple = GetComponent<MaterialUI.RippleConfig>();

        onValueChanged.AddListener(OnToggleChange);
    }

    protected override void Start()
    {
        base.Start();

        if(_styleHolder != null)
        {
            StartCoroutine(AfterStart());
        }
    }

    IEnumerator AfterStart()
    {
        yield return new WaitForEndOfFrame();
        UpdateState();
    }

    public void UpdateState(bool instant = true)
    {
        DoStateTransition(currentSelectionState, instant);
    }

    /// <summary>
    /// In a group, the change to interactable is what moves the style to its new state. Outside a
    /// group nothing else triggers a transition, so the style is redrawn here with animation.
    /// </summary>
    public virtual void OnToggleChange(bool selected)
    {
        if(group != null)
        {
            interactable = !selected;
        }
        else
        {
            DoStateTransition(currentSelectionState, false);
        }
        if (ControlRipple && _ripple != null)
        {
            _ripple.enabled = !selected;
        }
    }

    public UISelectableStyle.StyleSelectionState State { get { return (UISelectableStyle.StyleSelectionState)currentSelectionState; } }

    public RectTransform RectTransform { get { return (RectTransform)transform; } }

    public virtual bool ToggleEnabled
    {
        get { return _toggleEnabled; }
        set
        {
            _toggleEnabled = value;
            interactable = value;
            if (ControlRipple && _ripple != null)
            {
                _ripple.enabled = value;
            }
            if(!interactable) DoStateTransition(SelectionState.Disabled, true);
        }
    }

    protected override void DoStateTransition(SelectionState state, bool instant)
    {
        if (_styleHolder)
        {
            _styleHolder.UpdateColor((UISelectableStyle.StyleSelectionState)state, instant);
        }
        else
        {
            base.DoStateTransition(state, instant);
        }
    }
}
