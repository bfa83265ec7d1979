/*
 * Runs the daily-quests tab. Progress toward the pack is rewarded over total daily quests. Once
 * all dailies are rewarded but the manager quest is not yet withdrawn, the tab raises a "!"
 * notification. While the list is empty, a countdown label is driven by a timer listener. When the
 * saved daily update time is behind the state's, the panel forgets shown flags and cached progress
 * for every daily quest and queues the whole list as new.
 */
using System.Collections.Generic;
using GameLogic;
using Selravex.UI;
using Quests;
using UnityEngine;

public class DailyQuestsPanel : QuestsPanel
{
	#region Inspector
	[SerializeField] private SelravexUIText _packLevelTxt;
	#endregion

	#region Fields
	protected string _currentTimeString;
	#endregion

	#region Methods
	protected override void OnDisable()
	{
		base.OnDisable();
		// Drops the timer listener added by UpdateNoTasksLabels, so the countdown stops while the
		// panel is disabled.
		Game.Timer.RemoveEventListener(0, TimeUpdate);
	}
	public override void Refresh()
	{
		this._packLevelTxt.Format(Game.ClubInfo.ManagerLevel);
	}

	public void GetPackClick()
	{
		Game.WindowsManager.OpenWindow(PrefabNames.Shop, ShopTabType.Packs);
	}

	public override void UpdateQuests()
	{
		base.UpdateQuests();

		// While a row animation runs, the base class defers the update, and the bar is left
		// untouched here.
		if (!AnimationIsActive)
		{
			UpdatePackProgress(true);
		}
	}

	public override void UpdatePackProgress(bool instantly = false)
	{
		UpdatePackProgress(Game.State.Quests.DailyQuestsRewardedCount, Game.State.Quests.DailyQuestsTotalCount, "daily_quests_progress", instantly);
	}

	protected override void UpdateNotificationIcon()
	{
		// if daily managerquest -> major notification
		if (Game.State.Quests.DailyQuestsRewardedCount == Game.State.Quests.DailyQuestsTotalCount
		    && !Game.State.Quests.DailyManagerQuestWithdraw)
		{
			// Shows a single count with the "!" text, in place of the completed and new counts.
			_notificationIcon.SetValue(1, 0, "!");
		}
		else
		{
			base.UpdateNotificationIcon();
		}
	}

	protected override bool CanCollectReward()
	{
		return !Game.State.Quests.DailyManagerQuestWithdraw;
	}

	protected override List<Quest> GetNewQuests(List<Quest> quests)
	{
		// look for outdated quests
		if (Game.Settings.DailyQuestsUpdateTime < Game.State.Quests.DailyQuestsUpdateTime)
		{
			// Runs only when the saved update time is below the state's. Shown flags for all daily
			// quest params are cleared, so those quests count as new again.
			foreach (var questParam in Game.Parameters.QuestsParams.Quests)
			{
				if (questParam.EnumQuestType == QuestPanelType.Daily)
				{
					Game.Settings.ShownQuests.Remove(questParam.Id);
				}
			}
			
			// Cached progress snapshots for daily quests are dropped, so fresh rows take the
			// current progress instead of old values.
			_prevQuestsData.Data.RemoveAll(dt => Game.Parameters.QuestsParams.GetParamById(dt.QuestId).EnumQuestType == QuestPanelType.Daily );
			Game.Settings.DailyQuestsUpdateTime = Game.State.Quests.DailyQuestsUpdateTime;
			// Every quest is queued and none is returned. UpdateQuests then removes any rows for
			// these quests, and Select re-adds them through ShowNewQuests.
			_newQuestsToAdd = new List<Quest>(quests);
			return new List<Quest>();
		}

		return base.GetNewQuests(quests);
	}

	protected override void UpdateNoTasksLabels()
	{
		base.UpdateNoTasksLabels();

		if (_noTasksLabel.IsActive())
		{
			// Listens only while the empty label is visible. TimeUpdate is called once right away,
			// so the label is filled before the first tick.
			Game.Timer.AddEventListener(0, TimeUpdate);
			TimeUpdate();
		}
		else
		{
			Game.Timer.RemoveEventListener(0, TimeUpdate);
		}
	}

	private void TimeUpdate(ExtentionBehaviour.CallEventArgs args = null)
	{
		var timerString = Utils.FormatTime(Game.State.Quests.DailyQuestsTimeLeft, null, "time", false, null, false, 2);

		// The label is reformatted only when the formatted string changes, not on every tick.
		if (string.CompareOrdinal(timerString, _currentTimeString) != 0)
		{
			_currentTimeString = timerString;
			_noTasksLabel.Format(_currentTimeString);
		}
	}
	#endregion
}
