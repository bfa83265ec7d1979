/*
 * Builds one timeline marker from a match event. Init stores the event and its frame, and uses the
 * team-event initiator to decide whether the event is the opponent's. It then picks an icon sprite
 * by event type and starts the marker dimmed. After that, UpdateItem is given the playback frame
 * to switch between the dimmed alpha and full opacity. HightLight fires the highlight animation
 * when the animator is usable.
 */
using Library11x11;
using UnityEngine;
using UnityEngine.UI;

namespace Viewer.UI
{
    /// <summary>
    /// Marker of one match event on the timeline: the event's icon, above the bar for the user's
    /// team and below it for the opponent. It lights up once play reaches its frame.
    /// </summary>
    public class TimelineEventItem : MonoBehaviour
    {
        /// <summary>
        /// Must match the animator's trigger parameter exactly, spelling included.
        /// </summary>
        private const string HIGHLIGHT_TRIGGER = "HightLight";

        [SerializeField] private Image _icon;
        [SerializeField] private CanvasGroup _canvasGroup;
        [SerializeField] private Animator _animator;
        /// <summary>
        /// Alpha used before play reaches the event's frame.
        /// </summary>
        [SerializeField] private float _notReachedAlpha = 0.4f;

        public GameEvent GameEvent { get; private set; }

        public int FrameNumber { get; private set; }

        public bool IsOpponent { get; private set; }

        public RectTransform ThisTransform
        {
            get { return (RectTransform)transform; }
        }

        public void Init(GameEvent gameEvent)
        {
            GameEvent = gameEvent;
            FrameNumber = gameEvent.FrameNumber;

            var teamParams = gameEvent.GameEventParams as TeamEventParams;
            // Events without team parameters, or a match with no opponent team, count as the
            // user's.
            IsOpponent = teamParams != null && Game.State.Match.OpponentTeam != null
                && GameLogic.Utils.IsOpponentEvent(teamParams.InitiatorTeam, Game.State.Match.OpponentTeam.IsGuest);

            _icon.sprite = Game.AssetsManager.GetResource<Sprite>(GetIcon(gameEvent), string.Empty);
            // Frame 0 dims every marker unless its FrameNumber is 0 or below.
            UpdateItem(0);
        }

        public void HightLight()
        {
            // A missing, disabled or inactive animator is skipped, so the marker simply stays as
            // it is.
            _animator.SetTriggerSafe(HIGHLIGHT_TRIGGER);
        }

        /// <summary>
        /// Dimmed until play reaches the event's frame.
        /// </summary>
        public void UpdateItem(int currentFrame)
        {
            // With FrameNumber 120, frame 119 gives the dimmed alpha and frame 120 gives 1.
            _canvasGroup.alpha = currentFrame >= FrameNumber ? 1f : _notReachedAlpha;
        }

        private static ResourceNames GetIcon(GameEvent gameEvent)
        {
            switch (gameEvent.EventType)
            {
                case GameEventType.GOAL:
                    // Goal icons depend on GoalType: own goal, penalty goal, else ordinary;
                    // parameters of another type get the ordinary icon.
                    var goal = gameEvent.GameEventParams as GoalEventParams;
                    if (goal != null && goal.GoalType == GameEventType.AUTOGOAL)
                    {
                        return ResourceNames.TimelineEventAutoGoal;
                    }
                    if (goal != null && goal.GoalType == GameEventType.PENALTY_GOAL)
                    {
                        return ResourceNames.TimelineEventPenalty;
                    }
                    return ResourceNames.TimelineEventGoal;
                case GameEventType.YELLOW_CARD:
                    return ResourceNames.TimelineEventYellowCard;
                case GameEventType.SECOND_YELLOW_CARD:
                    return ResourceNames.TimelineEventRedYellowCard;
                case GameEventType.RED_CARD:
                    return ResourceNames.TimelineEventRedCard;
                case GameEventType.SERIUOS_INJURY:
                    return ResourceNames.TimelineEventHeavyTrauma;
                case GameEventType.MINOR_INJURY:
                    return ResourceNames.TimelineEventLightTrauma;
                case GameEventType.SUBSTITUTION:
                    return ResourceNames.TimelineEventSubstitution;
                default:
                    // Every other event type gets this icon.
                    return ResourceNames.TimelineEventPenaltyX;
            }
        }
    }
}
