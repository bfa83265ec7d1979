/*
 * Base panel for one quest type. It keeps a pooled list of TaskRow objects in step with the active
 * quests of _questType and records seen quests in Game.Settings.ShownQuests. It also drives an
 * animated pack progress bar. UpdateQuests rebuilds the rows unless a row animation is active; in
 * that case it sets a flag, and QuestAnimationCompleted later replays the update and Select.
 * Unseen quests wait in _newQuestsToAdd until Select adds them through ShowNewQuests. A static
 * QuestsData cache, shared by all panel instances, keeps each quest's first recorded progress.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Selravex.UI;
using Quests;
using UnityEngine;
using UnityEngine.UI;

public class QuestsPanel : MonoBehaviour
{
	#region Inspector
	[SerializeField] protected Animator _packAnimator;
	[SerializeField] protected Slider _packProgress;
	[SerializeField] protected SelravexUIText _packProgressTxt;
	[SerializeField] protected SelravexUIButton _packButton;

	[Space]
	[SerializeField] protected ScrollRect _scrollRect;
	[SerializeField] protected RectTransform _content;
	[SerializeField] protected SelravexUIText _noTasksLabel;
	[SerializeField] private MenuTabButton _menuButton;
	[SerializeField] private WindowHint _hint;
	[SerializeField] private QuestPanelType _questType;
	[Space(5)]
	[SerializeField] private float _tweenDuration = 1.5f;
	[SerializeField] private Ease _tweenEaseType = Ease.Linear;
	#endregion

	#region Properties
	/// <summary>
	/// Builds a fresh filtered list on every access.
	/// </summary>
	protected List<Quest> Quests => Game.State.Quests.ActiveQuests.FindAll(q => q.Info.EnumQuestType == _questType);

	protected int NewQuestsCount => Quests.FindAll(q => !Game.Settings.ShownQuests.Contains(q.Id)).Count;
	protected int CompletedQuestsCount => Quests.FindAll(q => q.Completed).Count;
	#endregion

	#region Fields
	protected List<TaskRow> _taskRows = new List<TaskRow>();
	protected List<Quest> _newQuestsToAdd = new List<Quest>();
	private float _tweenCurrentValue;
	private Tween _tweenProgress;
	/// <summary>
	/// Set false in Init and QuestAnimationCompleted. While it is true, UpdateQuests only sets
	/// _updateQuestsNeed, and Select does nothing.
	/// </summary>
	[System.NonSerialized] public bool AnimationIsActive;
	/// <summary>
	/// Static, so the cached snapshots outlive a single panel and are shared by the daily and
	/// achievements panels.
	/// </summary>
	protected static readonly QuestsData _prevQuestsData = new QuestsData();
	protected NotificationIcon _notificationIcon;
	private bool _updateQuestsNeed;
	#endregion

	#region Methods
	protected virtual void Awake()
	{
		_notificationIcon = _menuButton.NotificationIcon;
		_notificationIcon.Parent = gameObject;
		UpdateNotificationIcon();
	}

	/// <summary>
	/// Every row goes back to the pool. The next UpdateQuests finds no rows and rebuilds them from
	/// scratch.
	/// </summary>
	protected virtual void OnDisable()
	{
		foreach (var task in _taskRows)
		{
			Game.GOPool.Push(task);
		}

		_taskRows.Clear();
	}

	public virtual void Init()
	{
		AnimationIsActive = false;
		_updateQuestsNeed = false;
		Refresh();
	}

	public virtual void Refresh()
	{
	}

	public void ResetScroll()
	{
		_scrollRect.verticalNormalizedPosition = 1f;
	}

	public void RemoveQuest(Quest quest)
	{
		var taskRow = _taskRows.Find(t => t.Quest == quest);
		if (taskRow != null)
		{
			RemoveTaskRow(taskRow);
		}
	}

	public virtual void RemoveTaskRow(TaskRow row)
	{
		_taskRows.Remove(row);
		Game.GOPool.Push(row);
		UpdateNoTasksLabels();
		UpdateNotificationIcon();
	}

	public void OnClaimReward(TaskRow row)
	{
		// The row is removed before the animation flag is cleared, so any deferred UpdateQuests
		// runs without that row.
		RemoveTaskRow(row);
		QuestAnimationCompleted();
	}

	/// <summary>
	/// Unlike RemoveTaskRow, this does not refresh the labels or the icon; UpdateQuests does that
	/// afterwards.
	/// </summary>
	public void RemoveTaskRows(ICollection<TaskRow> rows)
	{
		foreach (var row in rows)
		{
			_taskRows.Remove(row);
			Game.GOPool.Push(row);
		}
	}

	public virtual void UpdateQuests()
	{
		if (AnimationIsActive)
		{
			_updateQuestsNeed = true;
		}
		else
		{
			var quests = Quests;
			var newQuests = GetNewQuests(quests);
			// A row is removed if its quest is no longer active, or if its quest is queued as new;
			// queued quests get fresh rows later through ShowNewQuests.
			var rowsToRemove = _taskRows.FindAll(tr => !quests.Contains(tr.Quest)
				|| _newQuestsToAdd.Contains(tr.Quest));

			// Only quests that were already shown and have no row are added here.
			AddQuests(newQuests);
			RemoveTaskRows(rowsToRemove);
			UpdateNoTasksLabels();
			UpdateNotificationIcon();
			SortRows();
		}
	}

	public void Select()
	{
		if (!AnimationIsActive)
		{
			var anyAdded = false;
			foreach (var row in _taskRows)
			{
				row.UpdateQuestState();
				// Add returns true only for an id not yet recorded, so settings are saved only
				// when something changed.
				if (Game.Settings.ShownQuests.Add(row.Quest.Id))
				{
					anyAdded = true;
				}
			}

			if (anyAdded)
			{
				Game.Settings.SaveShownQuests();
			}

			UpdateNotificationIcon();

			// Queued new quests appear only when the panel is selected.
			if (_newQuestsToAdd.Count > 0)
			{
				ShowNewQuests();
			}
		}
	}

	public void Unselect()
	{
		foreach (var row in _taskRows)
		{
			row.IsNew = false;
		}
	}

	public virtual void UpdatePackProgress(bool instantly = false)
	{
	}

	public void OnPackProgressTween(float value)
	{
		_packProgress.value = value;
	}

	public void QuestAnimationCompleted()
	{
		AnimationIsActive = false;
		if (_updateQuestsNeed)
		{
			_updateQuestsNeed = false;
			UpdateQuests();
			Select();
		}
	}

	protected void UpdatePackProgress(int currentValue, int maxValue, string progressAlias, bool instantly)
	{
		// A running tween is killed, and the bar's current value becomes the next starting point,
		// so a new tween continues from where the bar is.
		if (_tweenProgress != null && _tweenProgress.IsPlaying())
		{
			_tweenProgress.Kill();
			_tweenCurrentValue = _packProgress.value;
		}

		_packProgress.maxValue = maxValue;
		// For example, 3 of 5 uses progressAlias, while 5 of 5 or more shows "completed".
		_packProgressTxt.Alias = currentValue < maxValue ? progressAlias : "completed";
		_packButton.ButtonEnabled = currentValue >= maxValue && CanCollectReward();

		if (instantly)
		{
			// The bar is clamped while the text is not. For example, 7 of 5 fills the bar to 5 but
			// prints 7 and 5.
			_tweenCurrentValue = Mathf.Min(currentValue, maxValue);
			_packProgressTxt.Format(currentValue, maxValue);
			OnPackProgressTween(_tweenCurrentValue);

			if (currentValue < maxValue)
			{
				_packAnimator.Play("Idle");
			}
			else
			{
				// currentValue is already at least maxValue in this branch, so only
				// CanCollectReward chooses between the two states.
				_packAnimator.Play(CanCollectReward() && currentValue >= maxValue ? "ReadyBoosterpack" : "NotAvailable");
			}
		}
		else
		{
			_packProgressTxt.Format(currentValue, maxValue);
			var targetValue = Mathf.Min(currentValue, maxValue);
			// The tween reads _tweenCurrentValue as its start and writes through
			// OnPackProgressTween. _tweenCurrentValue itself changes only on completion or when
			// the tween is killed.
			_tweenProgress = DOTween.To(() => _tweenCurrentValue, x => OnPackProgressTween(x), targetValue, _tweenDuration)
				.SetEase(_tweenEaseType);

			_tweenProgress.onComplete = () =>
			{
				if (currentValue >= maxValue)
				{
					_packAnimator.Play("ProceedToComletedAllTasks");
				}
				else
				{
					_packAnimator.Play("Idle");
				}

				_tweenCurrentValue = targetValue;
			};
		}
	}

	protected virtual bool CanCollectReward()
	{
		return true;
	}

	protected virtual List<Quest> GetNewQuests(List<Quest> quests)
	{
		// Quests that already have a row are skipped. Quests without one are split: seen ones are
		// returned for immediate rows, and unseen ones are queued.
		_newQuestsToAdd.Clear();
		var shownQuests = new List<Quest>();
		foreach (var quest in quests)
		{
			var taskRow = _taskRows.Find(tr => tr.Quest == quest);
			if (taskRow == null)
			{
				if (Game.Settings.ShownQuests.Contains(quest.Id))
				{
					shownQuests.Add(quest);
				}
				else
				{
					_newQuestsToAdd.Add(quest);
				}
			}
		}

		return shownQuests;
	}

	protected virtual void AddQuests(ICollection<Quest> quests)
	{
		foreach (var quest in quests)
		{
			var row = Game.GOPool.PopOrCreate<TaskRow>(PrefabNames.TaskRow, _content.transform);
			row.SetQuestsPanel(this);
			row.Quest = quest;
			row.SetQuestState(GetQuestData(quest));
			_taskRows.Add(row);
			// IsNew is taken from ShownQuests at creation time, so rows added by ShowNewQuests are
			// marked new before their ids are recorded.
			row.IsNew = !Game.Settings.ShownQuests.Contains(quest.Id);
		}
	}

	protected virtual void UpdateNoTasksLabels()
	{
		_noTasksLabel.gameObject.SetActive(Quests.Count == 0);
	}

	protected virtual void SortRows()
	{
		// Rows are sorted, then moved to the end in sorted order, so the sibling order under
		// _content matches the list.
		_taskRows.Sort(CompareQuests);
		foreach (var taskRow in _taskRows)
		{
			taskRow.transform.SetAsLastSibling();
		}

		// hack to keep hint on top
		if (_hint != null)
		{
			_hint.transform.SetAsFirstSibling();
		}
	}

	private void ShowNewQuests()
	{
		AddQuests(_newQuestsToAdd);
		SortRows();
		foreach (var quest in _newQuestsToAdd)
		{
			// Matched by Id on the rows that AddQuests just created.
			var row = _taskRows.Find(r => r.Quest.Id == quest.Id);
			row.UpdateQuestState();
			Game.Settings.ShownQuests.Add(row.Quest.Id);
		}

		_newQuestsToAdd.Clear();
		Game.Settings.SaveShownQuests();
		UpdateNotificationIcon();
	}

	protected virtual void UpdateNotificationIcon()
	{
		if (_notificationIcon != null)
		{
			// Passes the completed and new counts, with no text.
			_notificationIcon.SetValue(CompletedQuestsCount, NewQuestsCount, string.Empty);
		}
	}

	private QuestData GetQuestData(Quest quest)
	{
		// A cached snapshot is reused for later rows of the same quest, so a row starts from the
		// progress recorded the first time.
		var questData = _prevQuestsData.Data.Find(q => q.QuestId == quest.Id);

		if (questData == null)
		{
			// Progress is clamped to the total; for example, 12 of 10 is stored as 10.
			questData = new QuestData
			{
				QuestId = quest.Id, Progress = System.Math.Min(quest.CurrentProgress, quest.TotalProgress),
				Completed = quest.Completed
			};
			_prevQuestsData.Data.Add(questData);
		}

		return questData;
	}

	// compare quests
	private static int CompareQuests(TaskRow r1, TaskRow r2)
	{
		// Order: completed quests first, then rows marked new, then higher Priority, then
		// ascending Id. The negation flips the bool order, so true sorts first; for example, a
		// completed quest with priority 1 comes before an uncompleted one with priority 5.
		var q1 = r1.Quest;
		var q2 = r2.Quest;

		// not completed
		var result = -q1.Completed.CompareTo(q2.Completed);
		if (result != 0)
		{
			return result;
		}

		// not shown
		result = -r1.IsNew.CompareTo(r2.IsNew);
		if (result != 0)
		{
			return result;
		}

		// priority
		result = -q1.Priority.CompareTo(q2.Priority);
		if(result != 0)
		{
			return result;
		}

		// Id
		return q1.Id.CompareTo(q2.Id);
	}
	#endregion
}
