/*
 * A menu button that, in play mode, spawns a notification icon under its label. Callers can resize
 * and move its background rect and recolor the label from the inherited color block.
 */
using System;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public class MenuButton : SelravexUIButton
{
    public RectTransform bgRect;
    public SelravexUIText label;

    [NonSerialized]
    public NotificationIcon notificationIcon;
    
    [SerializeField]
    private bool _manualNotificationUpdate;
    
    protected override void Awake()
    {
        base.Awake();
        if (Application.isPlaying)
        {
            notificationIcon =
                Game.AssetsManager.AddObject<NotificationIcon>(PrefabNames.NotificationIcon, label.transform);
            // The icon is placed 11 units right and 9 up from the label's origin, because it is
            // parented to the label.
            notificationIcon.transform.localPosition = new Vector3(11, 9);
            // The serialized flag is handed to the icon so the inspector choice takes effect at
            // spawn.
            notificationIcon.ManualUpdate = _manualNotificationUpdate;
        }
    }
    
    public void SetBgSize(Vector2 size)
    {
        bgRect.sizeDelta = size;
    }
    
    public void SetBgPosition(Vector2 position)
    {
        bgRect.anchoredPosition = position;
    }

    public void OnSelected()
    {
        label.color = colors.pressedColor;
    }

    /// <summary>
    /// Deselecting applies the same pressed color as selecting. Only FocusOff returns the label to
    /// the normal color.
    /// </summary>
    public void OnDeselected()
    {
        OnSelected();
    }

    public void FocusOff()
    {
        label.color = colors.normalColor;
    }
}
