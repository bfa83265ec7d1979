/*
 * Shows the global or local top-100 leaderboard as a scroll list, with a separate row for the
 * current player and a countdown to the next refresh. Open resets to the global tab and subscribes
 * to the leaderboard-update event, the nickname-purchase event and a timer. It then either fills
 * the list at once or, once the countdown has run out, lets OnTimerTick show a blur preloader and
 * ask the manager for new data. The LeaderboardsUpdate event then reaches UpdateContent, which
 * hides the preloader and rebuilds the rows from pooled elements. Clear undoes Open by returning
 * the rows to the pool and removing the subscriptions.
 */
using System.Collections.Generic;
using GameLogic;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class Top100Players : MonoBehaviour
    {
        [SerializeField] private Transform _content;
        [SerializeField] private ScrollRect _scrollRect;
        [SerializeField] private SelravexUIToggle _globalToggle;
        [SerializeField] private SelravexUIToggle _localToggle;
        [SerializeField] private FlagItem _localFlag;
        [SerializeField] private SelravexUIText _timerText;
        [SerializeField] private TopSelfPlayerElement _playerElement;

        /// <summary>
        /// Which leaderboard is shown; Open sets it to Global and OnToggleChange switches it before
        /// each refill.
        /// </summary>
        private Top100RatingType _type;
        /// <summary>
        /// Rows taken from Game.GOPool; UpdateContent grows or shrinks this list to match the item
        /// count, and Clear pushes all of them back.
        /// </summary>
        private List<TopPlayerElement> _topPlayerElements = new List<TopPlayerElement>();

        public void OnDestroy()
        {
            Game.ServerEventSystem.Remove(ServerEvent.PurchaseNickname, OnNicknameChanged);
            Game.ServerEventSystem.Remove(ServerEvent.LeaderboardsUpdate, UpdateContent);
            Game.Timer.RemoveEventListener(0, OnTimerTick);
        }

        public void Open()
        {
            // reset ui
            _globalToggle.isOn = true;
            _type = Top100RatingType.Global;
            _localFlag.FlagID = Game.ClubInfo.CountryId;

            // With time left the cached data is still current, so it is drawn now; otherwise the
            // OnTimerTick call below requests fresh data and the list is drawn when
            // LeaderboardsUpdate arrives.
            if (Game.State.Top100Manager.GetTop100Players(_type).TimeToUpdate > 0)
            {
                UpdateContent();
            }

            Game.ServerEventSystem.Add(ServerEvent.LeaderboardsUpdate, UpdateContent);
            Game.ServerEventSystem.Add(ServerEvent.PurchaseNickname, OnNicknameChanged);
            Game.Timer.AddEventListener(0, OnTimerTick);
            // Called directly so the timer text, or the refresh request, happens without waiting
            // for the first tick.
            OnTimerTick();
        }

        public void Clear()
        {
            foreach (var pos in _topPlayerElements)
            {
                Game.GOPool.Push(pos);
            }
            _topPlayerElements.Clear();
            Game.ServerEventSystem.Remove(ServerEvent.LeaderboardsUpdate, UpdateContent);
            Game.ServerEventSystem.Remove(ServerEvent.PurchaseNickname, OnNicknameChanged);
            Game.Timer.RemoveEventListener(0, OnTimerTick);
        }

        /// <summary>
        /// Called from the toggles; both branches redraw from the manager's cached data for the
        /// chosen type without asking the server.
        /// </summary>
        public void OnToggleChange()
        {
            if (_globalToggle.isOn)
            {
                _type = Top100RatingType.Global;
                UpdateContent();
            }
            else    // local
            {
                _type = Top100RatingType.Local;
                UpdateContent();
            }
        }

        public void OnTimerTick(ExtentionBehaviour.CallEventArgs args=null)
        {
            var leaderboard = Game.State.Top100Manager.GetTop100Players(_type);
            // While time remains only the countdown text changes; at zero the timer and self row
            // are hidden behind the preloader until UpdateContent turns them back on.
            if (leaderboard.TimeToUpdate > 0)
            {
                _timerText.Format(Utils.FormatTime(leaderboard.TimeToUpdate, "time"));
            }
            else
            {
                _timerText.gameObject.SetActive(false);
                _playerElement.gameObject.SetActive(false);
                Game.Preloader.Show(Preloader.PreloaderType.Blur);
                Game.State.Top100Manager.UpdateLeaderBoards();
            }
        }

        /// <summary>
        /// Handler for LeaderboardsUpdate and for the direct calls; the parameter is ignored.
        /// </summary>
        private void UpdateContent(object obj = null)
        {
            Game.Preloader.Hide();
            // Fill list
            var leaderboard = Game.State.Top100Manager.GetTop100Players(_type);
            _timerText.gameObject.SetActive(true);
            _playerElement.gameObject.SetActive(true);

            var items = leaderboard.Items;
            // Surplus rows are pushed back to the pool from the end, so 100 rows for 40 items
            // returns 60; missing rows are then taken or created under _content, leaving the count
            // equal to items.Count.
            while (_topPlayerElements.Count > items.Count)
            {
                var elem = _topPlayerElements[_topPlayerElements.Count - 1];
                Game.GOPool.Push(elem);
                _topPlayerElements.RemoveAt(_topPlayerElements.Count - 1);
            }
            while (_topPlayerElements.Count < items.Count)
            {
                _topPlayerElements.Add(Game.GOPool.PopOrCreate<TopPlayerElement>(PrefabNames.TopPlayerElement, _content));
            }

            for (var i = 0; i < items.Count; i++)
            {
                // Places are 1-based: items[0] is shown as place 1.
                _topPlayerElements[i].UpdateData(i + 1, items[i]);
            }

            var selfPlace = leaderboard.GetSelfPlace(Game.DetailedProfile.ProfileId);
            var selfItem = leaderboard.GetSelfInList(Game.DetailedProfile.ProfileId);
            // When the player is not among the items, a row is built for them, and its rating
            // change is worked out from the previous place and the current one.
            if (selfItem == null)
            {
                selfItem = Top100PlayerItem.CreatePlayerItem();
                selfItem.UpdateRatingChange(leaderboard.PrevPlayerPlace, selfPlace);
            }

            _playerElement.UpdateData(selfPlace, selfItem);
            // A value of 1 scrolls the list back to the top.
            _scrollRect.verticalNormalizedPosition = 1;
        }

        private void OnNicknameChanged(object obj)
        {
            // Re-reads the country flag and reruns the tick, so the countdown or a refresh follows
            // the purchase.
            _localFlag.FlagID = Game.ClubInfo.CountryId;
            OnTimerTick();
        }
    }
}
