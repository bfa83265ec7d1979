using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A button of the bottom bar: a toggle of the bar's group with a notification badge. A click
/// raises OnClick; subclasses open their screen first.
/// </summary>
public class MainBottomMenuButton : MonoBehaviour, IPointerClickHandler
{
    #region Serialize fields
    [SerializeField]
    private NotificationIcon _notificationIcon;
    [SerializeField]
    private Toggle _toggle;
    #endregion

    #region Events
    public event Action OnClick;
    #endregion

    #region Properties
    public NotificationIcon NotificationIcon
    {
        get { return _notificationIcon; }
    }

    public Toggle Toggle
    {
        get { return _toggle; }
    }
    #endregion

    #region Public methods
    public virtual void OnPointerClick(PointerEventData eventData)
    {
        RaiseOnClick();
    }

    /// <summary>
    /// Locks or unlocks the button: a locked one takes no clicks and its toggle cannot change.
    /// </summary>
    public void SetEnabledAndInteractable(bool value)
    {
        enabled = value;
        _toggle.interactable = value;
    }
    #endregion

    #region Protected methods
    protected void RaiseOnClick()
    {
        if (OnClick != null)
        {
            OnClick();
        }
    }
    #endregion
}
