/*
 * Shows the end-of-match result screen. InitWindow reads a LastMatchInfo, taken from args or else
 * from the current match state, and uses it to pick the win, lose or draw styling, header text and
 * sound, and to show a tech win or loss note. It then fills each reward slot in a fixed order, all
 * of them sharing one running index passed by ref; whether any slot moved that index past 1
 * decides the _hasRewards flag and the text sizes. SetAnimatorParam, called after the base Open or
 * ReOpen, passes that flag to the animator. For PvP tournaments a countdown on the game timer
 * closes the window through RightButtonClick, which also tells the match state the screen closed.
 */
using UnityEngine;
using UnityEngine.UI;
using Google.Protobuf.Collections;
using Selravex.UI;
using selrizo;
using GameLogic;
using MatchType = GameLogic.MatchType;

namespace Animations
{
    public class MatchRewardsWindow : AnimationWindow
    {
        /// <summary>
        /// Animator bool parameter that SetAnimatorParam sets from _hasRewards.
        /// </summary>
        private const string HAS_REWARDS = "hasRewards";

        /// <summary>
        /// These sizes apply when at least one reward slot was filled; the NoRewards pair below
        /// applies when none were.
        /// </summary>
        [SerializeField]
        private int _matchTextSize = 60;
        [SerializeField]
        private int _headerTextSize = 140;

        [SerializeField]
        private int _matchTextNoRewardsSize = 82;
        [SerializeField]
        private int _headerTextNoRewardsSize = 205;

        [SerializeField]
        private AnimationResourceRewardItem _xpReward;
        [SerializeField]
        private AnimationResourceRewardItem _moneyReward;
        [SerializeField]
        private AnimationResourceRewardItem _pvpRatingReward;
        [SerializeField]
        private AnimationSponsorPackRewardItem _sponsorPackReward;
        [SerializeField]
        private AnimationShopPackRewardItem _shopPackReward;
        [SerializeField]
        private AnimationResourceRewardItem _proReward;
        [SerializeField]
        private AnimationResourceRewardItem _boosterReward;
        [SerializeField]
        private MatchTypeLbl _matchText;
        [SerializeField]
        private SelravexUIText _infoText;
        [SerializeField]
        private UIColorStyle[] _glowStyles;
        [SerializeField]
        private UIColorStyle[] _alphaGradientStyles;
        [SerializeField]
        private UIColorStyle _shadowStyle;

        [SerializeField]
        private SelravexUIText _continueLable;

        /// <summary>
        /// Close deadline in milliseconds on the Selravex clock. It is set only for PvP tournament
        /// matches, the only case where OnTimerTick is registered to read it.
        /// </summary>
        private long _timeToClose = 0;
        /// <summary>
        /// Set at the end of InitWindow from the shared slot index and read by SetAnimatorParam.
        /// </summary>
        private bool _hasRewards = false;

        /// <summary>
        /// InitWindow plays one of these according to the player's match result.
        /// </summary>
        [Header("Open sounds")]
        [SerializeField]
        private ResourceNames _victorySound = ResourceNames.RewardSound;
        [SerializeField]
        private ResourceNames _drawSound = ResourceNames.Click2Sound;
        [SerializeField]
        private ResourceNames _defeatSound = ResourceNames.Click2Sound;

        public override void Open(object[] args)
        {
            base.Open(args);
            SetAnimatorParam();
        }

        public override void ReOpen(object[] args)
        {
            base.ReOpen(args);
            SetAnimatorParam();
        }

        /// <summary>
        /// The listener is removed first because OnTimerTick calls this method whenever the time
        /// left is zero or below, so without removal every later tick would call it again.
        /// </summary>
        public override void RightButtonClick()
        {
            Game.Timer.RemoveEventListener(0, OnTimerTick);
            base.RightButtonClick();
            Game.State.Match.OnCloseMatchRewards();
        }


        /// <summary>
        /// Switches to the Rewards animator state and sets hasRewards so the animation can branch
        /// on whether any slot is shown.
        /// </summary>
        private void SetAnimatorParam()
        {
            _animator.Play("Rewards");
            _animator.SetBool(HAS_REWARDS, _hasRewards);
        }

        protected override void InitWindow(object[] args)
        {

            // A LastMatchInfo passed explicitly in args takes priority over the one stored in the
            // match state.
            LastMatchInfo info = null;
            if (args.Length > 0 && args[0] is LastMatchInfo)
            {
                info = args[0] as LastMatchInfo;
            }
            else
            {
                info = Game.State.Match.LastMatchInfo;
            }

            MatchFinish rewards = new MatchFinish(info.Rewards);

            // The deadline is now plus a configured number of seconds, and tech wins have their
            // own duration; multiplying by 1000L keeps the product in long, so 15 seconds gives
            // now + 15000 ms. The label switches to its timer text and is filled at once by a
            // direct OnTimerTick(null) call, before the listener takes over per-tick updates.
            if (info.Type == MatchType.PvPTournament)
            {
                if (info.ResultType == MatchResultType.TechWin)
                {
                    _timeToClose = Utils.GetSelravexTimeMs() + Game.Parameters.PvPTournamentParameters.Options.TimeInRewardsScreenTechWin * 1000L;
                }
                else
                {
                    _timeToClose = Utils.GetSelravexTimeMs() + Game.Parameters.PvPTournamentParameters.Options.TimeInRewardsScreen * 1000L;
                }

                _continueLable.Alias = "continue_with_timer";
                OnTimerTick(null);

                Game.Timer.AddEventListener(0, OnTimerTick);

            }
            Game.SoundManager.StopMatchBgSound();


            // Both indices stay 0 if the result matches none of the three cases, and shadow,
            // header and sound are then left unchanged.
            int glowIndex = 0;
            int gradientIndex = 0;
            switch (info.Result)
            {
                case PlayerMatchResult.Victory:
                    glowIndex = (int)MatchRewardsGlow.Win;
                    gradientIndex = (int)MatchRewardsGradient.PlayerWin;
                    _shadowStyle.UpdateStyle((int)MatchRewardsShadow.RewardWinShadowColor);
                    PopupHeader.Alias = "win";
                    Game.SoundManager.PlaySound(_victorySound);
                    break;
                case PlayerMatchResult.Defeat:
                    glowIndex = (int)MatchRewardsGlow.Lose;
                    gradientIndex = (int)MatchRewardsGradient.PlayerLose;
                    _shadowStyle.UpdateStyle((int)MatchRewardsShadow.RewardLoseShadowColor);
                    PopupHeader.Alias = "lose";
                    Game.SoundManager.PlaySound(_defeatSound);
                    break;
                case PlayerMatchResult.Draw:
                    glowIndex = (int)MatchRewardsGlow.Draw;
                    gradientIndex = (int)MatchRewardsGradient.PlayerDraw;
                    _shadowStyle.UpdateStyle((int)MatchRewardsShadow.RewardDrawShadowColor);
                    PopupHeader.Alias = "draw";
                    Game.SoundManager.PlaySound(_drawSound);
                    break;
            }

            foreach (var s in _glowStyles)
            {
                s.UpdateStyle(glowIndex);
            }

            foreach (var s in _alphaGradientStyles)
            {
                s.UpdateStyle(gradientIndex);
            }

            // This runs after the result switch, so a tech win or tech loss header replaces the
            // win or lose header set above.
            switch (info.ResultType)
            {
                case MatchResultType.TechWin:
                    _infoText.gameObject.SetActive(true);
                    _infoText.Alias = "tech_win_descr";
                    PopupHeader.Alias = "tech_win";
                    break;
                case MatchResultType.TechLoss:
                    _infoText.gameObject.SetActive(true);
                    _infoText.Alias = "tech_lose_descr";
                    PopupHeader.Alias = "tech_lose";
                    break;
                default:
                    _infoText.gameObject.SetActive(false);
                    break;
            }

            // An empty list stands in for missing updates so that every reward item and the Elo
            // lookup below have a list to read.
            if (rewards.ResourceUpdates == null)
            {
                rewards.ResourceUpdates = new ResourceUpdateList();
            }

            // Running slot counter shared by ref through every reward item in the call order
            // below; _hasRewards ends up true only if some item left it above 1.
            int index = 1;
            RepeatedField<ResourceUpdate> res = rewards.ResourceUpdates.ResourceUpdates;

            _moneyReward.Init(rewards.ResourceUpdates, ref index, rewards.ResourceLimited);
            _sponsorPackReward.Init(info.SponsorPack, ref index);

            // Elo entry from the updates, or null when there is none.
            var pvpResource = res.Find((ResourceUpdate ru) => ru.Type == ResourceType.Elo);

            // League matches only: a draw or defeat with no Elo update still gets a rating entry
            // with Delta 0. A draw shows the current Elo from LeagueManager and a defeat shows 0.
            // Other match types pass null on when no Elo update exists.
            if (info.Type == MatchType.PvPLeague)
            {
                if (info.Result == PlayerMatchResult.Draw && pvpResource == null)
                {
                    pvpResource = new ResourceUpdate()
                    {
                        Type = ResourceType.Elo,
                        ActualAmount = Game.State.LeagueManager.CurrentElo,
                        Delta = 0,
                    };
                }

                if (info.Result == PlayerMatchResult.Defeat && pvpResource == null)
                {
                    pvpResource = new ResourceUpdate()
                    {
                        Type = ResourceType.Elo,
                        ActualAmount = 0,
                        Delta = 0,
                    };
                }
            }

            // The rating slot is given the single Elo entry instead of the full update list.
            _pvpRatingReward.SetupVisualElements(pvpResource, ref index);
            _xpReward.Init(rewards.ResourceUpdates, ref index, rewards.ResourceLimited);
            _shopPackReward.Init(rewards.ShopPackReward, ref index);
            _proReward.Init(rewards.ResourceUpdates, ref index, rewards.ResourceLimited);
            _boosterReward.Init(rewards.ResourceUpdates, ref index, rewards.ResourceLimited);

            // For example, if every item leaves the index at 1, _hasRewards is false and the
            // larger no-rewards font sizes are used.
            _hasRewards = index > 1;

            _matchText.SetFontSize(_hasRewards ? _matchTextSize : _matchTextNoRewardsSize);
            PopupHeader.fontSize = _hasRewards ? _headerTextSize : _headerTextNoRewardsSize;
        }

        /// <summary>
        /// Called once from InitWindow with null and then on each timer event. It writes the value
        /// from Utils.GetTimeToServerEndTime into the label and closes the window once that value
        /// is zero or below.
        /// </summary>
        private void OnTimerTick(ExtentionBehaviour.CallEventArgs obj)
        {
            _continueLable.Format(Utils.GetTimeToServerEndTime(_timeToClose).ToString());

            if (Utils.GetTimeToServerEndTime(_timeToClose) <= 0)
            {
                RightButtonClick();
            }
        }

        /// <summary>
        /// After the base handling, the tutorial controller is told the animation ended, but only
        /// while the tutorial is incomplete.
        /// </summary>
        protected override void OnOpenCloseAnimationEnded()
        {
            base.OnOpenCloseAnimationEnded();
            if (Game.TutorController.IsTutorialComplete)
            {
                return;
            }
            Game.TutorController.OnRewardWindowAnimationEnd();
        }
    }
}
