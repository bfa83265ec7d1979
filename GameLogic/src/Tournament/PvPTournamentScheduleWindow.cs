/*
 * Drives the PvP tournament bracket screen. On opening it subscribes to tournament server events,
 * builds a tree of pooled pair widgets under the stage columns, loads a 3D cup drawn into a
 * texture, and fills a state panel whose text, button and timers follow the player's tournament
 * status. Server start and change events rerun UpdateTourScheduler, which refreshes every pair and
 * stage and then UpdateStatePanel; a successful join rebuilds the whole tree through ResetGrid.
 * Close removes the server handlers, the daily reset handler and the three timer callbacks, and
 * pooled widgets are returned once the close animation ends.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using GameLogic;
using Selravex.UI;
using ServerConnection;
using UIManager;
using UnityEngine;
using UnityEngine.UI;
using Utils = GameLogic.Utils;

namespace Tournament
{
    public class PvPTournamentScheduleWindow : Window
    {
        [SerializeField] private UIColorStyle _bgStyle;
        [SerializeField] private SelravexUIText _title;
        [SerializeField] private SelravexUIButton _backBtn;

        [SerializeField] private HorizontalLayoutGroup _progressGroup;
        [SerializeField] private List<TournamentStageItem> _stageItems;
        /// <summary>
        /// Spacing of the progress bar layout while the player hasn't won; UpdateTourScheduler sets
        /// it to 0 once the status is Win.
        /// </summary>
        [SerializeField] private int _defaultProgressBarSpacing = 4;
        [SerializeField] private TournamentOpponentPair _finalPair;
        [SerializeField] private TournamentOpponentInfoBox _opponentInfo;

        [SerializeField] private VerticalLayoutGroup _stateContent;
        [SerializeField] private SelravexUIText _stateText;
        [SerializeField] private UIColorStyle _stateTextStyle;
        /// <summary>
        /// Font size for waiting, cooldown and join messages; _resultStateTextSize is used instead
        /// for the win or lose text. Each value also caps the text's auto-resize size.
        /// </summary>
        [SerializeField] private int _defaultStateTextSize = 55;
        [SerializeField] private int _resultStateTextSize = 72;

        [SerializeField] private SelravexUIText _stateTimer;
        [SerializeField] private GameObject _stateTimerClock;

        [SerializeField] private SelravexUIButton _stateBtn;
        [SerializeField] private SelravexUIText _stateBtnText;
        [SerializeField] private UIButtonStyle _stateBtnStyle;
        [SerializeField] private ButtonStyle _greenButtonStyle;
        [SerializeField] private ButtonStyle _blueButtonStyle;
        [SerializeField] private ObjectRotation _cupRotator;
        
        [SerializeField] private Transform _cupMountPoint;
			[SerializeField] private RawImage _cupImg;
        [SerializeField] private TournamentShopPackRewardItem _shopPackReward;

        

        /// <summary>
        /// Guards StartTimer so OnTimerTick is registered once, even though UpdateStatePanel runs
        /// on every server change. It is cleared wherever that listener is removed.
        /// </summary>
        private bool _timerActive = false;

        /// <summary>
        /// Name of the cup currently instantiated in _cupData. Open compares it with the tier's cup
        /// so the 3D object is recreated only when the cup changes.
        /// </summary>
        private string _cupName = string.Empty;

        /// <summary>
        /// Pooled bracket widgets created by CreateTourScheduler. This window holds them until they
        /// are pushed back to Game.GOPool in OnCloseAnimationEnd or ResetGrid.
        /// </summary>
        private List<TournamentTwoPair> _twoPairs = new List<TournamentTwoPair>();
        private PvPTourCupData _cupData;

        /// <summary>
        /// Stays -1 until Open reads the manager's event id. It keys the free attempt count and the
        /// profile's stored tier.
        /// </summary>
        private int _eventId = -1;
        private TournamentEventParam _tournamentEventParam;

        public override void Open()
        {
            // Opening without arguments uses the manager's current tournament id and tier number,
            // in the order Open(args) reads them.
            Open(new object[] {Game.State.PvPTournamentManager.TournamentId, Game.State.PvPTournamentManager.TournamentTireNumber});
        }

        public override void Open(object[] args)
        {
            base.Open(args);

            // Both arguments must be boxed ints, otherwise these casts throw.
            int tourId = (int) args[0];
            int tireNumber = (int) args[1];

            _eventId = Game.State.PvPTournamentManager.TournamentEventId;

            // Registered here and removed in Close. Start and change events refresh the bracket, a
            // join rebuilds it, and a join error shows a popup.
            Game.ServerEventSystem.Add(ServerEvent.PvpTournamentStart, UpdateTourScheduler);
            Game.ServerEventSystem.Add(ServerEvent.PvpTournamentChange, UpdateTourScheduler);
            Game.ServerEventSystem.Add(ServerEvent.PvpTournamentsJoin, OnJoin);
            Game.ServerEventSystem.Add(ServerEvent.JoinTournamentError, OnJoinError);

            _tournamentEventParam = Game.Parameters.TouramentEventsParam.GetTournamentsEventsByEventId(_eventId);

            // The playoff must exist before CreateTourScheduler reads its pairs below.
            Game.State.PvPTournamentManager.CreatePlayoffIfNeeded(tourId, tireNumber);

            _title.Alias = Game.State.PvPTournamentManager.CurrentTournamentParam.Name;
					
					string cupName = Game.State.PvPTournamentManager.CurrentTournamentTierParam.Cup;
					// When reopening with the same tier cup the instantiated cup is reused.
					// Otherwise the old one is destroyed and the new one is loaded under the mount
					// point.
					if (_cupData == null || cupName != _cupName)
					{
						if (_cupData != null)
						{
							Destroy(_cupData.gameObject);
						}
						
						_cupName = cupName;
						_cupData = Game.AssetsManager.AddObject<PvPTourCupData>(ResourceNames.TourCups, _cupName, _cupMountPoint);
	            
						// The rotator spins the cup's mesh, and the cup's camera draws into the
						// RawImage's texture. The as cast yields null unless that texture is a
						// RenderTexture.
						_cupRotator.TargetTransform = _cupData.GetComponentInChildren<MeshRenderer>().transform;
						_cupData.Camera.targetTexture = _cupImg.texture as RenderTexture;
					}

            // Only as many stage columns as the first stage has rounds are shown. Example: 3
            // rounds gives lastStageIndex 2, so items 0 to 2 get their round prize data and the
            // rest are hidden.
            int lastStageIndex = Game.State.PvPTournamentManager.CurrentTournamentTierParam.Stages[0].Rounds.Count - 1;
            for (int i = 0; i < _stageItems.Count; i++)
            {
                _stageItems[i].gameObject.SetActive(i <= lastStageIndex);
                if (i <= lastStageIndex)
                {
                    _stageItems[i].Init(Game.State.PvPTournamentManager.CurrentTournamentTierParam.Stages[0].Rounds[i]);
                }
            }
            
            // Builds the bracket tree from the final pair outward, then paints it and the state
            // panel.
            CreateTourScheduler(_finalPair);
            UpdateTourScheduler();
            
            _shopPackReward.Init(Game.State.PvPTournamentManager.GetShopPackRewardParams());
            
            // Holds the profile's stored tier for this event, or 0 when the event has no entry.
            // The shop pack reward is hidden when that tier is at least the opened tier: a stored
            // 2 hides it for tier 2, but for tier 3 it stays as Init left it.
            int lastActiveTier = 0;
            if (Game.DetailedProfile.PvpTournaments.EventTiers.ContainsKey(_eventId))
            {
                lastActiveTier = Game.DetailedProfile.PvpTournaments.EventTiers[_eventId];
            }

            bool scheduleWithHigherTier = lastActiveTier >= tireNumber;
            if (scheduleWithHigherTier)
            {
                _shopPackReward.gameObject.SetActive(false);
            }

            // Removed in Close. A daily reset of free entries only needs the state panel redrawn.
            Game.State.PvPTournamentManager.OnResetDailyFreeEntries += OnResetDailyFreeEntries;
            Game.State.PvPTournamentManager.OpenRewardPlayer();
            Game.TutorController.PvPTournamentScheduleWindowOpen();
        }

        private void OnResetDailyFreeEntries()
        {
            UpdateStatePanel();
        }

        public override void ReOpen(object[] args)
        {
            base.ReOpen(args);

            // Reopening reruns the full Open path, and falls back to the manager's current
            // tournament when no arguments are passed.
            if (args == null)
                Open();
            else
                Open(args);
        }

        public override void Close(bool removeFromStack = true)
        {
            base.Close(removeFromStack);

            Game.ServerEventSystem.Remove(ServerEvent.PvpTournamentStart, UpdateTourScheduler);
            Game.ServerEventSystem.Remove(ServerEvent.PvpTournamentChange, UpdateTourScheduler);
            Game.ServerEventSystem.Remove(ServerEvent.PvpTournamentsJoin, OnJoin);
            Game.ServerEventSystem.Remove(ServerEvent.JoinTournamentError, OnJoinError);

            // Each of the three countdown handlers is removed, whichever was running. _timerActive
            // is reset so the next StartTimer registers again.
            Game.Timer.RemoveEventListener(0, OnTimerTick);
            Game.Timer.RemoveEventListener(0, OnTimerTickForUnactive);
            Game.Timer.RemoveEventListener(0, OnTimerTickToTourStart);
            Game.State.PvPTournamentManager.OnResetDailyFreeEntries -= OnResetDailyFreeEntries;
            _timerActive = false;
        }

        public void OnInfoClick()
        {
        }

        public void OnStateBtnClick()
        {
            // Disabled first so repeated taps can't send a second request. It is enabled again by
            // UpdateStatePanel after a server event, by the not-enough-boosters branch, or by
            // OnJoinError for error 10214.
            _stateBtn.ButtonEnabled = false;
            
            // With a ready opponent the button has two outcomes. While InGame it starts the match;
            // for any other status, such as a finished result, it leaves the tournament and closes
            // the window.
            if (Game.State.PvPTournamentManager.PlayerOpponent != null && Game.State.PvPTournamentManager.IsParticipantsReady())
            {
                if (Game.State.PvPTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.InGame)
                {
                    // The match countdown stops before the match is launched.
                    Game.Timer.RemoveEventListener(0, OnTimerTick);
                    _timerActive = false;

                    Game.State.PvPTournamentManager.PlayWithOpponent();
                }
                else
                {
                    Game.State.PvPTournamentManager.LeaveTournament();
                    Close();
                }
            }
            else if (_tournamentEventParam.IsActive)
            {
                if(Game.State.PvPTournamentManager.GetFreeAttempts(_eventId) > 0)
                {
                    Game.State.PvPTournamentManager.JoinPreparedTournament();
                }
				else if (Game.State.GetResourceCount(selrizo.ResourceType.Boosters) >= Game.State.PvPTournamentManager.CurrentTournamentTierParam.EntryPrice)
				{
					Game.State.PvPTournamentManager.JoinPreparedTournament();
				}
				else
				{
					Game.WindowsManager.OpenWindow(PrefabNames.NotEnoughBoosters);
					_stateBtn.ButtonEnabled = true;
				}
            }
            else
            {
                // When the event is inactive the button only closes the window.
                Close();
            }
        }


        /// <summary>
        /// Pooled two-pairs return to the pool only after the close animation. The list is cleared
        /// so a later Open starts from an empty tree.
        /// </summary>
        protected override void OnCloseAnimationEnd()
        {
            foreach (TournamentTwoPair tournamentTwoPair in _twoPairs)
            {
                Game.GOPool.Push(tournamentTwoPair);
            }
            
            _twoPairs.Clear();
            
            base.OnCloseAnimationEnd();
        }

        /// <summary>
        /// Outside a match, leaving the screen puts MatchCentre on the Main stack if it is absent
        /// and leaves the tournament. While InGame and still in a tournament, MatchCentre is taken
        /// off the stack instead.
        /// </summary>
        public override void Back()
        {
            if (Game.State.PvPTournamentManager.CurrentPlayerStatus != TournamentPlayerStatus.InGame)
            {
                if (!Game.WindowsManager.ContainsInStack(PrefabNames.MatchCentre))
                {
                    Game.WindowsManager.AddToStack("Main", PrefabNames.MatchCentre, true);
                }
                
                Game.State.PvPTournamentManager.LeaveTournament();
            }
            else if (Game.State.PvPTournamentManager.IsInTournament)
            {
                Game.WindowsManager.RemoveFromStack(PrefabNames.MatchCentre);
            }
            
            base.Back();
        }

        /// <summary>
        /// Recursively binds a pair widget to the manager's pair with the given id. If that pair
        /// has both First and Second links, it pops a two-pair widget into this stage's column and
        /// recurses into its halves with the linked ids at stage + 1. Recursion stops at a pair
        /// missing a link, or once stage reaches _stageItems.Count. Example with three stage items:
        /// the final spawns one two-pair in column 1, each half spawns one in column 2, and the
        /// four pairs there are bound but spawn nothing, giving three two-pairs.
        /// </summary>
        private void CreateTourScheduler(TournamentOpponentPair pair, int id = 0, int stage = 1)
        {
            TournamentParticipantPair pairData = Game.State.PvPTournamentManager.GetPair(id);
            // Init runs before the stop checks, so the deepest pairs still get their data.
            pair.Init(pairData);

            if (pairData.First == null || pairData.Second == null) return;
    
            if (stage >= _stageItems.Count) return;
    
            TournamentTwoPair twoPair =
                Game.GOPool.PopOrCreate<TournamentTwoPair>(PrefabNames.TournamentTwoPair, _stageItems[stage].ItemsGroup.transform);
            _twoPairs.Add(twoPair);

            stage++;
            CreateTourScheduler(twoPair.First, pairData.First.Id, stage);
            CreateTourScheduler(twoPair.Second, pairData.Second.Id, stage);
        }

        /// <summary>
        /// The parameter is unused; it lets the method serve as a server event handler. It
        /// refreshes pairs and stages from the current manager state and ends with the state panel.
        /// </summary>
        private void UpdateTourScheduler(object obj = null)
        {
            PvPTournamentManager tournamentManager = Game.State.PvPTournamentManager;

            bool isPlayerWinner = tournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.Win;
            
            // The background and progress spacing switch on whether the player has won the
            // tournament.
            _bgStyle.UpdateStyle(isPlayerWinner ? 1 : 0);

            _progressGroup.spacing = isPlayerWinner ? 0 : _defaultProgressBarSpacing;
            _finalPair.UpdateInfo();

            foreach (TournamentTwoPair twoPair in _twoPairs)
            {
                twoPair.UpdateInfo();
            }

            // Loops over the round count rather than _stageItems.Count, so only the shown stage
            // columns are refreshed.
            for (int i = 0; i < tournamentManager.CurrentTournamentTierParam.Stages[0].Rounds.Count; i++)
            {
                _stageItems[i].UpdateInfo(tournamentManager.PlayerLastStage, true);
            }

            UpdateStatePanel();
        }

        /// <summary>
        /// A successful join rebuilds the bracket for the joined tournament.
        /// </summary>
        private void OnJoin(object obj = null)
        {
            ResetGrid();
        }

        private void OnJoinError(object obj = null)
        {
           // Error 10214 re-enables the button and shows an informational popup. Any other code
           // shows a popup wired to Game.Reinit.StartReinit and leaves the button disabled.
           SFSProtocolResponse response = obj as SFSProtocolResponse;

            int error = (int)response.Code;

            if (error == 10214)
            {
                _stateBtn.ButtonEnabled = true;
                WindowsManager.OpenPopup<PopupInfoWindow>(
                    new object[]
                        {"tech_works_soon", null, true, false, ResourceNames.NoSound});
            }
            else
            {
                WindowsManager.OpenPopup<PopupInfoWindow>(
                    new object[] {"something_goes_wrong", (Action)(Game.Reinit.StartReinit), false, true, ResourceNames.NopeSound});
            }
        }

        /// <summary>
        /// Chooses the panel content from the opponent, the player status and the event state. The
        /// first branch needs an opponent and ready participants, and while InGame it also needs
        /// the opponent's TeamInfo, which TournamentOpponentInfoBox.Init reads.
        /// </summary>
        private void UpdateStatePanel()
        {
            ClientTournamentParticipant opponent = Game.State.PvPTournamentManager.PlayerOpponent;
            
            if (opponent != null && (opponent.TeamInfo != null || Game.State.PvPTournamentManager.CurrentPlayerStatus != TournamentPlayerStatus.InGame) && Game.State.PvPTournamentManager.IsParticipantsReady())
            {
                _stateBtn.ButtonEnabled = true;
                
                if (Game.State.PvPTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.InGame)
                {
                    _opponentInfo.gameObject.SetActive(true);
                    _stateContent.gameObject.SetActive(false);

                    _opponentInfo.Init(opponent);
                    _stateBtnStyle.UpdateStyle(_greenButtonStyle);
                    _stateBtnText.Alias = "start_match_timer";
                    
                    StartTimer();
                }
                else
                {
                    // Every status other than InGame lands in this result view, and only Win
                    // counts as a win. Lose and any other status show the leave button.
                    _opponentInfo.gameObject.SetActive(false);
                    _stateContent.gameObject.SetActive(true);
                    _stateTimer.transform.parent.gameObject.SetActive(false);
                    _stateText.fontSize = _resultStateTextSize;
                    _stateText.resizeTextMaxSize = _resultStateTextSize;

                    _stateTextStyle.UpdateStyle(0);
                    
                    if (Game.State.PvPTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.Win)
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
            else
            {
                _opponentInfo.gameObject.SetActive(false);
                _stateContent.gameObject.SetActive(true);
                
                _stateText.fontSize = _defaultStateTextSize;
                _stateText.resizeTextMaxSize = _defaultStateTextSize;
                // During cooldown the timer counts down to activation, and OnTimerTickForUnactive
                // redraws this panel once that time runs out.
                if (!_tournamentEventParam.IsActive)
                {
                    _stateTimer.transform.parent.gameObject.SetActive(false);
                    _stateText.Alias = "cooldown_wt";

                    _stateBtnText.Alias = "start";
                    _stateTimerClock.SetActive(false);
                    _stateTimer.transform.parent.gameObject.SetActive(true);
                    _stateBtn.ButtonEnabled = false;
                    OnTimerTickForUnactive();
                    Game.Timer.AddEventListener(0, OnTimerTickForUnactive);
                }
                else
                {
                    // Once entered, the button stays disabled. The panel either waits for the
                    // opponent or, before the tournament starts, shows a countdown to the start.
                    if (Game.State.PvPTournamentManager.IsInTournament)
                    {
                        _stateTextStyle.UpdateStyle(1);
                        
                        _stateBtnText.Alias = "start";
                        _stateBtn.ButtonEnabled = false;

                        if (Game.State.PvPTournamentManager.IsTournamentStarted && Game.State.PvPTournamentManager.IsParticipantsReady())
                        {
                            _stateTimer.transform.parent.gameObject.SetActive(false);
                            _stateText.Alias = "waiting_for_opponent";
                        }
                        else
                        {
                            _stateText.Alias = "searching_for_opponents";
                            _stateTimerClock.SetActive(true);
                            OnTimerTickToTourStart();
                            Game.Timer.AddEventListener(0, OnTimerTickToTourStart);
                            _stateTimer.transform.parent.gameObject.SetActive(true);
                        }
                    }
                    else if (Game.State.PvPTournamentManager.GetFreeAttempts(_eventId) > 0)
                    {
                        _stateTimer.transform.parent.gameObject.SetActive(false);
                        _stateText.Alias = "free_attempt";
                        _stateText.Format(Game.State.PvPTournamentManager.GetFreeAttempts(_eventId));
                        _stateTextStyle.UpdateStyle(0);
                        
                        _stateBtnText.Alias = "join";
                        _stateBtn.ButtonEnabled = true;
                        _stateBtnStyle.UpdateStyle(_greenButtonStyle);
                    }
                    else
                    {
                        _stateTimer.transform.parent.gameObject.SetActive(false);
                        _stateText.Alias = "free_attempt_tomorrow";
                        _stateTextStyle.UpdateStyle(1);
                        
                        _stateBtnText.Alias = "pvp_tournament_skip_btn";
                        _stateBtnText.Format(Utils.GetResourceIconBig(selrizo.ResourceType.Boosters), Game.State.PvPTournamentManager.CurrentTournamentTierParam.EntryPrice);
                        _stateBtn.ButtonEnabled = true;
                        _stateBtnStyle.UpdateStyle(_greenButtonStyle);
                    }
                }
            }
        }
        
        /// <summary>
        /// Draws once right away so the label doesn't wait for the first tick.
        /// </summary>
        private void StartTimer()
        {
            if (_timerActive) return;
            
            OnTimerTick();
            Game.Timer.AddEventListener(0, OnTimerTick);
            _timerActive = true;
        }

        /// <summary>
        /// After the tournament starts, writes the time left into the start button's label, clamped
        /// at 0 (-5 shows as 0). Before the start, the state timer gets a fixed value.
        /// </summary>
        private void OnTimerTick(ExtentionBehaviour.CallEventArgs obj = null)
        {
            if (Game.State.PvPTournamentManager.IsTournamentStarted)
            {
                long opponentTime =  Game.State.PvPTournamentManager.TimeLeftToOpenBuilder;
                _stateBtnText.Format(Utils.FormatTime(opponentTime > 0 ? opponentTime : 0));
            }
            else
            {
                Utils.FormatTime(300L, _stateTimer);
            }
        }

        /// <summary>
        /// Shows the time to the tournament start while it is non-negative. After that it
        /// unsubscribes itself and leaves the last shown value.
        /// </summary>
        private void OnTimerTickToTourStart(ExtentionBehaviour.CallEventArgs obj = null)
        {
            if (Game.State.PvPTournamentManager.GetTournamentStartTime >= 0)
            {
                Utils.FormatTime(Game.State.PvPTournamentManager.GetTournamentStartTime, _stateTimer);
            }
            else
            {
                Game.Timer.RemoveEventListener(0, OnTimerTickToTourStart);
            }
        }

        /// <summary>
        /// Shows the time to event activation. When the time goes negative it redraws the state
        /// panel and unsubscribes.
        /// </summary>
        private void OnTimerTickForUnactive(ExtentionBehaviour.CallEventArgs obj = null)
        {
            if (_tournamentEventParam.TimeToActivate >= 0)
            {
                Utils.FormatTime(_tournamentEventParam.TimeToActivate, _stateTimer);
            }
            else
            {
                UpdateStatePanel();
                Game.Timer.RemoveEventListener(0, OnTimerTickForUnactive);
            }
        }

       

        /// <summary>
        /// Rebuilds after a join. It stops the match timer, returns the old tree to the pool, and
        /// recreates the playoff from the manager's current tournament id and tier rather than
        /// Open's arguments. It then reinitialises the stage columns and rebuilds and repaints the
        /// bracket.
        /// </summary>
        public void ResetGrid()
        {
            Game.Timer.RemoveEventListener(0, OnTimerTick);
            
            _timerActive = false;

            foreach (TournamentTwoPair twoPair in _twoPairs)
            {
                Game.GOPool.Push(twoPair);
            }

            _twoPairs.Clear();

            int tourid = Game.State.PvPTournamentManager.TournamentId;
            int tireNumber = Game.State.PvPTournamentManager.TournamentTireNumber;

            Game.State.PvPTournamentManager.CreatePlayoffIfNeeded(tourid, tireNumber);

            int lastStageIndex = Game.State.PvPTournamentManager.CurrentTournamentTierParam.Stages[0].Rounds.Count - 1;
            for (int i = 0; i < _stageItems.Count; i++)
            {
                _stageItems[i].gameObject.SetActive(i <= lastStageIndex);
                if (i <= lastStageIndex)
                {
                    _stageItems[i].Init(Game.State.PvPTournamentManager.CurrentTournamentTierParam.Stages[0].Rounds[i]);
                }
            }

            CreateTourScheduler(_finalPair);
            UpdateTourScheduler();
            // Removing before adding keeps a single subscription of this handler, however often
            // ResetGrid runs.
            Game.State.PvPTournamentManager.OnResetDailyFreeEntries -= OnResetDailyFreeEntries;
            Game.State.PvPTournamentManager.OnResetDailyFreeEntries += OnResetDailyFreeEntries;
        }
    }
}
