/*
 * Runs the match centre window. Open picks the locked or unlocked look, fills the world tour block
 * and the three won-tournament tier counters, and builds one card per visible PvP tournament
 * event. While the window is open, a timer listener calls UpdateTourCards on each tick, so cards
 * are added, refreshed or closed as the visible events change. Building and part level server
 * events re-run the help prompts. Close removes all three listeners, and OnDestroy removes the
 * timer one. _pvpTourCards, keyed by event id, is the state shared by the open and tick paths.
 */
using static ExtentionBehaviour;
using Selravex.UI;
using ServerConnection;
using System.Collections;
using System.Collections.Generic;
using Tooltips;
using UIManager;
using UnityEngine;
using UnityEngine.UI;


namespace MatchCentre
{
    public class MatchCentreWindow : Window
    {
        [SerializeField] SelravexUIText _wtZoneName;
        [SerializeField] SelravexUIText _worldTourCounter;
        [SerializeField] Slider _worldTourProgress;
        [SerializeField] GameObject _worldTourCompletedLbl;
        [SerializeField] GameObject _worldTourCompletedIcon;
        [SerializeField] GameObject _worldTourPackIcon;
        [SerializeField] RewardsHintCreator _worldTourPackHint;
        [SerializeField] UIColorStyle _wtSliderStyle;
        [SerializeField] UIColorStyle _wtPackStyle;
        [SerializeField] UIColorStyle _wtPackBgStyle;
        [SerializeField] SelravexUIText _pvpTourTier1Counter;
        [SerializeField] SelravexUIText _pvpTourTier2Counter;
        [SerializeField] SelravexUIText _pvpTourTier3Counter;
        [SerializeField] SelravexUIButton _trophiesButton;
        [SerializeField] ScrollRect _scrollRect;
        [SerializeField] LayoutElement _contentLayoutElement;
        [SerializeField] WorldTourCard _worldTourCard;

        [SerializeField] GameObject _lock;
        [SerializeField] CanvasGroup _unlocked;
        [SerializeField] UIColorStyle _bgStyle;
        [SerializeField] SelravexUIText _lockLbl;

        [SerializeField] NotificationIcon _notificationIcon;
        /// <summary>
        /// Entries are added when an event becomes visible and removed when it disappears, either
        /// at once on open or later through the card's Close callback.
        /// </summary>
        Dictionary<long, PvPTourCard> _pvpTourCards = new Dictionary<long, PvPTourCard>();
        void OnDestroy()
        {
            Game.Timer.RemoveEventListener(0, OnTimerTick);
        }

        public override void Open()
        {
            base.Open();
            if (GameLogic.Utils.IsWTUnlock())
            {
                Unlock();
            }
            else
            {
                Lock();
            }
            // Elasticity stays at zero until SetElasticityNextFrame restores the saved value one
            // frame later, after it sets the content's minimum width.
            var elasticity = _scrollRect.elasticity;
            _scrollRect.elasticity = 0;
            StartCoroutine(SetElasticityNextFrame(elasticity));
            // A finished tour hides the zone and counter texts and shows the slider full, as 1 of
            // 1.
            if (Game.State.WorldTournamentManager.WorldTourCompleted)
            {
                _wtZoneName.gameObject.SetActive(false);
                _worldTourCounter.gameObject.SetActive(false);

                _worldTourPackIcon.SetActive(false);
                _worldTourCompletedLbl.SetActive(true);
                _worldTourCompletedIcon.SetActive(true);
                _worldTourProgress.maxValue = 1;
                _worldTourProgress.value = 1;
                _wtSliderStyle.UpdateStyle(1);
            }
            else
            {
                _wtZoneName.gameObject.SetActive(true);
                _worldTourCounter.gameObject.SetActive(true);

                _worldTourPackIcon.SetActive(true);
                _worldTourCompletedLbl.SetActive(false);
                _worldTourCompletedIcon.SetActive(false);

                var param = Game.State.WorldTournamentManager.CurrentTournamentParam;

                // Pack and country count come from the zone id, and the index comes from the
                // country id; with index 3 in a 5-country zone, the counter is formatted with (3,
                // 5) and the slider sits at 3 of 5.
                var packId = Game.Parameters.WorldTourParameters.PackIdInZone(param.ZoneID);
                var countriesCount = Game.Parameters.WorldTourParameters.CountriesCountInZone(param.ZoneID);
                var countryId = Game.Parameters.WorldTourParameters.CountryIdxInZone(param.CountryID);

                _wtZoneName.Alias = param.ZoneAlias;
                _worldTourCounter.Format(countryId, countriesCount);
                _worldTourProgress.maxValue = countriesCount;
                _worldTourProgress.value = countryId;
                _wtSliderStyle.UpdateStyle(0);
                _wtPackStyle.UpdateStyle(packId);
                _wtPackBgStyle.UpdateStyle(packId);

                _worldTourPackHint.Data.PackID = packId;
                _worldTourPackHint.Data.LeagueID = Game.State.LeagueManager.CurrentLeague;
            }

            // The three counter labels are passed by ref so the helper can fill them from the
            // won-tournament data.
            GameLogic.Utils.CountWonTournament(Game.DetailedProfile.PvpTournaments.WonTournaments,
                ref _pvpTourTier1Counter, ref _pvpTourTier2Counter, ref _pvpTourTier3Counter);

            _worldTourCard.Init();

            // With onOpen true, cards for vanished events are destroyed at once and new cards skip
            // their Open call.
            UpdateTourCards(true);
            // ReOpen runs Open again, so these registrations are made on every open; Close is
            // where they are removed.
            Game.Timer.AddEventListener(0, OnTimerTick);
            Game.ServerEventSystem.Add(ServerEvent.BuildingLevelChange, CheckHelps);
            Game.ServerEventSystem.Add(ServerEvent.ComplexPartLevelChange, CheckHelps);
            CheckHelps();
            Game.Preloader.Hide();
            UpdateNotificator();
        }

        /// <summary>
        /// Static, with an optional object parameter, so it can serve as a server event handler and
        /// also be called directly. It does nothing before the tutorial is complete and shows at
        /// most one help per call, World Tour before PvP Tour.
        /// </summary>
        static void CheckHelps(object o = null)
        {
            if (!Game.TutorController.IsTutorialComplete)
            {
                return;
            }

            if (GameLogic.Utils.IsWTUnlock() && !Game.TutorController.GetHelpStateInfo("World Tour Help").Complete)
            {
                Game.TutorController.ShowHelp("World Tour Help");
            }
            else if (GameLogic.Utils.IsPvPTournamentUnlock() && !Game.TutorController.GetHelpStateInfo("PVP Tour Help").Complete)
            {
                Game.TutorController.ShowHelp("PVP Tour Help");
            }
        }

        public override void ReOpen(object[] args)
        {
            Open();
        }

        public override void Close(bool removeFromStack = true)
        {
            base.Close(removeFromStack);
            Game.Timer.RemoveEventListener(0, OnTimerTick);
            Game.ServerEventSystem.Remove(ServerEvent.BuildingLevelChange, CheckHelps);
            Game.ServerEventSystem.Remove(ServerEvent.ComplexPartLevelChange, CheckHelps);
        }

        public void OnTrophiesClick()
        {
            Game.SceneLoader.LoadScene("HallOfFame");
        }

        public void OnEmptyTournamentClick()
        {
            UIManager.WindowsManager.OpenPopup<PopupInfoWindow>("coming_soon_tournament", null, true);
        }

        /// <summary>
        /// Closes the windows and focuses the world view on the building named in the lock label.
        /// </summary>
        public void OnLockClick()
        {
            Game.WindowsManager.CloseWindows(true);

            var param = Game.Parameters.GlobalParams.MatchCenterWindowLock;
            BuildingWorldView.Focus(param.Id, true);
        }

        /// <summary>
        /// Runs one frame after Open so the scroll rect's width is read a frame later; the content
        /// is made at least that wide before elasticity is restored.
        /// </summary>
        IEnumerator SetElasticityNextFrame(float el)
        {
            yield return null;
            _contentLayoutElement.minWidth = _scrollRect.transform.rectTransform().rect.width;
            _scrollRect.elasticity = el;
        }

        void OnTimerTick(CallEventArgs obj)
        {
            UpdateTourCards();
        }

        void UpdateTourCards(bool onOpen = false)
        {
            // The lock is re-checked on every tick, so the window can unlock while open; nothing
            // here locks it again.
            if (_lock.activeSelf && GameLogic.Utils.IsWTUnlock())
            {
                Unlock();
            }

            var hasNewCards = false;

            var events = Game.Parameters.TouramentEventsParam.VisibleEvents;
            // Looping over a copy lets entries be removed from _pvpTourCards during the loop,
            // which would throw if the live dictionary were being enumerated.
            var dic = new Dictionary<long, PvPTourCard>(_pvpTourCards);

            foreach (var item in dic)
            {
                // Find returns null when no visible event has this card's id, which marks the card
                // as stale.
                if (events.Find(e => e.EventId == item.Key) == null)
                {
                    if (onOpen)
                    {
                        Destroy(item.Value.gameObject);
                        _pvpTourCards.Remove(item.Key);
                        // A removal also counts as a change, so the remaining cards are re-indexed
                        // below.
                        hasNewCards = true;
                    }
                    else
                    {
                        item.Value.Close(id => { _pvpTourCards.Remove(id); });
                    }
                }
            }

            for (int i = 0; i < events.Count; i++)
            {
                var eventId = events[i].EventId;

                PvPTourCard card = null;
                if (_pvpTourCards.ContainsKey(eventId))
                {
                    card = _pvpTourCards[eventId];
                    card.UpdateUI();
                }
                else
                {
                    // A card missing from the dictionary is created under the content, initialised
                    // with its event and registered by id.
                    card = Game.AssetsManager.AddObject<PvPTourCard>(PrefabNames.CardPvPTour, _contentLayoutElement.transform);
                    card.Init(events[i]);
                    _pvpTourCards.Add(eventId, card);
                    if (!onOpen)
                    {
                        card.Open();
                    }
                    hasNewCards = true;
                }
            }


            // Cards are ordered by ascending EventID directly after the world tour card; with that
            // card at sibling index 2 and event ids 9 and 4, id 4 goes to index 3 and id 9 to
            // index 4.
            if (hasNewCards)
            {
                var idx = _worldTourCard.transform.GetSiblingIndex() + 1;
                var cards = new List<PvPTourCard>(_pvpTourCards.Values);
                cards.Sort((a, b) => { return a.EventID.CompareTo(b.EventID); });
                for (int i = 0; i < cards.Count; i++)
                {
                    cards[i].SiblingIndex = idx + i;
                }
            }


        }

        void Lock()
        {
            _lock.SetActive(true);
            var lockInfo = Game.Parameters.GlobalParams.MatchCenterWindowLock;
            var name = Localization.Get(Game.State.BuildingsManager.GetBuildingByID(lockInfo.Id).Parameters.Name);
            _lockLbl.Format(name, lockInfo.Level);

            // Alpha 0 with raycast blocking turned off hides the unlocked content and stops it
            // taking clicks while the lock shows.
            _unlocked.alpha = 0;
            _unlocked.blocksRaycasts = false;
            _bgStyle.UpdateStyle(1);
        }

        void Unlock()
        {
            _lock.SetActive(false);
            _unlocked.alpha = 1;
            _unlocked.blocksRaycasts = true;
            _bgStyle.UpdateStyle(0);
        }

        /// <summary>
        /// Counts won-tournament entries whose key has no stored shown count or whose count differs
        /// from it; with won {A:2, B:1} and shown {A:2}, the icon shows 1.
        /// </summary>
        void UpdateNotificator()
        {
            var newCupsCnt = 0;
            foreach (var pvpTourCount in Game.DetailedProfile.PvpTournaments.WonTournaments)
            {
                if (Game.Settings.ShownCups.TryGetValue(pvpTourCount.Key, out var shownCount) &&
                    pvpTourCount.Value == shownCount)
                {
                    continue;
                }
                ++newCupsCnt;
            }

            _notificationIcon.SetValue(newCupsCnt);
        }
    }
}
