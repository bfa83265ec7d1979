/*
 * Wraps a real Unity Button that it builds at play time through the overridable CreateButton, and
 * forwards pointer, selection, move and submit events to that button. Click listeners added before
 * Awake are kept in a buffer and attached once the button exists. Listeners added after Awake go
 * straight to the button. The base CreateButton throws, so each concrete builder must override it.
 * On destroy, the built button's game object is destroyed at once.
 */
using Selravex.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;

public class ButtonBuilder : SelravexUIButton
{
    protected UnityEngine.UI.Button _buttonInstance;

    /// <summary>
    /// Listeners added before Awake built the button. The list is created on the first such add, so
    /// it stays null if none arrive. Awake copies the list onto onClick and does not clear it.
    /// </summary>
    protected List<UnityAction> _actionsBuffer;
    
    public override UnityEngine.UI.Button Button
    {
        get
        {
            return _buttonInstance;
        }
    }
    
    protected override void Awake()
    {
        base.Awake();
        // In edit mode no button is built, so _buttonInstance stays null there.
        if (Application.isPlaying)
        {
            _buttonInstance = CreateButton();
            if (_actionsBuffer != null)
            {
                foreach (var action in _actionsBuffer)
                {
                    // The buffered listeners are added in the order they were buffered, after
                    // base.Awake has run.
                    _buttonInstance.onClick.AddListener(action);
                }
            }
        }
    }

    /// <summary>
    /// This and every other forwarding override dereference _buttonInstance, so they need Awake to
    /// have run in play mode first.
    /// </summary>
    public override void OnPointerClick(PointerEventData eventData)
    {
        _buttonInstance.OnPointerClick(eventData);
    }

    public override void OnSubmit(BaseEventData eventData)
    {
        _buttonInstance.OnSubmit(eventData);
    }
    /// <summary>
    /// Before Awake the call is buffered, and after Awake it is added directly. Either way it ends
    /// up on the same onClick event.
    /// </summary>
    public override void AddOnClickListener(UnityAction call)
    {
        if (_buttonInstance != null)
        {
            _buttonInstance.onClick.AddListener(call);
        }
        else
        {
            if (_actionsBuffer == null)
            {
                _actionsBuffer = new List<UnityAction>();
            }
            _actionsBuffer.Add(call);
        }
    }

    public override UnityEngine.UI.Button.ButtonClickedEvent getOnClick()
    {
        return _buttonInstance.onClick;
    }

    public override void OnDeselect(BaseEventData eventData)
    {
        _buttonInstance.OnDeselect(eventData);
    }

    public override void OnMove(AxisEventData eventData)
    {
        _buttonInstance.OnMove(eventData);
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        _buttonInstance.OnPointerDown(eventData);
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        _buttonInstance.OnPointerEnter(eventData);
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        _buttonInstance.OnPointerExit(eventData);
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        _buttonInstance.OnPointerUp(eventData);
    }

    public override void OnSelect(BaseEventData eventData)
    {
        _buttonInstance.OnSelect(eventData);
    }

    public override void Select()
    {
        _buttonInstance.Select();
    }

    /// <summary>
    /// Awake calls this once. The Button it returns becomes the target of all forwarding and
    /// listeners.
    /// </summary>
    public virtual UnityEngine.UI.Button CreateButton()
    {
        throw new System.NotImplementedException("You should override this class to create actual buttons");
    }

    protected override void OnDestroy()
    {
        // The null check covers edit mode and any case where Awake built nothing.
        if (_buttonInstance != null)
        {
            DestroyImmediate(_buttonInstance.gameObject);
        }
        base.OnDestroy();
    }
}
