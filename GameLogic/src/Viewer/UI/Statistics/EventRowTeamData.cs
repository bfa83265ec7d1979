/*
 * Renders one team's half of a statistics event row. RowEvent calls UpdateInfo on both halves with
 * opposite TeamType values, and each half shows itself only if its team started the event. A shown
 * half sets a background style (goal or other) and an icon chosen by event type. It then shows
 * either one footballer or, for a substitution, the incoming and outgoing pair. For goal rows,
 * UpdateScoreInfo is called separately afterwards to show the score.
 */
using Library11x11;
using Viewer;
using Viewer.UI;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Viewer.UI.Statistics
{
    [System.Serializable]
    public class EventRowTeamData
    {
        [SerializeField]
        private GameObject _container = null;

        [SerializeField]
        private SelravexUIImage _icon = null;

        [SerializeField]
        private RowEventFootballerData _currentFootballer = null;

        [SerializeField]
        private RowEventFootballerData _inFootballer = null;

        [SerializeField]
        private RowEventFootballerData _outFootballer = null;

        public TeamType TeamType;
        public UIColorStyle BgStyle;
        public SelravexUIText GoalCount;

        public void UpdateInfo(GameEvent gameEvent, TeamType teamType)
        {
            TeamType = teamType;
            // A penalty is the team's event; the others are a footballer's.
            var param = (TeamEventParams)gameEvent.GameEventParams;
            // Because the two halves get opposite team types, only the initiator's half stays
            // visible; the other hides and skips all further setup.
            if (param.InitiatorTeam != TeamType)
            {
                Disable();
                return;
            }

            Enable();

            SetupBgType(gameEvent.EventType);
            SetupIcon(gameEvent);

            // When the params carry no footballer, or the footballer is not a GameLogic.Player,
            // the half still keeps its icon and background but shows no name.
            var footballerParam = param as FootballerEventParams;
            var footballerPlayer = footballerParam == null ? null : footballerParam.Footballer as GameLogic.Player;
            if (footballerPlayer == null)
            {
                return;
            }

            if (gameEvent.EventType == GameEventType.SUBSTITUTION)
            {
                // The params are read again as SubstitutionEventParams, because a substitution
                // needs both the substitute and the replaced footballer.
                SetupSubstitution(gameEvent.GameEventParams as SubstitutionEventParams);
            }
            else
            {
                _currentFootballer.Init(footballerPlayer);
            }
        }

        private void SetupSubstitution(SubstitutionEventParams p)
        {
            // The single-footballer view is hidden and the in/out pair is shown in its place.
            _currentFootballer.gameObject.SetActive(false);
            _inFootballer.gameObject.SetActive(true);
            _outFootballer.gameObject.SetActive(true);

            _inFootballer.Init((GameLogic.Player)p.Substitute);
            _outFootballer.Init((GameLogic.Player)p.Footballer);
        }

        /// <summary>
        /// Shows the score from the player's side, with the player's goals first. For example, Home
        /// 2, Guest 1 with the player as guest gives "1-2".
        /// </summary>
        public void UpdateScoreInfo(Scores score, bool playerTeamIsHome)
        {
            this.GoalCount.gameObject.SetActive(true);
            this.GoalCount.text = string.Format("{0}-{1}", playerTeamIsHome ? score.Home : score.Guest, playerTeamIsHome ? score.Guest : score.Home);
        }

        /// <summary>
        /// Style index 1 marks a goal row; every other event type uses index 0.
        /// </summary>
        private void SetupBgType(GameEventType eventType)
        {
            switch (eventType)
            {
                case GameEventType.GOAL:
                    BgStyle.UpdateStyle(1);
                    break;

                default:
                    BgStyle.UpdateStyle(0);
                    break;
            }
        }

        /// <summary>
        /// Event types that are not listed here leave the icon sprite unchanged.
        /// </summary>
        private void SetupIcon(GameEvent gameEvent)
        {
            switch (gameEvent.EventType)
            {
                case GameEventType.GOAL:
                    // The as-cast is dereferenced directly, so a goal whose params are not
                    // GoalEventParams throws NullReferenceException here.
                    SetupGoalIcon((gameEvent.GameEventParams as GoalEventParams).GoalType);
                    break;

                case GameEventType.YELLOW_CARD:
                    SetIconSprite(ResourceNames.TimelineEventYellowCard);
                    break;

                case GameEventType.SECOND_YELLOW_CARD:
                    SetIconSprite(ResourceNames.TimelineEventRedYellowCard);
                    break;

                case GameEventType.RED_CARD:
                    SetIconSprite(ResourceNames.TimelineEventRedCard);
                    break;

                case GameEventType.SERIUOS_INJURY:
                    SetIconSprite(ResourceNames.TimelineEventHeavyTrauma);
                    break;

                case GameEventType.MINOR_INJURY:
                    SetIconSprite(ResourceNames.TimelineEventLightTrauma);
                    break;

                case GameEventType.SUBSTITUTION:
                    SetIconSprite(ResourceNames.TimelineEventSubstitution);
                    break;

                case GameEventType.PENALTY:
                    SetIconSprite(ResourceNames.TimelineEventPenaltyX);
                    break;
            }
        }

        /// <summary>
        /// The goal subtype comes from GoalEventParams.GoalType. Any value other than the three
        /// listed leaves the icon as it was.
        /// </summary>
        private void SetupGoalIcon(GameEventType type)
        {
            switch (type)
            {
                case GameEventType.GOAL:
                    SetIconSprite(ResourceNames.TimelineEventGoal);
                    break;

                case GameEventType.AUTOGOAL:
                    SetIconSprite(ResourceNames.TimelineEventAutoGoal);
                    break;

                case GameEventType.PENALTY_GOAL:
                    SetIconSprite(ResourceNames.TimelineEventPenalty);
                    break;
            }
        }

        private void SetIconSprite(ResourceNames resourceNameType)
        {
            // The sprite is looked up by the resource enum alone, with no file name.
            this._icon.sprite = Game.AssetsManager.GetResource<Sprite>(resourceNameType, string.Empty);
        }

        public void Disable()
        {
            // Hides this team's whole half of the row, including its icon and footballer views.
            _container.SetActive(false);
        }

        public void Enable()
        {
            _container.SetActive(true);
        }
    }
}
