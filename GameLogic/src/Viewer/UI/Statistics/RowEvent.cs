/*
 * Shows one row of the statistics event list. A row has a time label, two EventRowTeamData halves
 * and a row style. StatisticEventList creates rows and alternates their style. A row hides until
 * playback reaches its event's frame, reports clicks through OnRowClick, and switches to the
 * selected style when chosen. It is matched to a GameEvent by comparing the stored event with ==.
 */
using System;
using Library11x11;
using Viewer.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Viewer.UI.Statistics
{
    public class RowEvent : MonoBehaviour, IEquatable<GameEvent>
    {
        [SerializeField]
        Text _time;

        [SerializeField]
        private UIColorStyle _style = null;

        [SerializeField]
        private EventRowTeamData _homeData = null;

        [SerializeField]
        private EventRowTeamData _opponentData = null;

        public event Action<GameEvent> OnRowClick;

        [SerializeField]
        private GameEvent _event;

        public void SetupRow(GameEvent gameEvent, TimeNumber timeNumber, bool playerTeamIsHome, Rows style = Rows.even)
        {
            // The style is remembered so SelectState can restore it after a row is deselected.
            _rowNormalStyle = style;
            _style.UpdateStyle((int)_rowNormalStyle);
            _event = gameEvent;
            _time.text = GameLogic.Utils.FormatEventTime(gameEvent.GameEventParams.Minute, timeNumber);
            // The player's half gets the player's side and the other half gets the opposite side.
            // Only the initiator's half then stays visible.
            _homeData.UpdateInfo(gameEvent, playerTeamIsHome ? TeamType.HOME : TeamType.GUEST);
            _opponentData.UpdateInfo(gameEvent, playerTeamIsHome ? TeamType.GUEST : TeamType.HOME);
        }

        /// <summary>
        /// Goal overload: runs the normal setup first, then writes the score onto the scoring
        /// team's half.
        /// </summary>
        public void SetupRow(GameEvent gameEvent, TimeNumber timeNumber, bool playerTeamIsHome, GoalEventParams param, Rows style = Rows.even)
        {
            this.SetupRow(gameEvent, timeNumber, playerTeamIsHome, style);
            // For example, with the player at home and InitiatorTeam HOME, the score goes on
            // _homeData; an away goal goes on _opponentData.
            if (param.InitiatorTeam == (playerTeamIsHome ? TeamType.HOME : TeamType.GUEST))
            {
                _homeData.UpdateScoreInfo(param.Scores, playerTeamIsHome);
            }
            else
            {
                _opponentData.UpdateScoreInfo(param.Scores, playerTeamIsHome);
            }
        }

        public void OnRowEventClick()
        {
            if (OnRowClick != null)
            {
                OnRowClick(_event);
            }
        }

        public bool Equals(GameEvent other)
        {
            return (this._event == other);
        }

        /// <summary>
        /// A row is shown once its event frame is at or before the current frame. An event at frame
        /// 120 stays hidden at frame 100 and appears at frame 120. The activeSelf checks skip
        /// SetActive calls that would not change anything.
        /// </summary>
        public void UpdateVisibility(int curFrame)
        {
            if (_event.FrameNumber <= curFrame)
            {
                if (!gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                }
            }
            else
            {
                if (gameObject.activeSelf)
                {
                    gameObject.SetActive(false);
                }
            }
        }

        private Rows _rowNormalStyle;
        private const Rows SELECT_STYLE = Rows.selected;

        /// <summary>
        /// Passing false restores the alternating style stored by SetupRow.
        /// </summary>
        public void SelectState(bool state)
        {
            _style.UpdateStyle(state ? (int)SELECT_STYLE : (int)_rowNormalStyle);
        }
    }
}
