/*
 * Displays one footballer's overhead information in the match viewer: number, a name tinted by
 * rarity, a stamina bar, injury and card markers, and a row of perk badges. The Player setter
 * fills the labels and hides the name and stamina bar. ShowInfo fades them in or out, and
 * UpdateStamina redraws the bar only while it is active. UpdateStatuses rebuilds the markers from
 * the events up to the current frame. UpdatePerks pairs perk events from two adjacent frames to
 * interpolate progress and reuses pooled badge objects.
 */
using System.Collections.Generic;
using DG.Tweening;
using static Game;
using GameLogic;
using Library11x11;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace Viewer
{
    /// <summary>
    /// The Class FootballerPuppet.
    /// </summary>
    public class FootballerPuppet : MonoBehaviour
    {
        protected Player _player;

        [SerializeField] protected Transform _footballerInfo;
        [SerializeField] private TextMeshPro _number;
        [SerializeField] private TextMeshPro _name;

        [SerializeField] private GameObject _lightInjury;
        [SerializeField] private GameObject _heavyInjury;
        [SerializeField] private GameObject _yellowCard;
        [SerializeField] private GameObject _redCard;
        [SerializeField] private GameObject _redYellowCard;

        [SerializeField] private ColorStyle _nameStyle;
        [SerializeField] private ColorStyle _outlineStyle;
        [SerializeField] protected ColorStyle _shirtStyle;

        [SerializeField] protected SpriteRenderer _staminaSlider;
        [SerializeField] protected SpriteRenderer _staminaBG;
        [SerializeField] protected ColorStyle _staminaStyle;
        [FormerlySerializedAs("_nameFadingTime")]
        [SerializeField] private float _infoFadingTime = 0.5f;

        [SerializeField] private float _perkWidth;
        [SerializeField] private Vector3 _perkDefaultPos;

        private Transform _model;

        private List<PerkInMatch> _activePerks = new List<PerkInMatch>();
        private Queue<PerkInMatch> _inactivePerks = new Queue<PerkInMatch>();

        private const float SLIDER_WIDTH = 1.9f;
        private const float SLIDER_HEIGHT = 0.12f;

        public virtual Player Player
        {
            get
            {
                return _player;
            }
            set
            {
                _player = value;
                // A player with FootballerId 0 in the GK position gets no number, the same test
                // GetTShirt uses for its fixed kit. The name and stamina bar are hidden for every
                // player until ShowInfo turns them on.
                if (_player == null || (_player.FootballerId == 0 && _player.CurrentPositionOnField == Positions.GK))
                {
                    _number.gameObject.SetActive(false);
                }
                else
                {
                    _number.text = _player.Number.ToString();
                    _name.text = _player.LastName;
                    _name.color = _nameStyle.GetColorByIndex(_player.RarityId);
                    _name.outlineColor = _outlineStyle.GetColorByIndex(_player.RarityId);
                        
                }
                _name.gameObject.SetActive(false);
                _staminaBG.gameObject.SetActive(false);
            }
        }

        public Transform Model
        {
            get
            {
                // Falls back to this object's own transform on first access; nothing else in this
                // class assigns the field.
                if (_model == null)
                {
                    _model = transform;
                }
                return _model;
            }
        }

        public bool ShowInfo
        {
            set
            {
                if (value)
                {
                    // The zero-length fade to alpha 1 undoes any partial fade-out, and the objects
                    // are reactivated in its completion callback.
                    _name.DOKill();
                    _staminaSlider.DOKill();
                    _staminaBG.DOKill();
                    _name.DOFade(1, 0).OnComplete(() => _name.gameObject.SetActive(true));
                    _staminaSlider.DOFade(1, 0);
                    _staminaBG.DOFade(1, 0).OnComplete(() => _staminaBG.gameObject.SetActive(true));
                }
                else
                {
                    // The objects are deactivated only after the fade ends. A show request made
                    // meanwhile kills this fade before running its own.
                    _name.DOFade(0, _infoFadingTime).OnComplete(() => _name.gameObject.SetActive(false));
                    _staminaSlider.DOFade(0, _infoFadingTime);
                    _staminaBG.DOFade(0, _infoFadingTime).OnComplete(() => _staminaBG.gameObject.SetActive(false));
                }
            }
        }

        public void UpdateStamina(float stamina)
        {
            // Skips the update while the bar is hidden. Stamina scales the bar width, e.g. 0.5
            // gives 0.95 of the 1.9 full width, and also selects the bar's colour.
            if (_staminaSlider && _staminaSlider.gameObject.activeSelf)
            {
                _staminaSlider.size = new Vector2(SLIDER_WIDTH * stamina, SLIDER_HEIGHT);
                _staminaSlider.color = _staminaStyle.GetColorByIndex(Utils.GetStaminaStyleIndex(stamina));
            }
        }

        /// <summary>
        /// Updates the statuses.
        /// </summary>
        /// <param name="events">The events.</param>
        /// <param name="currentFrame">The current frame.</param>
        public void UpdateStatuses(List<GameEvent> events, int currentFrame)
        {
            // Markers are rebuilt from scratch on each call, so rewinding to an earlier frame
            // removes statuses from later events.
            _lightInjury.SetActive(false);
            _heavyInjury.SetActive(false);
            _yellowCard.SetActive(false);
            _redCard.SetActive(false);
            _redYellowCard.SetActive(false);

            // Events after currentFrame are skipped. Among the rest, a later entry overrides an
            // earlier one in the same group (injuries, or cards), so a minor injury listed after a
            // serious one shows as minor.
            foreach (var ev in events)
            {
                if (ev.FrameNumber > currentFrame)
                {
                    continue;
                }
                switch (ev.EventType)
                {
                    case GameEventType.MINOR_INJURY:
                        _lightInjury.SetActive(true);
                        _heavyInjury.SetActive(false);
                        break;
                    case GameEventType.SERIUOS_INJURY:
                        _lightInjury.SetActive(false);
                        _heavyInjury.SetActive(true);
                        break;
                    case GameEventType.YELLOW_CARD:
                        _yellowCard.SetActive(true);
                        _redCard.SetActive(false);
                        _redYellowCard.SetActive(false);
                        break;
                    case GameEventType.SECOND_YELLOW_CARD:
                        _yellowCard.SetActive(false);
                        _redCard.SetActive(false);
                        _redYellowCard.SetActive(true);
                        break;
                    case GameEventType.RED_CARD:
                        _yellowCard.SetActive(false);
                        _redCard.SetActive(true);
                        _redYellowCard.SetActive(false);
                        break;
                }
            }
        }

        public void UpdatePerks(List<GameFrameEvent> eventsFrom, List<GameFrameEvent> eventsTo, float bias)
        {
            // Null means there are no perks this frame: every active badge is hidden and returned
            // to the pool.
            if (eventsFrom == null)
            {
                foreach (var p in _activePerks)
                {
                    p.gameObject.SetActive(false);
                    _inactivePerks.Enqueue(p);
                }
                _activePerks.Clear();
                return;
            }

            var perks = new List<Pair<GameFrameEvent, float>>();
            foreach (var eventFrom in eventsFrom)
            {
                // A perk is shown only when an event with the same ID exists in both lists, so a
                // null eventsTo shows nothing. Progress is interpolated by bias, e.g. 0.2 and 0.6
                // with bias 0.5 give 0.4.
                var eventTo = eventsTo != null ? eventsTo.Find(e => e.ID == eventFrom.ID) : null;
                if (eventTo != null)
                {
                    perks.Add(new Pair<GameFrameEvent, float>(eventFrom, Mathf.Lerp(eventFrom.Progress, eventTo.Progress, bias)));
                }
            }

            // Grows or shrinks the active list to the needed count. Surplus badges are removed
            // from the front, and pooled badges are reused before new ones are created. Badges are
            // then matched to perks by index, not by ID.
            while (_activePerks.Count != perks.Count)
            {
                if (_activePerks.Count > perks.Count)
                {
                    _activePerks[0].gameObject.SetActive(false);
                    _inactivePerks.Enqueue(_activePerks[0]);
                    _activePerks.RemoveAt(0);
                }
                else
                {
                    PerkInMatch perk;
                    if (_inactivePerks.Count > 0)
                    {
                        perk = _inactivePerks.Dequeue();
                        perk.gameObject.SetActive(true);
                    }
                    else
                    {
                        perk = CreatePerk();
                    }
                    _activePerks.Add(perk);
                }
            }

            for (var i = 0; i < perks.Count; i++)
            {
                // Centres the row on x 0: with width 1 and three perks, x is -1, 0 and 1. Only y
                // and z come from _perkDefaultPos.
                float x = _perkWidth * i - _perkWidth * (perks.Count - 1) * 0.5f;
                _activePerks[i].UpdateAnimation(new Vector3(x, _perkDefaultPos.y, _perkDefaultPos.z), perks[i].First, perks[i].Second);
            }
        }

        protected virtual PerkInMatch CreatePerk()
        {
            // The badge is created under the info holder, so it moves with it.
            return Game.AssetsManager.AddObject<PerkInMatch>(PrefabNames.Perk2d, _footballerInfo);
        }

        protected selrizo.Tshirt GetTShirt()
        {
            // default
            if (_player == null || (_player.FootballerId == 0 && _player.CurrentPositionOnField == Positions.GK))
            {
                // Uses the same test as the Player setter; such a player gets this fixed kit
                // instead of a team's kit.
                return new selrizo.Tshirt
                {
                    Type = 1,
                    PrimaryColor = 19,
                    SecondaryColor = 19
                };
            }

            var match = State.Match;
            // The player's team type and whether the opponent is the guest decide which team's kit
            // is used.
            if (Utils.IsOpponentEvent(_player.TeamType, match.OpponentTeam.IsGuest))
            {
                return match.OpponentTeam.GetTshirt(_player);
            }
            return match.PlayerTeam.GetTshirt(_player);
        }
    }
}
