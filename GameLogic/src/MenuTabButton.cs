/*
 * A toggle-group tab that reports its serialized index through a UnityEvent when it becomes
 * selected; deselection fires nothing.
 */
using System;
using Selravex.UI;
using UnityEngine;
using UnityEngine.Events;

public class MenuTabButton : ToggleGroupItem
{
	[Serializable]
	public class MenuTabEvent : UnityEvent<int> { }
	
	public RectTransform bgRect;
	public SelravexUIText label;
	
	[SerializeField]
	private int _index;

	[SerializeField]
	private MenuTabEvent _onTabSelected;

	[SerializeField]
	private bool _manualNotificationUpdate;
	
	[NonSerialized]	
	public NotificationIcon NotificationIcon;

	protected override void Awake()
	{
		base.Awake();
		// Only in play mode is a notification icon instantiated under the label, offset (11, 9)
		// from its anchor, with its manual-update flag copied from the serialized field.
		if (Application.isPlaying)
		{
			NotificationIcon = Game.AssetsManager.AddObject<NotificationIcon>(PrefabNames.NotificationIcon, label.transform);
			(NotificationIcon.transform as RectTransform).anchoredPosition = new Vector2(11, 9);
			NotificationIcon.ManualUpdate = _manualNotificationUpdate;
		}
	}

	public override void OnToggleChange(bool selected)
	{
		base.OnToggleChange(selected);
		if (selected)
		{
			_onTabSelected.Invoke(_index);
		}
	}
}
