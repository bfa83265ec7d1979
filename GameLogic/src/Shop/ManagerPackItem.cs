/*
 * Shop tile for the manager pack, driven by daily quest progress. UpdatePack puts the tile in one
 * of three states: quests unfinished (counter badge, gray overlay, button disabled), reward
 * already collected (countdown badge, green overlay, button off), or ready to collect (no badge or
 * overlay, idle animation on). Init subscribes to quest and collect events, and OnDisable removes
 * them along with the timer listener. The badge width follows its texts through layout callbacks
 * handled in OnChangeText.
 */
using Selravex.UI;
using UnityEngine;

namespace Shop
{
    public class ManagerPackItem : BaseShopPackItem
    {
        [SerializeField] 
        private SelravexUIImage _overlay;
        [SerializeField] 
        private UIColorStyle _overlayStyle;
        [SerializeField]
        private float _badgePadding = 62;
        [SerializeField]
        private SelravexUIText _packNameText;

        [SerializeField] 
        private SelravexUIImage _timeBadgeImage;
        [SerializeField] 
        private UIColorStyle _timeBadgeStyle;

        [SerializeField] 
        private SelravexUIText _timeToStartText;
        [SerializeField] 
        private SelravexUIText _timerValueText;
        
        [SerializeField] 
        private SelravexUIText _counterText;
        
        private const string STATE_NAME = "Init";
        /// <summary>
        /// Upper bound on the badge width in counter mode only; timer mode has no cap.
        /// </summary>
        private const float MAX_COUNTER_BADGE_WIDTH = 506;


        protected override void OnEnable()
        {
            base.OnEnable();

            // The timer text's callback is registered later, in the collected-state branch of
            // UpdatePack; only the start text and the counter text are hooked here.
            if (_timeToStartText != null)
            {
                _timeToStartText.RegisterDirtyLayoutCallback(OnChangeText);
                _counterText.RegisterDirtyLayoutCallback(OnChangeText);
            }
        }

        private void OnDisable()
        {
            if (_timeToStartText != null)
            {
                _timeToStartText.UnregisterDirtyLayoutCallback(OnChangeText);
                _counterText.UnregisterDirtyLayoutCallback(OnChangeText);
                _timerValueText.UnregisterDirtyLayoutCallback(OnChangeText);

                Game.ServerEventSystem.Remove(ServerEvent.QuestChange, UpdatePack);
                Game.ServerEventSystem.Remove(ServerEvent.CollectManagerPack, OnCollectManagerPack);
                
                Game.Timer.RemoveEventListener(0, OnTimer);
            }
        }

        public override void Init()
        {
            _packNameText.Format(Game.ClubInfo.ManagerLevel);
            
            // Subscribed here rather than in OnEnable, so the tile reacts to quest changes only
            // after Init; OnDisable removes both subscriptions.
            Game.ServerEventSystem.Add(ServerEvent.QuestChange, UpdatePack);
            Game.ServerEventSystem.Add(ServerEvent.CollectManagerPack, OnCollectManagerPack);
            UpdatePack();
        }

        public override void InitForOpenPack()
        {
            _packNameText.Format(Game.ClubInfo.ManagerLevel);
            base.InitForOpenPack();
        }

        public override void OnInfoClick()
        {
            var info = Game.WindowsManager.OpenWindow(PrefabNames.ManagerPackWindow);
            info.OnClose += OnInfoWndClose;
        }

        public override void OnButtonClick()
        {
            // Until every daily quest is rewarded, the button opens the info window instead of
            // collecting.
            if (Game.State.Quests.DailyQuestsRewardedCount < Game.State.Quests.DailyQuestsTotalCount)
            {
                OnInfoClick();
            }
            else
            {
                // UpdatePack runs right away to redraw from whatever quest state the collect call
                // leaves.
                Game.State.Quests.CollectManagerQuestReward();
                UpdatePack();
            }
        }

        private void UpdatePack(object arg = null)
        {
            if (Game.State.Quests.DailyQuestsRewardedCount < Game.State.Quests.DailyQuestsTotalCount)
            {
                _timeBadgeImage.transform.parent.gameObject.SetActive(true);
                _timeToStartText.gameObject.SetActive(false);
                _counterText.gameObject.SetActive(true);
                
                // The countdown belongs only to the collected state, so its listener is dropped
                // here.
                Game.Timer.RemoveEventListener(0, OnTimer);
                
                _counterText.Format(Game.State.Quests.DailyQuestsRewardedCount, Game.State.Quests.DailyQuestsTotalCount);
                _timeBadgeStyle.UpdateStyle((int) UIColorStyle.Styles.Orange);
                
                _overlay.gameObject.SetActive(true);
                _overlayStyle.UpdateStyle((int) UIColorStyle.Styles.Gray);
                
                _button.SetDisabledInteractable();
                IdleAnimationActive = false;
            }
            else if (Game.State.Quests.DailyManagerQuestWithdraw)
            {
                _timeBadgeImage.transform.parent.gameObject.SetActive(true);
                _timeToStartText.gameObject.SetActive(true);
                _counterText.gameObject.SetActive(false);
                
                // Each entry into this state registers the timer text's layout callback, so the
                // badge grows with the countdown text.
                _timerValueText.RegisterDirtyLayoutCallback(OnChangeText);
                
                // Called once before subscribing so the timer text is filled on this frame instead
                // of on the next tick.
                OnTimer();
                Game.Timer.AddEventListener(0, OnTimer);
                _timeBadgeStyle.UpdateStyle((int) UIColorStyle.Styles.Green);
                
                _overlay.gameObject.SetActive(true);
                _overlayStyle.UpdateStyle((int) UIColorStyle.Styles.Green);
                
                _button.ButtonEnabled = false;
                IdleAnimationActive = false;
            }
            else
            {
                _timeBadgeImage.transform.parent.gameObject.SetActive(false);
                Game.Timer.RemoveEventListener(0, OnTimer);
                
                _overlay.gameObject.SetActive(false);
                
                _button.ButtonEnabled = true;
                IdleAnimationActive = true;
            }
        }

        private void OnTimer(ExtentionBehaviour.CallEventArgs args = null)
        {
            GameLogic.Utils.FormatTime(Game.State.Quests.DailyQuestsTimeLeft, _timerValueText);
        }

        private void OnInfoWndClose(UIManager.Window obj, bool removeFromStack)
        {
            // Unsubscribes at once, so each opened window notifies the tile only one time. The
            // cast expects the window opened in OnInfoClick.
            obj.OnClose -= OnInfoWndClose;
            if ((obj as ManagerPackWindow).CollectRequestSent)
            {
                UpdatePack();
            }
        }

        private void OnCollectManagerPack(object arg)
        {
            // Because it removes itself, the collect animation and the reward queue play once per
            // Init.
            Game.ServerEventSystem.Remove(ServerEvent.CollectManagerPack, OnCollectManagerPack);
            Game.WindowsQueue.AddWindow(PrefabNames.PackOpenAnimationWindow, true);
            GameLogic.Utils.ShowResourceRewardsQueue(arg as selrizo.ResourceUpdateList);
            IdleAnimationActive = false;
        }
        
        private void OnChangeText()
        {
            var sizeDelta = _timeBadgeImage.rectTransform.sizeDelta;
            if (_timeToStartText.gameObject.activeSelf)
            {
                // Timer mode: label width, plus the timer's x offset and width, plus padding, so
                // both texts fit.
                sizeDelta.x = _timeToStartText.preferredWidth + _timerValueText.rectTransform.anchoredPosition.x + _timerValueText.preferredWidth + _badgePadding;
            }
            else
            {
                // Counter mode: text width plus padding, capped. For example, width 100 gives 162,
                // and width 500 gives 562, which is cut to 506.
                sizeDelta.x = Mathf.Min(_counterText.preferredWidth + _badgePadding, MAX_COUNTER_BADGE_WIDTH);
            }

            _timeBadgeImage.rectTransform.sizeDelta = sizeDelta;
        }       
    }
}
