/*
 * Shows the world tournament bracket and a state panel for the current player. Open subscribes to
 * three server events and builds the grid: a stage item for each round, a recursive tree of pooled
 * pair widgets under the final pair, then a refresh of styles, medal and state panel. Schedule
 * events redraw in place, join events rebuild the grid, and a cooldown timer counts down until it
 * triggers a join itself. Closing waits one frame; unless the player has lost or is in game, it
 * first requests a join and closes only when the join event arrives.
 */
using System.Collections.Generic;
using GameLogic;
using selrizo;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Tournament
{
    public class WorldTournamentScheduleWindow : UIManager.Window
    {
        [SerializeField] private UIColorStyle _bgStyle;
        [SerializeField] private SelravexUIText _title;
        [SerializeField] private HorizontalLayoutGroup _progressGroup;
        [SerializeField] private List<TournamentStageItem> _stageItems;
        [SerializeField] private TournamentOpponentPair _finalPair;
        [SerializeField] private TournamentOpponentInfoBox _opponentInfo;
        [SerializeField] private VerticalLayoutGroup _stateContent;
        [SerializeField] private SelravexUIText _stateText;
        [SerializeField] private UIColorStyle _stateTextStyle;
        [SerializeField] private SelravexUIText _stateTimer;
        [SerializeField] private GameObject _stateTimerClock;
        [SerializeField] private GameObject _stateTimerLock;
        [SerializeField] private SelravexUIButton _stateBtn;
        [SerializeField] private SelravexUIText _stateBtnText;
        [SerializeField] private UIButtonStyle _stateBtnStyle;
        [SerializeField] private ButtonStyle _greenButtonStyle;
        [SerializeField] private ButtonStyle _blueButtonStyle;
        [SerializeField] private WorldTournamentRecomendedInfo _recomendedInfo;
        [SerializeField] private WorldTournamentMedal _medal;
        [SerializeField] private TournamentShopPackRewardItem _shopPackReward;

        /// <summary>
        /// Spacing of the progress bar group while the player has not won; a win sets the spacing
        /// to 0.
        /// </summary>
        [SerializeField] private int _defaultProgressBarSpacing = 4;
        /// <summary>
        /// Used as both the font size and the auto-size maximum of the win or lose result text.
        /// </summary>
        [SerializeField] private int _resultStateTextSize = 72;

        /// <summary>
        /// Pair widgets popped from the pool by CreateTourScheduler. They must be pushed back and
        /// the list cleared before the tree is built again, or the old pairs stay under the stage
        /// groups.
        /// </summary>
        private List<TournamentTwoPair> _twoPairs = new List<TournamentTwoPair>();
        /// <summary>
        /// Keeps OnTimerTick from being added to Game.Timer twice. StartTimer sets it, and every
        /// place that removes the listener clears it.
        /// </summary>
        private bool _timerActive;

        public override void Open()
        {
            base.Open();
            
            // CloseCor removes all three subscriptions; GetNewSchedulerAndClose removes only the
            // schedule and join handlers.
            Game.ServerEventSystem.Add(ServerEvent.WorldTournamentSchedule, UpdateTourScheduler);
            Game.ServerEventSystem.Add(ServerEvent.WorldTournamentJoin, OnJoin);
            Game.ServerEventSystem.Add(ServerEvent.JoinTournamentError, OnJoinError);

            ShowGrid();
            
            Game.TutorController.WorldTournamentScheduleWindowOpen();
        }
        /// <summary>
        /// ReOpen runs Open again, so the subscriptions are added again and the grid is rebuilt.
        /// </summary>
        public override void ReOpen(object[] args)
        {
            Open();
        }

        private void ShowGrid()
        {
            var countryId = Game.State.WorldTournamentManager.CurrentTournamentParam.CountryID;
            // A country id of 0 or less means no tournament is set. All stage items are hidden,
            // and no grid, timer or reward step runs.
            if (countryId <= 0)
            {
                foreach (var tournamentStageItem in _stageItems)
                {
                    tournamentStageItem.gameObject.SetActive(false);
                }
                return;
            }
            Game.State.WorldTournamentManager.CreatePlayoffIfNeeded(countryId);
            
            _title.Alias = Game.Parameters.CountriesParams.GetCountryById(countryId).alias;
            // Rounds.Count - 1 is the last stage index shown. With 3 rounds and 5 stage items,
            // items 0 to 2 are initialized and items 3 and 4 are hidden.
            var lastRound = Game.State.WorldTournamentManager.CurrentTournamentParam.Rounds.Count - 1;
            for (var i = 0; i < _stageItems.Count; i++)
            {
                _stageItems[i].gameObject.SetActive(i <= lastRound);
                if (i <= lastRound)
                {
                    _stageItems[i].Init(Game.State.WorldTournamentManager.CurrentTournamentParam.GetRound(i));
                }
            }

            // The final pair is the root of the tree for pair id 0. Its children go into stage
            // item 1, their children into item 2, and so on.
            CreateTourScheduler(_finalPair);
            UpdateTourScheduler();
            
            Game.State.WorldTournamentManager.OpenRewardPlayer();
        }

        private void OnJoin(object obj = null)
        {
            ResetGrid();
        }

        private void OnJoinError(object obj = null)
        {
            _stateBtn.ButtonEnabled = true;
        }

        public override void Close(bool removeFromStack = true)
        {
            // The rotation reset happens at once; the rest of the close waits one frame in
            // CloseCor.
            _medal.ResetRotation();
            StartCoroutine(CloseCor(removeFromStack));
        }
        
        private System.Collections.IEnumerator CloseCor(bool removeFromStack)
        {
            yield return null;
            // Only the Lose and InGame statuses close directly, removing all three subscriptions
            // and the timer listener. Any other status goes through GetNewSchedulerAndClose, which
            // joins again and closes when the join event arrives.
            if (Game.State.WorldTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.Lose ||
                Game.State.WorldTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.InGame)
            {
                base.Close(removeFromStack);
                Game.ServerEventSystem.Remove(ServerEvent.WorldTournamentSchedule, UpdateTourScheduler);
                Game.ServerEventSystem.Remove(ServerEvent.WorldTournamentJoin, OnJoin);
                Game.ServerEventSystem.Remove(ServerEvent.JoinTournamentError, OnJoinError);

                Game.Timer.RemoveEventListener(0, OnTimerTick);
                _timerActive = false;
            }
            else
            {
                GetNewSchedulerAndClose();
            }
        }
        public void OnInfoClick()
        {
        }

        public void OnStateBtnClick()
        {
            // A cooldown of 0 or more makes the button act as a skip. It joins only when the
            // Boosters count is at least SkipCooldownCost; otherwise it opens the
            // not-enough-boosters window.
            if (Game.State.WorldTournamentManager.CooldownTime >= 0)
            {
                if (Game.State.GetResourceCount(ResourceType.Boosters) >=
                    Game.Parameters.WorldTourParameters.Options.SkipCooldownCost)
                {
                    Game.State.WorldTournamentManager.JoinTournament();
                }
                else
                {
                    Game.WindowsManager.OpenWindow(PrefabNames.NotEnoughBoosters);
                }
            }
            else
            {
                // The button stays disabled until a response arrives. OnJoinError re-enables it,
                // and so does UpdateStatePanel when the cooldown is not positive. With a null
                // opponent nothing else happens here.
                _stateBtn.ButtonEnabled = false;
                var opponent = Game.State.WorldTournamentManager.PlayerOpponent;
                if (opponent != null)
                {
                    if (Game.State.WorldTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.InGame)
                    {
                        Game.State.WorldTournamentManager.PlayWithOpponent();
                    }
                    else
                    {
                        GetNewSchedulerAndClose();
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the join handler. OnJoin, which rebuilds the grid, is removed and OnJoinAndClose
        /// is added, so the next join closes the window. JoinTournamentError stays subscribed, so a
        /// failed join still re-enables the button.
        /// </summary>
        private void GetNewSchedulerAndClose()
        {
            Game.Preloader.Show(Preloader.PreloaderType.Blur);
            Game.ServerEventSystem.Remove(ServerEvent.WorldTournamentSchedule, UpdateTourScheduler);
            Game.ServerEventSystem.Remove(ServerEvent.WorldTournamentJoin, OnJoin);
            Game.ServerEventSystem.Add(ServerEvent.WorldTournamentJoin, OnJoinAndClose);
            Game.State.WorldTournamentManager.JoinTournament();
        }
        
        private void OnJoinAndClose(object obj = null)
        {
            // The handler removes itself first so it runs once. Close then runs CloseCor again,
            // which checks the player status as it is after the join.
            Game.ServerEventSystem.Remove(ServerEvent.WorldTournamentJoin, OnJoinAndClose);
            Close();
        }
        
        protected override void OnCloseAnimationEnd()
        {
            // Returns every pooled pair before the base close handling runs.
            foreach (var twoPair in _twoPairs)
            {
                Game.GOPool.Push(twoPair);
            }
            _twoPairs.Clear();
            
            base.OnCloseAnimationEnd();
        }

        /// <summary>
        /// Initializes the given widget with the pair for id. It stops if either side of the pair
        /// is null or if stage has reached the number of stage items. Otherwise it pops a two-pair
        /// widget into stage item stage and recurses into its First and Second with the child ids.
        /// With 3 stage items, the root places a widget in item 1, its children place widgets in
        /// item 2, and the grandchildren at stage 3 stop after Init.
        /// </summary>
        private void CreateTourScheduler(TournamentOpponentPair pair, int id = 0, int stage = 1)
        {
            var tourPair = Game.State.WorldTournamentManager.GetPair(id);
            pair.Init(tourPair);

            if (tourPair.First == null || tourPair.Second == null)
                return;
            
            if (stage >= _stageItems.Count)
                return;
            
            var twoPair = Game.GOPool.PopOrCreate<TournamentTwoPair>(PrefabNames.TournamentTwoPair, _stageItems[stage].ItemsGroup.transform);
            // Resets the scale to one after the widget is parented under the stage group.
            twoPair.transform.localScale = Vector3.one;
            _twoPairs.Add(twoPair);

            // The stage is raised before recursing, so both children are built one stage deeper.
            stage++;
            
            CreateTourScheduler(twoPair.First, tourPair.First.Id, stage);
            CreateTourScheduler(twoPair.Second, tourPair.Second.Id, stage);
        }
        
        private void UpdateTourScheduler(object obj = null)
        {
            // A Win status selects background style index 1 and removes the progress bar spacing.
            var win = Game.State.WorldTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.Win;
            _bgStyle.UpdateStyle(win ? 1 : 0);
            _progressGroup.spacing = win ? 0 : _defaultProgressBarSpacing;
            
            _shopPackReward.Init(Game.State.WorldTournamentManager.GetShopPackRewardParams());
            
            // The medal is shown greyed when the status is Lose.
            _medal.UpdateMedal(Game.State.WorldTournamentManager.CurrentTournamentParam.CountryID, Game.State.WorldTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.Lose);
            
            _finalPair.UpdateInfo();
            foreach (var twoPair in _twoPairs)
            {
                twoPair.UpdateInfo();
            }
            
            // The loop is indexed by round count, so _stageItems must hold at least Rounds.Count
            // items or this throws.
            for (var i = 0; i <  Game.State.WorldTournamentManager.CurrentTournamentParam.Rounds.Count; i++)
            {
                _stageItems[i].UpdateInfo(Game.State.WorldTournamentManager.PlayerLastStage, false);
            }

            UpdateStatePanel();
        }
        
        /// <summary>
        /// Chooses one of three layouts. A positive cooldown shows the waiting info with a skip
        /// button; InGame shows the opponent with a start button; any other status shows a win or
        /// lose result.
        /// </summary>
        private void UpdateStatePanel()
        {
            var opponent = Game.State.WorldTournamentManager.PlayerOpponent;
            
            _recomendedInfo.gameObject.SetActive(false);
            
            if (Game.State.WorldTournamentManager.CooldownTime > 0)
            {
                // ожидание
                _opponentInfo.gameObject.SetActive(false);
                _stateContent.gameObject.SetActive(false);
                _recomendedInfo.gameObject.SetActive(true);
                
                _recomendedInfo.SetTop11Info(Game.State.WorldTournamentManager.CurrentTournamentParam.Top11);
                // After this, the timer keeps the time text updated on every tick.
                _recomendedInfo.SetTimeInfo(Game.State.WorldTournamentManager.CooldownTime);

                _stateBtnStyle.UpdateStyle(_greenButtonStyle);
                _stateBtnText.Alias = "pvp_tournament_skip_btn";
                _stateBtnText.Format(GameLogic.Utils.GetResourceIconBig(ResourceType.Boosters), Game.Parameters.WorldTourParameters.Options.SkipCooldownCost);
                // StartTimer does nothing if the timer is already running, so repeated schedule
                // events do not stack listeners.
                StartTimer();
            }
            else
            {
                // Re-enables the button that OnStateBtnClick disabled.
                _stateBtn.ButtonEnabled = true;
                if (Game.State.WorldTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.InGame)
                {
                    // можно начать турнир
                    _opponentInfo.gameObject.SetActive(true);
                    _stateContent.gameObject.SetActive(false);
                    _opponentInfo.Init(opponent);
                    
                    _stateBtnStyle.UpdateStyle(_greenButtonStyle);
                    _stateBtnText.Alias = "start";
                }
                else
                {
                    // результат
                    _opponentInfo.gameObject.SetActive(false);
                    _stateContent.gameObject.SetActive(true);

                    // Hides the timer's parent container in the result layout.
                    _stateTimer.transform.parent.gameObject.SetActive(false);
        
                    _stateText.fontSize = _resultStateTextSize;
                    _stateText.resizeTextMaxSize = _resultStateTextSize;
                    
                    _stateTextStyle.UpdateStyle();
                    if (Game.State.WorldTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.Win)
                    {
                        _stateText.Alias = "you_win";
                        _stateBtnText.Alias = "continue";
                        _stateBtnStyle.UpdateStyle(_greenButtonStyle);
                    }
                    else
                    {
                        _stateText.Alias = "you_lose";
                        _stateBtnText.Alias = "leave";
                        _stateBtnStyle.UpdateStyle(_blueButtonStyle);
                    }
                }
            }
        }

        private void StartTimer()
        {
            if (_timerActive)
                return;
            
            // One tick runs at once so the time is shown without waiting for the first timer
            // event.
            OnTimerTick();
            Game.Timer.AddEventListener(0, OnTimerTick);
            _timerActive = true;
        }
        
        private void OnTimerTick(ExtentionBehaviour.CallEventArgs obj = null)
        {
            // When the cooldown drops below 0, the listener removes itself and joins
            // automatically. The join event then rebuilds the grid through OnJoin, or closes the
            // window through OnJoinAndClose if that handler was swapped in.
            if (Game.State.WorldTournamentManager.CooldownTime >= 0)
                _recomendedInfo.SetTimeInfo(Game.State.WorldTournamentManager.CooldownTime);
            else
            {
                _timerActive = false;
                Game.Timer.RemoveEventListener(0, OnTimerTick);
                Game.State.WorldTournamentManager.JoinTournament();
            }
        }

        /// <summary>
        /// Rebuilds the grid after a join. It stops the timer so StartTimer can add the listener
        /// again, returns the pooled pairs so the tree is not duplicated, then repeats ShowGrid's
        /// stage and tree setup.
        /// </summary>
        public void ResetGrid()
        {
            Game.Timer.RemoveEventListener(0, OnTimerTick);
            _timerActive = false;
            
            foreach (var twoPair in _twoPairs)
            {
                Game.GOPool.Push(twoPair);
            }
            _twoPairs.Clear();
            
            var countryId = Game.State.WorldTournamentManager.CurrentTournamentParam.CountryID;
            Game.State.WorldTournamentManager.CreatePlayoffIfNeeded(countryId);
            
            _title.Alias = Game.Parameters.CountriesParams.GetCountryById(countryId).alias;
            var lastRound = Game.State.WorldTournamentManager.CurrentTournamentParam.Rounds.Count - 1;
            for (var i = 0; i < _stageItems.Count; i++)
            {
                _stageItems[i].gameObject.SetActive(i <= lastRound);
                if (i <= lastRound)
                {
                    _stageItems[i].Init(Game.State.WorldTournamentManager.CurrentTournamentParam.GetRound(i));
                }
            }

            CreateTourScheduler(_finalPair);
            UpdateTourScheduler();
        }
    }
}
