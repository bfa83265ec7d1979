/*
 * Draws the match timeline: a slider over all frames, one separator per period, and markers for
 * selected event types. Markers are placed across the width in proportion to their frame and sit
 * above or below the line by team. Setup can be called again: processed periods and existing
 * markers are skipped, but every marker is repositioned each time. UpdateTimeline moves the slider
 * and updates each marker for the current frame.
 */
using System.Collections.Generic;
using Library11x11;
using UnityEngine;
using UnityEngine.UI;

namespace Viewer.UI
{
    public class TimelineController : MonoBehaviour
    {
        [SerializeField]
        private TimelineSeparatorController _timelineSeparatorController = null;

        [SerializeField]
        private Slider _timeSlider = null;

        [SerializeField]
        private PictogramShirtItem _playerTshirt = null;

        [SerializeField]
        private PictogramShirtItem _enemyTshirt = null;

        [SerializeField]
        private GameObject _timelineEventItem = null;

        /// <summary>
        /// Player markers sit 52 units above the line and opponent markers 52 below.
        /// </summary>
        private const int PLAYER_EVENT_Y_OFFSET = 52;
        private const int OPPONENT_EVENT_Y_OFFSET = -52;

        private List<TimelineEventItem> _timelineEventList = new List<TimelineEventItem>();
        private List<TimeNumber> _setupTimeNumbers = new List<TimeNumber>();
        /// <summary>
        /// Substitutions are not on this list, so they get no timeline marker even though the event
        /// list shows them.
        /// </summary>
        private readonly List<GameEventType> _eventToAccount = new List<GameEventType>
        {
            GameEventType.GOAL,
            GameEventType.MINOR_INJURY,
            GameEventType.SECOND_YELLOW_CARD,
            GameEventType.RED_CARD,
            GameEventType.SERIUOS_INJURY,
            GameEventType.YELLOW_CARD,
            GameEventType.PENALTY
        };

        /// <summary>
        /// The separator for each period is placed at its cumulative end frame. Two periods of 2700
        /// frames give separators at 2700 and 5400.
        /// </summary>
        public void SetupTimeline(int totalFrameCount, IEnumerable<TimeRecord> timeRecords)
        {
            _timeSlider.minValue = 0f;
            _timeSlider.maxValue = (float)totalFrameCount;

            int currentFrameCount = 0;
            foreach (var record in timeRecords)
            {
                // The count grows before the skip check, so periods already processed still move
                // later periods' offsets forward.
                currentFrameCount += record.Frames.Count;

                if (_setupTimeNumbers.Contains(record.TimeNumber))
                {
                    continue;
                }

                // SetupEvents gets the running count, so each new period repositions every marker
                // against the frames counted so far.
                _timelineSeparatorController.Setup(currentFrameCount, record.TimeNumber, record.Frames.Count);
                SetupEvents(currentFrameCount, record);
                _setupTimeNumbers.Add(record.TimeNumber);
            }
        }

        public void HightLightEvent(GameEvent gEvent)
        {
            // Find returns null when no marker matches, and the Unity object check then skips the
            // highlight.
            var item = _timelineEventList.Find(e => e.GameEvent == gEvent);

            if (item)
            {
                item.HightLight();
            }
        }

        /// <summary>
        /// Single-record overload: the separator and marker positions use the total frame count
        /// passed in, not a running sum.
        /// </summary>
        public void SetupTimeline(int totalFrameCount, TimeRecord timeRecord)
        {
            _timeSlider.minValue = 0f;
            _timeSlider.maxValue = (float)totalFrameCount;

            if (_setupTimeNumbers.Contains(timeRecord.TimeNumber))
            {
                return;
            }

            _timelineSeparatorController.Setup(totalFrameCount, timeRecord.TimeNumber, timeRecord.Frames.Count);

            SetupEvents(totalFrameCount, timeRecord);
            _setupTimeNumbers.Add(timeRecord.TimeNumber);
        }

        private void SetupEvents(int totalFrameCount, TimeRecord timerecord)
        {
            // No markers are created for the penalty shootout record, but existing markers are still
            // repositioned.
            if (timerecord.TimeNumber != TimeNumber.PENALTY_SHOOTOUT)
            {
                foreach (var gameEvent in timerecord.GameEvents)
                {
                    if (_eventToAccount.Contains(gameEvent.EventType))
                    {
                        var _event = gameEvent as GameEvent;
                        if (_event != null)
                        {
                            // Each event gets at most one marker, even across repeated setups.
                            var sameItem = _timelineEventList.Find(e => e.GameEvent == _event);
                            if (sameItem == null)
                            {
                                // Markers are children of the separator area, so their anchored
                                // positions are measured within it.
                                var item = Instantiate(_timelineEventItem, _timelineSeparatorController.transform).GetComponent<TimelineEventItem>();
                                item.Init(_event);
                                _timelineEventList.Add(item);
                            }
                        }
                    }
                }
            }

            foreach (var item in _timelineEventList)
            {
                Vector2 itemPos = item.ThisTransform.anchoredPosition;
                // x is the event frame's share of the total times the area width. Frame 1350 of
                // 5400 on a width of 800 gives x = 200.
                itemPos.x = (float)item.FrameNumber / (float)totalFrameCount * _timelineSeparatorController.ThisTransform.sizeDelta.x;
                itemPos.y = 0f;
                if (item.IsOpponent)
                {
                    itemPos.y = OPPONENT_EVENT_Y_OFFSET;
                }
                else
                {
                    itemPos.y = PLAYER_EVENT_Y_OFFSET;
                }

                item.ThisTransform.anchoredPosition = itemPos;
            }
        }

        public void SetupShirt(selrizo.Tshirt player, selrizo.Tshirt opponent)
        {
            _playerTshirt.UpdateShirt(player);
            _enemyTshirt.UpdateShirt(opponent);
        }

        public void UpdateTimeline(int currentFrame)
        {
            // Unity's Slider clamps the value to the range set in SetupTimeline.
            _timeSlider.value = currentFrame;

            foreach (var item in _timelineEventList)
            {
                item.UpdateItem(currentFrame);
            }
        }
    }
}
