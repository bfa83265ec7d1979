/*
 * Extends Unity's Button so that, when a UIButtonStyle sits on the same object, selection-state
 * changes are drawn by that style instead of the built-in transition. An optional ripple component
 * is switched on and off along with the button. Awake caches both components, and Start re-applies
 * the current state instantly once the first frame ends, but only when a style exists.
 * ButtonEnabled keeps its own flag beside interactable, so SetDisabledInteractable can report the
 * button as disabled while it still takes clicks and ripples.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class SelravexUIButton : Button
{
    UIButtonStyle _styleHolder;
    MaterialUI.RippleConfig _ripple;
    bool _buttonEnabled = true;

    protected override void Awake()
    {
        base.Awake();
        _styleHolder = GetComponent<UIButtonStyle>();
        _ripple = GetComponent<MaterialUI.RippleConfig>();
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
        DoStateTransition(currentSelectionState, true);
    }

    /// <summary>
    /// The cast maps by numeric value, so both enums must keep their states in the same order.
    /// </summary>
    public UISelectableStyle.StyleSelectionState State { get { return (UISelectableStyle.StyleSelectionState)currentSelectionState; } }

    public RectTransform RectTransform { get { return (RectTransform)transform; } }

    /// <summary>
    /// The button that takes the clicks: this one, or the one a builder makes in its place.
    /// </summary>
    public virtual Button Button { get { return this; } }

    public virtual void AddOnClickListener(UnityAction call)
    {
        onClick.AddListener(call);
    }

    public virtual Button.ButtonClickedEvent getOnClick()
    {
        return onClick;
    }

    public virtual bool ButtonEnabled
    {
        get { return _buttonEnabled; }
        set
        {
            _buttonEnabled = value;
            // Unity's Selectable starts no transition when interactable is set to the value it
            // already has, so in that case the style is redrawn here, and only when it has a
            // disabled style.
            if (interactable == value && _styleHolder != null && _styleHolder.DisabledStyle != null)
            {
                DoStateTransition(currentSelectionState, false);
            }
            interactable = value;
            if (_ripple != null)
            {
                _ripple.enabled = value;
            }
        }
    }

    public void SetDisabledInteractable()
    {
        ButtonEnabled = false;
        interactable = true;
        if (_ripple != null)
        {
            _ripple.enabled = true;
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
