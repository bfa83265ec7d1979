/*
 * Builds the match event list from time records, creating one RowEvent per GameEvent whose type is
 * in the filter. Periods and events already built are skipped, so calling Setup again only adds
 * new ones. Row clicks go through RiseOnRowClick to one listener. UpdateEventList reveals rows up
 * to the current frame and hides the no-events label once any row is visible. Select highlights
 * one row.
 */
using System;
using System.Collections.Generic;
using GameLogic;
using Library11x11;
using Viewer;
using Viewer.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Viewer.UI.Statistics
{
    public class StatisticEventList : MonoBehaviour
    {
        [SerializeField]
        private GameObject _noEventLbl = null;

        [SerializeField]
        private Transform _eventContainer = null;

        private Action<GameEvent> _onRowClick;

        /// <summary>
        /// Keyed by event, so an event is never given two rows. The same map drives visibility and
        /// selection.
        /// </summary>
        private Dictionary<GameEvent, RowEvent> _eventRows = new Dictionary<GameEvent, RowEvent>();
        /// <summary>
        /// Unlike the timeline markers, this filter includes substitutions, so they appear in the
        /// list but not on the timeline.
        /// </summary>
        private readonly List<GameEventType> _eventFilter = new List<GameEventType>
            {
                GameEventType.GOAL,
                GameEventType.MINOR_INJURY,
                GameEventType.RED_CARD,
                GameEventType.SECOND_YELLOW_CARD,
                GameEventType.SERIUOS_INJURY,
                GameEventType.SUBSTITUTION,
                GameEventType.YELLOW_CARD,
                GameEventType.PENALTY,
            };

        /// <summary>
        /// A period whose TimeNumber is listed here is skipped entirely in later Setup calls.
        /// </summary>
        private List<TimeNumber> _setupTimeNumbers = new List<TimeNumber>();

        /// <summary>
        /// The flag is static, so the alternation is shared by every list and carries over between
        /// setups. The first row gets style 0, the next style 1, and so on.
        /// </summary>
        private static bool _rowSelected = true;

        public void Setup(IEnumerable<TimeRecord> timeRecords, bool isPlayerTeamIsHome)
        {
            foreach (var timeRecord in timeRecords)
            {
                if (_setupTimeNumbers.Contains(timeRecord.TimeNumber))
                {
                    continue;
                }

                InstantiateEvents(timeRecord, isPlayerTeamIsHome);
                _setupTimeNumbers.Add(timeRecord.TimeNumber);
            }
        }

        public void AddRowsClickListener(Action<GameEvent> action)
        {
            // Replaces any earlier listener; only one action is kept.
            _onRowClick = action;
        }

        public void RiseOnRowClick(GameEvent gameEvent)
        {
            _onRowClick.InvokeSafe(gameEvent);
        }

        private void InstantiateEvents(TimeRecord timeRecord, bool isPlayerTeamIsHome)
        {
            foreach (var gameEvent in timeRecord.GameEvents)
            {
                var ge = gameEvent as GameEvent;
                // Entries that are not GameEvent, already have a row, or are filtered out are
                // skipped.
                if (ge == null || _eventRows.ContainsKey(ge) || !_eventFilter.Contains(ge.EventType))
                {
                    continue;
                }

                var row = Game.AssetsManager.AddObject<RowEvent>(PrefabNames.StatisticEventRow, _eventContainer);
                if (ge.EventType == GameEventType.GOAL)
                {
                    var goalParam = ge.GameEventParams as GoalEventParams;
                    // Goals use the overload that also writes the score onto the scoring half.
                    row.SetupRow(ge, timeRecord.TimeNumber, isPlayerTeamIsHome, goalParam, (Rows)(_rowSelected ? 0 : 1));
                }
                else
                {
                    row.SetupRow(ge, timeRecord.TimeNumber, isPlayerTeamIsHome, (Rows)(_rowSelected ? 0 : 1));
                }
                _eventRows.Add(ge, row);
                // Each row forwards its clicks to this list, which passes them on to the stored
                // listener.
                row.OnRowClick += RiseOnRowClick;

                _rowSelected = !_rowSelected;
            }
        }

        public void UpdateEventList(int curFrame)
        {
            foreach (var item in _eventRows)
            {
                item.Value.UpdateVisibility(curFrame);
            }

            // The label is only ever hidden here, never shown again. The scan runs only while it
            // is still visible and stops at the first active row.
            if (_noEventLbl.activeSelf)
            {
                foreach (var item in _eventRows)
                {
                    if (item.Value.gameObject.activeSelf)
                    {
                        _noEventLbl.SetActive(false);
                        break;
                    }
                }
            }
        }

        public void Select(GameEvent gameEvent)
        {
            foreach (var row in _eventRows)
            {
                // Passing an event with no row, or null, deselects every row.
                row.Value.SelectState((row.Key == gameEvent));
            }
        }
    }
}
