/*
 * Displays one quest as a pooled list row with a header, description, icon, reward, progress
 * slider and action button. The caller sets Quest first, then SetQuestsPanel and SetQuestState
 * with the saved QuestData. UpdateQuestState then tweens the slider from the saved value to the
 * current progress, picks an animator state and writes progress back into that QuestData. Clicking
 * either collects the reward, going through a server QuestReward event, an animation and the
 * panel, or opens the quest's target window.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using Selravex.UI;
using Tutorial;

[RequireComponent(typeof(CanvasGroup))]
public class TaskRow : MonoBehaviour, IPoolObject<PrefabNames>
{
    [SerializeField] private Animator _animator;
    [SerializeField] private SelravexUIText _headerLabel;
    [SerializeField] private SelravexUIText _descriptionLabel;
    [SerializeField] protected Slider _progress;
    [SerializeField] private SelravexUIText _progressLabel;
    [SerializeField] private SelravexUIText _completedLabel;

    [Space][SerializeField] private GameObject _newIcon;
    [SerializeField] private SelravexUIImage _questImage;

    [Header("Button")]
    [SerializeField] private SelravexUIButton _button;
    [SerializeField] private SelravexUIText _buttonText;

    [Space]
    [SerializeField] protected RewardBox _rewardBox;

    protected Quests.Quest _quest;
    private QuestsPanel _questsPanel;
    private bool _isNew;
    private bool _completedAnimShown;
    private QuestData _prevQuestData;

    [Space]
    [Header("Tween")]
    [SerializeField] private float _tweenDuration = 1.5f;
    [SerializeField] private Ease _tweenEaseType = Ease.Linear;

    public bool IsNew
    {
        get { return _isNew; }
        // Keeps the "new" icon visible exactly while the flag is set.
        set
        {
            _isNew = value;
            _newIcon.SetActive(_isNew);
        }
    }

    public virtual Quests.Quest Quest
    {
        get { return _quest; }
        // Resets _completedAnimShown so a reused row can play its completion animation again.
        // Format runs only when replacement arguments exist.
        set
        {
            _quest = value;
            _completedAnimShown = false;
            _headerLabel.Alias = _quest.Name;
            if(_quest.NameReplacement.Length > 0) _headerLabel.Format(_quest.NameReplacement);
            _descriptionLabel.Alias = _quest.Description;
            if(_quest.DescriptionReplacement.Length > 0) _descriptionLabel.Format(_quest.DescriptionReplacement);
            _questImage.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.QuestImages, $"{_quest.Info.Icon}.png");
            _rewardBox.Init(_quest.Reward);

            //Tutorial
            if (_quest.Id == TutorialController.TASK_ROW_ID && !Game.TutorController.IsTutorialComplete)
            {
                // For the tutorial quest, while the tutorial is unfinished, the button is tagged
                // and given a TutorialButtonElement.
                _button.tag = "TutorialQuestCollectBtn";
                _button.gameObject.AddComponent<TutorialButtonElement>();
            }
        }
    }

    public PrefabNames Group { get { return PrefabNames.TaskRow; } }
    public GameObject GObject { get { return gameObject; } }

    public void SetQuestsPanel(QuestsPanel questsPanel)
    {
        _questsPanel = questsPanel;
    }

    /// <summary>
    /// Restores the saved state without animating. It needs Quest to be set already, because it
    /// reads _quest.TotalProgress.
    /// </summary>
    public void SetQuestState(QuestData prevQuestData)
    {
        _prevQuestData = prevQuestData;

        _progress.maxValue = _quest.TotalProgress;
        _progress.value = _prevQuestData.Completed ? _quest.TotalProgress : _prevQuestData.Progress;
        _progressLabel.gameObject.SetActive(!_prevQuestData.Completed);
        _completedLabel.gameObject.SetActive(_prevQuestData.Completed);
        _buttonText.Alias = _prevQuestData.Completed ? "get_reward" : "quest_go_to_destination";

        if (_prevQuestData.Completed)
        {
            // Normalized time 1 jumps straight to the end of the ReadyTask clip.
            _animator.Play("ReadyTask", -1, 1f);
        }
        else
        {
            _animator.Play("TaskInProgress");
        }
    }

    public void UpdateQuestState()
    {
        // Clamps the tween target, so progress 12 of 10 fills the slider to 10.
        var currentProgress = System.Math.Min(_quest.CurrentProgress, _quest.TotalProgress);

        _progress.maxValue = _quest.TotalProgress;
        // Tweens from the slider's current value, which SetQuestState set. OnProgressTween updates
        // the count text on every step.
        var tween = DOTween.To(() => _progress.value, x => OnProgressTween(x), currentProgress, _tweenDuration).SetEase(_tweenEaseType);
        // This is true when progress moved since the saved state. The count label then stays
        // visible even if the quest is completed, so the tween is seen.
        var needShowCompletedAnim = _prevQuestData != null && _prevQuestData.Progress != _quest.CurrentProgress;
        _progressLabel.gameObject.SetActive(!_quest.Completed || needShowCompletedAnim);
        _completedLabel.gameObject.SetActive(_quest.Completed);
        _buttonText.Alias = _quest.Completed ? "get_reward" : "quest_go_to_destination";

        // A new quest not yet listed in ShownQuests plays its intro clip and marks the panel busy.
        // _completedAnimShown records whether that intro already showed completion.
        if (this.IsNew && !Game.Settings.ShownQuests.Contains(_quest.Id))
        {
            _animator.Play(_quest.Completed ? "NewReadytask" : "NewTask", -1, 0f);
            _questsPanel.AnimationIsActive = true;
            _completedAnimShown = _quest.Completed;
        }
        else
        {
            Game.TutorController.TaskRowAnimatioEnd();
            if (_quest.Completed)
            {
                // If completion was already shown, the clip starts at its end instead of
                // replaying.
                _animator.Play(needShowCompletedAnim ? "ProceedToComleted" : "ReadyTask", -1, _completedAnimShown ? 1 : 0f);
                _completedAnimShown = true;
            }
            else
            {
                _animator.Play("TaskInProgress");
            }
        }

        // Stores the clamped progress as the next baseline. This relies on SetQuestState having
        // supplied _prevQuestData.
        _prevQuestData.Progress = currentProgress;
        _prevQuestData.Completed = _quest.Completed;
    }

    public void OnProgressTween(float value)
    {
        _progress.value = value;
        _progressLabel.text = string.Format("{0} / {1}", Mathf.FloorToInt(_progress.value), _quest.TotalProgress);
    }

    public void OnButtonClick()
    {
        // Clicks during panel animations are ignored only once the tutorial is complete.
        if (_questsPanel.AnimationIsActive && Game.TutorController.IsTutorialComplete) { return; }

        if (_quest.Completed)
        {
            _questsPanel.AnimationIsActive = true;
            // The listener is registered before the reward request, so the server response is
            // caught. The button is disabled to block repeat collection.
            Game.ServerEventSystem.Add(ServerEvent.QuestReward, OnCollectReward);
            Game.State.Quests.CollectQuestReward(_quest);
            _button.ButtonEnabled = false;
        }
        else
        {
            if(WindowsUtils.IsValid(_quest.TargetType))
            {
                // If the target is blocked by PvP tournaments, the window opens on top of the
                // others. Otherwise all windows close first.
                if (WindowsUtils.IsBlockedByPvPTournaments(_quest.TargetType))
                {
                    WindowsUtils.OpenWindow(_quest.TargetType.ToUpper());
                }
                else
                {
                    Game.WindowsManager.CloseWindows(true);
                    WindowsUtils.OpenWindow(_quest.TargetType.ToUpper());
                }
            }
        }
    }

    public void Create()
    {
        // Re-enables the button that a reward collection disabled, for when the row is reused.
        _button.ButtonEnabled = true;
    }

    public void BeforePush()
    {
    }

    public void FailedPush()
    {
        Debug.Log("Task row FailedPush");
    }

    private void OnCollectReward(object arg)
    {
        // Unsubscribes, so one reward response is handled only once.
        Game.ServerEventSystem.Remove(ServerEvent.QuestReward, OnCollectReward);
        _animator.Play("PressToCompleted", -1, 0f);
    }

    private void OnPressToCompletedFinish()
    {
        StartCoroutine(OnClaimRewardNextFrame());
    }

    /// <summary>
    /// Delays the panel's OnClaimReward by one frame.
    /// </summary>
    private IEnumerator OnClaimRewardNextFrame()
    {
        yield return null;
        _questsPanel.OnClaimReward(this);
    }

    private IEnumerator NewQuestAnimationComplete()
    {
        // Waits for the end of the frame before telling the tutorial and the panel that the intro
        // animation finished.
        yield return new WaitForEndOfFrame();
        Game.TutorController.TaskRowAnimatioEnd();
        _questsPanel.QuestAnimationCompleted();
    }
}
