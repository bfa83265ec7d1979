/*
 * Statistics popup with timeline, stats, lineups and preview tabs for the current match. Open
 * reads args[0] to know whether this follows a match period. It sets up every tab and starts on
 * the timeline tab. After a period in a tournament, it works out a deadline and counts it down on
 * the continue button each second, continuing by itself at zero. The close path is recorded, and
 * only the continue path calls Match.OnCloseMatchStatistic once the close animation ends. Layers
 * are set in Open for the tutorial instead of by the base class.
 */
using DG.Tweening;
using UnityEngine;

namespace Viewer.UI.Statistics
{
    public class MatchStatisticWindow : UIManager.BasePopupWindow
    {
        private enum ClosingSource
        {
            WindowsManager,
            ContinueButton,
            CrossButton
        }
        
        public bool IsPostTimeStats { get; private set; }

        [SerializeField] 
        private GameObject _crossObj;
        [SerializeField]
        private GameObject _continueObj;
        [SerializeField]
        private Selravex.UI.SelravexUIText _continueBtnText;

        [SerializeField] private StatisticHatInfo _hatInfo;
        
        [SerializeField] private GameObject _statsTabObj;
        [SerializeField] private SelravexUIToggle _timeLineToggle;
        
        [SerializeField] private TimeLineTab _timeLineTab;
        [SerializeField] private StatsTab _statsTab;
        [SerializeField] private LineupsTab _lineupsTab;
        [SerializeField] private PreviewTab _previewTab;

        private ClosingSource _closingSource;
        
        private long _timeToClose;

        private GameLogic.Match _curMatch;
        
        public override void Open(object[] args)
        {
            base.Open(args);
            
            // args[0] must hold a boxed bool, or the cast throws.
            IsPostTimeStats = (bool) args[0];
            
            // Resets the close source so a close not made through the buttons does not trigger the
            // continue action.
            _closingSource = ClosingSource.WindowsManager;
            
            // ReOpen calls Open again, so any earlier timer listener is removed before one may be
            // added. This stops ticks from doubling.
            Game.Timer.RemoveEventListener(0, OnTimerTick);
            
            _curMatch = Game.State.Match;
            
            _hatInfo.SetupUI(_curMatch);
            
            _timeLineTab.SetupTimeline(_curMatch);
            _statsTab.Setup(_curMatch.CurrentTimeRecord.Stats, _curMatch.OpponentTeam.IsGuest);
            _lineupsTab.Setup(_curMatch);
            _previewTab.Setup(_curMatch);
            
            _timeLineTab.gameObject.SetActive(true);
            _timeLineToggle.isOn = true;
            _statsTab.gameObject.SetActive(false);
            _lineupsTab.gameObject.SetActive(false);
            _previewTab.gameObject.SetActive(false);
            
            _continueObj.SetActive(!IsPostTimeStats);
            
            _statsTabObj.SetActive(IsPostTimeStats);
            if (IsPostTimeStats)
            {
                if (!Game.TutorController.IsTutorialComplete)
                {
                    // During the tutorial, the blur and the continue button are moved onto the
                    // overlay and tutorial raycast layers.
                    _blurImage.gameObject.SetLayer(LayerMask.NameToLayer("ScreenOverlayObject"), false);
                    _continueObj.SetLayer(LayerMask.NameToLayer("TutorialRaycastUI"), false);
                }

                if (Game.State.Match.Type == GameLogic.MatchType.PvPTournament)
                {
                    if (!Game.State.Match.IsItLastTime)
                    {
                        // For a period that is not the last, the deadline is set back from
                        // MatchStartTime by the difference of two options in seconds. For example,
                        // options of 60 and 20 give 40,000 ms before MatchStartTime. In the last
                        // period the deadline is now plus TimeInStatsScreen seconds.
                        _timeToClose = Game.State.Match.MatchStartTime - (Game.Parameters.PvPTournamentParameters.Options.TimeoutBeforeNextTime - Game.Parameters.PvPTournamentParameters.Options.TimeInStatsScreen) * 1000L;
                    }
                    else
                    {
                        _timeToClose = GameLogic.Utils.GetSelravexTimeMs() + Game.Parameters.PvPTournamentParameters.Options.TimeInStatsScreen * 1000L;
                    }

                    _continueBtnText.Alias = "continue_with_timer";
                    // The remaining time is clamped at 0 so the button never shows a negative
                    // count.
                    _continueBtnText.Format(Mathf.Clamp(GameLogic.Utils.GetTimeToServerEndTime(_timeToClose), 0, long.MaxValue).ToString());
                    Game.Timer.AddEventListener(0, OnTimerTick);
                }
                else
                {
                    _continueBtnText.Alias = "continue";
                }
            }
            else if (!Game.TutorController.IsTutorialComplete &&  gameObject.layer != LayerMask.NameToLayer("ScreenOverlayObject"))
            {
                gameObject.SetLayer(LayerMask.NameToLayer("ScreenOverlayObject"), true);
            }

            // Sets the final buttons: a cross for stats shown mid-match and continue for stats
            // shown after a period.
            _crossObj.SetActive(!IsPostTimeStats);
            _continueObj.SetActive(IsPostTimeStats);
        }

        public override void ReOpen(object[] args)
        {
            Open(args);
        }

        public void OnCrossClick()
        {
            _closingSource = ClosingSource.CrossButton;
            Close(true);
        }

        public void OnContinueClick()
        {
            Game.Timer.RemoveEventListener(0, OnTimerTick);
            
            _closingSource = ClosingSource.ContinueButton;
            Close(true);
        }

        /// <summary>
        /// Left empty so the base class does not overwrite the layers set in Open.
        /// </summary>
        protected override void SetupLayer()
        {
            // do nothing here because we have own logic of layer installation
        }

        protected override void OnCloseAnimationEnd()
        {
            base.OnCloseAnimationEnd();
            
            // Clears the countdown for every close path, including closes that did not use the
            // buttons.
            Game.Timer.RemoveEventListener(0, OnTimerTick);
    
            if (_closingSource == ClosingSource.ContinueButton)
                Game.State.Match.OnCloseMatchStatistic();
        }

        protected void OnOpenAnimationEnded()
        {
            if (IsPostTimeStats)
            {
                Game.TutorController.MatchStatisticWindowAnimatioEnd();
            }
        }
        
        private void OnTimerTick(ExtentionBehaviour.CallEventArgs obj)
        {
            _continueBtnText.Format(Mathf.Clamp(GameLogic.Utils.GetTimeToServerEndTime(_timeToClose), 0, long.MaxValue).ToString());

            // At or past the deadline the window acts as if continue were clicked, which also
            // removes this listener.
            if (GameLogic.Utils.GetTimeToServerEndTime(_timeToClose) <= 0)
            {
                OnContinueClick();
            }
        }

        /// <summary>
        /// Each tab handler only shows or hides its tab by the toggle state passed in.
        /// </summary>
        public void TimeLineTabClick(bool state)
        {
            _timeLineTab.gameObject.SetActive(state);
        }
        
        public void StatsTabClick(bool state)
        {
            _statsTab.gameObject.SetActive(state);
        }
        
        public void LineupsTabClick(bool state)
        {
            _lineupsTab.gameObject.SetActive(state);
        }
        
        public void PreviewTab(bool state)
        {
            _previewTab.gameObject.SetActive(state);
        }
        
        /// <summary>
        /// Forwards the frame index to the timeline and the frame data to the header.
        /// </summary>
        public void UpdateUI(int curFrame, Frame2d gameFrame)
        {
            _timeLineTab.UpdateUI(curFrame);
            
            _hatInfo.UpdateUI(gameFrame.FrameSource);
        }
        
    }
}
