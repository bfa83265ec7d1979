/*
 * Info popup for the manager pack that mirrors the shop tile's three quest states: progress toward
 * all daily quests, a countdown after the reward was collected, or a ready-to-open prompt. Open
 * resets CollectRequestSent and subscribes to quest changes; OnDisable removes that subscription
 * and the timer listener. When the window closes, ManagerPackItem reads CollectRequestSent to
 * decide whether to redraw.
 */
using GameLogic;
using UnityEngine;
using UnityEngine.UI;

namespace Shop
{
    public class ManagerPackWindow : UIManager.PopupDialogWindow
    {
        [SerializeField]
        private UIPackRewards _rewardsContent;
        [SerializeField]
        private Selravex.UI.SelravexUIText _infoText;
        [SerializeField]
        private Selravex.UI.SelravexUIText _timerOrProgressText;
        [SerializeField]
        private UIColorStyle _timerOrProgressStyle;
        [SerializeField]
        private GameObject _questsHint;

        /// <summary>
        /// Set only by the right button in the ready state, and reset on each Open.
        /// </summary>
        public bool CollectRequestSent { get; protected set; }

        private string _currentTimeString;


        private void OnDisable()
        {
            Game.ServerEventSystem.Remove(ServerEvent.QuestChange, UpdatePack);
            Game.Timer.RemoveEventListener(0, TimeUpdate);
        }

        public override void Open()
        {
            base.Open();

            CollectRequestSent = false;
            _rewardsContent.SetupManagerPack();
            Game.ServerEventSystem.Add(ServerEvent.QuestChange, UpdatePack);
            UpdatePack();
        }

        public override void RightButtonClick()
        {
            // With quests unfinished, the right button leads to the quests window; otherwise it
            // collects and flags the request. In both cases the base click handler still runs
            // afterwards.
            if (Game.State.Quests.DailyQuestsRewardedCount < Game.State.Quests.DailyQuestsTotalCount)
            {
                Game.WindowsManager.OpenWindow(PrefabNames.QuestsWindow);
            }
            else
            {
                Game.State.Quests.CollectManagerQuestReward();
                CollectRequestSent = true;
            }
            
            base.RightButtonClick();
        }

        private void UpdatePack(object obj = null)
        {
            if (Game.State.Quests.DailyQuestsRewardedCount < Game.State.Quests.DailyQuestsTotalCount)
            {
                Game.Timer.RemoveEventListener(0, TimeUpdate);
                _infoText.Alias = "quests_progress";
                _questsHint.SetActive(true);
                _timerOrProgressText.gameObject.SetActive(true);
                _timerOrProgressStyle.UpdateStyle((int)UIColorStyle.Styles.Green);
                // Writes the counter into the same text that shows the countdown in the collected
                // state.
                ProgressUpdate();
                _infoText.Format(Game.State.Quests.DailyQuestsRewardedCount, Game.State.Quests.DailyQuestsTotalCount);
                RightButtonText.Alias = "daily_quests_progress_colored";
                RightButtonText.Format(Game.State.Quests.DailyQuestsRewardedCount, Game.State.Quests.DailyQuestsTotalCount, Game.AssetsManager.GetResource<Sprite>(ResourceNames.RoundedArrow));
                RightButton.ButtonEnabled = true;

            }
            else if (Game.State.Quests.DailyManagerQuestWithdraw)
            {
                _infoText.Alias = "manager_pack_next_time";
                _questsHint.SetActive(false);
                _timerOrProgressText.gameObject.SetActive(true);
                _timerOrProgressStyle.UpdateStyle((int)UIColorStyle.Styles.Gray);
                // Fills the text at once, before the per-tick listener takes over.
                TimeUpdate();
                Game.Timer.AddEventListener(0, TimeUpdate);
                RightButtonText.Alias = "open";
                RightButton.ButtonEnabled = false;
            }
            else
            {
                // Ready state: no countdown or progress text, and the open button is enabled.
                Game.Timer.RemoveEventListener(0, TimeUpdate);
                _infoText.Alias = "manager_pack_collect";
                _questsHint.SetActive(false);
                _timerOrProgressText.gameObject.SetActive(false);
                RightButtonText.Alias = "open";
                RightButton.ButtonEnabled = true;
            }
        }


        private void TimeUpdate(ExtentionBehaviour.CallEventArgs args = null)
        {
            var timeString = Utils.FormatTime(Game.State.Quests.DailyQuestsTimeLeft).ToUpper();
                    
            // The text is assigned only when the formatted, uppercased time differs from the last
            // one, so ticks within the same displayed value leave the label untouched.
            if (!string.Equals(timeString, _currentTimeString))
            {
                _currentTimeString = timeString;
                _timerOrProgressText.text = _currentTimeString;
            }
        }

        private void ProgressUpdate()
        {
            // Shows rewarded over total; for example, 3 of 5 quests gives "3 / 5".
            _timerOrProgressText.text = string.Format("{0} / {1}", Game.State.Quests.DailyQuestsRewardedCount, Game.State.Quests.DailyQuestsTotalCount);
                    
        }
    }
}
