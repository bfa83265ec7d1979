/*
 * Team screen with a tab menu and a TeamPanel. Each Open variant enables the HUD medkits, selects
 * a tab (args[0] if it is an int, otherwise 0) and fills the panel with players sorted by
 * position. ReOpen rebuilds the panel while keeping its scroll position. GetContractedPlayer is
 * subscribed on every open, KickerLvlChange only on ReOpen, and Close removes both. Start sets up
 * notification counters on the first two tab buttons.
 */
using UnityEngine;
using GameLogic;
using Builder;
using selrizo;
using System;
using static ExtentionBehaviour;

public class TeamWindow : UIManager.Window
{
	[Header("Panels")]
	[SerializeField] private TeamPanel _teamPanel;

	[Space]
	[SerializeField] private TabsMenu _menu;

	private void Start()
	{
		// The second tab's badge counts contracted players available to sign and updates on
		// ContractsCountChange.
		var contractMenuButton = _menu.Buttons[1];
		contractMenuButton.NotificationIcon.SetUpdateNotificationAction(Game.State.ShopManager.UpdateAvailableContractedPlayersCount);
		contractMenuButton.NotificationIcon.SetEvents(InGameEvent.ContractsCountChange);

		// The first tab's badge counts players available for training and updates on any of the
		// six listed server events.
		var teamMenuButton = _menu.Buttons[0];
		teamMenuButton.NotificationIcon.SetUpdateNotificationAction(Game.State.Team.UpdateAvailableTrainingPlayersCount);
		teamMenuButton.NotificationIcon.SetServerEvents(
			ServerEvent.SellKicker, ServerEvent.Training, ServerEvent.KickerLvlChange,
			ServerEvent.McTimeEnd, ServerEvent.McComplete, ServerEvent.UpdateKicker);
	}

	public override void Open()
	{
		base.Open();
		Game.WindowsManager.HUD.EnableMedkits(true);
		// Tabs are sized to the window's current width before a tab is selected.
		_menu.ResizeItems(RectTransform.rect.size.x);

		_menu.SelectMenu(0, true);
		_teamPanel.Init(Game.State.Team.SortedByPosition);
		Game.ServerEventSystem.Add(ServerEvent.GetContractedPlayer, OnContractedPlayerReceived);
	}

	public override void Open(object[] args)
	{
		base.Open();
		Game.WindowsManager.HUD.EnableMedkits(true);
		int activeTabIndex = 0;
		// args[0] is used only when it is an int; for example, Open(new object[] { 1 }) opens the
		// second tab.
		if (args.Length > 0 && args[0] is int)
		{
			activeTabIndex = (int)args[0];
		}
		
		_menu.ResizeItems(RectTransform.rect.size.x);

		_menu.SelectMenu(activeTabIndex, true);
		_teamPanel.Init(Game.State.Team.SortedByPosition);
		Game.ServerEventSystem.Add(ServerEvent.GetContractedPlayer, OnContractedPlayerReceived);
	}

	public override void ReOpen(object[] args)
	{
		base.ReOpen(args);
		Game.WindowsManager.HUD.EnableMedkits(true);
		_menu.ResizeItems(RectTransform.rect.size.x);

		_teamPanel.ReInit(Game.State.Team.SortedByPosition);
		Game.ServerEventSystem.Add(ServerEvent.GetContractedPlayer, OnContractedPlayerReceived);
		Game.ServerEventSystem.Add(ServerEvent.KickerLvlChange, UpdatePlayerTop11Selection);
	}

	public void OnFormationClick()
    {
		Game.WindowsManager.OpenWindow(PrefabNames.TeamBuilder, BuilderType.Team);
	}

	private void OnContractedPlayerReceived(object obj)
    {
		ContractedKicker ck = obj as ContractedKicker;

		// The new kicker is looked up by id in the team list. Its position in the sorted list
		// becomes the sibling index, so its cell appears in sort order.
		Player player = Game.State.Team.TeamList.Find(p => p.PlayerId == ck.Kicker.Id);
		int playerIndex = Game.State.Team.SortedByPosition.IndexOf(player);
		_teamPanel.AddPlayerWithIndex(player, playerIndex);

		Game.WindowsManager.OpenWindow(PrefabNames.FootballerAnimationWindow, player);
	}
	
	public override void Close(bool removeFromStack = true)
	{
		Game.WindowsManager.HUD.EnableMedkits(false);
		// Both handlers are removed even though Open adds only the first.
		Game.ServerEventSystem.Remove(ServerEvent.GetContractedPlayer, OnContractedPlayerReceived);
		Game.ServerEventSystem.Remove(ServerEvent.KickerLvlChange, UpdatePlayerTop11Selection);
		base.Close(removeFromStack);
	}

	private void UpdatePlayerTop11Selection(object obj = null)
    {
		_teamPanel.UpdatePlayerTop11Selection();
	}
}
