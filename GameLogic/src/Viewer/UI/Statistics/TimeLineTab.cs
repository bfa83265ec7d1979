/*
 * Links the timeline and the event list for one match. Clicking a list row highlights the matching
 * timeline marker, and UpdateUI moves both to the same playback frame.
 */
using GameLogic;
using Library11x11;
using UnityEngine;
using UnityEngine.UI;

namespace Viewer.UI.Statistics
{
    public class TimeLineTab : MonoBehaviour
    {
        [SerializeField]
        private TimelineController _timeline = null;

        [SerializeField]
        private StatisticEventList _eventList = null;

        public void SetupTimeline(Match match)
        {
            this._timeline.SetupTimeline(match.CurrentCountFrameInMatch, match.TimeRecords);
            this._timeline.SetupShirt(match.PlayerTeam.GetTshirt(), match.OpponentTeam.GetTshirt());
            // The player is treated as home when the opponent is the guest.
            this._eventList.Setup(match.TimeRecords, match.OpponentTeam.IsGuest);
            this._eventList.AddRowsClickListener(_timeline.HightLightEvent);
        }

        public void UpdateUI(int timeControllerFrame)
        {
            this._timeline.UpdateTimeline(timeControllerFrame);
            this._eventList.UpdateEventList(timeControllerFrame);
        }
    }
}
