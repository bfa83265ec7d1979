/*
 * Window that hosts the daily and achievements panels behind a tabs menu. Opening it selects a
 * tab, optionally resets the scrolls and inits both panels. It then subscribes to quest,
 * manager-level and server reward and pack events, which Close removes, and runs a first quest
 * update. Tab events keep _currentPanel on the visible panel: starting a selection clears the
 * other panel's new marks, and finishing the tab move calls Select.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GameLogic;
using selrizo;
using UnityEngine;

public class QuestsWindow : UIManager.Window
{
	#region Inspector
	[Header("Tasks panels")]
	[SerializeField] private DailyQuestsPanel _dailyTasksPanel;
	[SerializeField] private AchievementsQuestsPanel _achievementsPanel;

	[Space]
	[SerializeField] private TabsMenu _menu;
	#endregion

	#region Fields
	private QuestsPanel _currentPanel;
	private List<QuestsPanel> _panels;
	#endregion

	#region Methods
	private void Awake()
	{
		// Subscribed once here, for the window's lifetime, unlike the listeners that are added on
		// each open.
		_menu.OnContentSelected += OnContentSelected;
		_menu.OnTabMoveComplete += OnContentMoveComplete;

		_currentPanel = _dailyTasksPanel;
		_panels = new List<QuestsPanel> { _dailyTasksPanel, _achievementsPanel };
	}

	public override void Open()
	{
		base.Open();
		OpenQuestsWindow(0);
	}

	public override void Open(object[] args)
	{
		base.Open(args);
		// args[0] must be the tab index as an int, matching what GetOpenParams returns.
		OpenQuestsWindow((int)args[0]);
	}

	public override void ReOpen(object[] args)
	{
		base.ReOpen(args);
		// The same as Open, but scroll positions are kept.
		OpenQuestsWindow((int)args[0], false);
	}

	public override void Close(bool removeFromStack = true)
	{
		EventManager.RemoveEventListener(InGameEvent.QuestsUpdate, OnQuestsUpdate);
		EventManager.RemoveEventListener(InGameEvent.ManagerLevelChange, OnManagerLevelChange);
		Game.ServerEventSystem.Remove(ServerEvent.QuestReward, OnCollectQuestReward);
		Game.ServerEventSystem.Remove(ServerEvent.GetFreeShopPack, OnGetShopPack);
		base.Close(removeFromStack);
	}

	public override object[] GetOpenParams()
	{
		return new object[] { _menu.CurrentIndex };
	}

	private void OpenQuestsWindow(int menuIndex, bool resetScroll = true)
	{
		_menu.ResizeItems(RectTransform.rect.size.x);
		_menu.SelectMenu(menuIndex, true);

		if (resetScroll)
		{
			for (var i = 0; i < _panels.Count; i++)
			{
				_panels[i].ResetScroll();
			}
		}

		for (var i = 0; i < _panels.Count; i++)
		{
			_panels[i].Init();
		}

		EventManager.AddEventListener(InGameEvent.QuestsUpdate, OnQuestsUpdate);
		EventManager.AddEventListener(InGameEvent.ManagerLevelChange, OnManagerLevelChange);
		Game.ServerEventSystem.Add(ServerEvent.QuestReward, OnCollectQuestReward);
		Game.ServerEventSystem.Add(ServerEvent.GetFreeShopPack, OnGetShopPack);

		// Called with no event args, so Select of the current panel is delayed one frame.
		OnQuestsUpdate();
		// The achievements bar is set without animation on open.
		_achievementsPanel.UpdatePackProgress(true);
	}

	private void OnQuestsUpdate(ExtentionBehaviour.CallEventArgs obj = null)
	{
		for (var i = 0; i < _panels.Count; i++)
		{
			_panels[i].UpdateQuests();
		}

		// Event-driven updates select right away, while the direct call made on open waits one
		// frame through the coroutine.
		if (obj != null)
		{
			_currentPanel.Select();
		}
		else
		{
			StartCoroutine(SelectCurrentPanelNextFrame());
		}
	}

	private IEnumerator SelectCurrentPanelNextFrame()
	{
		yield return null;
		_currentPanel.Select();
	}

	private void OnCollectQuestReward(object arg)
	{
		for (var i = 0; i < _panels.Count; i++)
		{
			// A null arg updates both bars instantly; any other value animates them.
			_panels[i].UpdatePackProgress(arg == null);
		}
	}

	private void OnGetShopPack(object obj)
	{
		Utils.ShowShopPackRewardsQueue(obj as selrizo.ShopPack);
		// Re-running Init refreshes the pack name, styles and hint from the current achievement
		// pack info after a pack is granted.
		_achievementsPanel.Init();
		_achievementsPanel.UpdatePackProgress(true);
	}

	private void OnManagerLevelChange(object obj)
	{
		_dailyTasksPanel.Refresh();
	}

	private void OnContentSelected(GameObject panel)
	{
		// Assumes the selected content carries a QuestsPanel component.
		_currentPanel = panel.GetComponent<QuestsPanel>();
		if (_currentPanel == _dailyTasksPanel)
		{
			_achievementsPanel.Unselect();
		}
		else
		{
			_dailyTasksPanel.Unselect();
		}
	}

	private void OnContentMoveComplete(GameObject panel)
	{
		_currentPanel = panel.GetComponent<QuestsPanel>();
		_currentPanel.Select();
	}
	#endregion
}
