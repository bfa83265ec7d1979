/*
 * Shows one PvP tournament event as a card. Init looks up the tournament's parameters and tier,
 * starts a one-off render of the tier's cup into a texture, and calls UpdateUI. UpdateUI derives
 * one of four states from whether the event is active and whether PvP tournaments are unlocked; it
 * restyles the card only when that state changes and otherwise refreshes the countdown. Close
 * plays the close animation and keeps a callback that later receives the event id. OnClick either
 * explains which building is needed to unlock tournaments or opens the tournament schedule.
 */
using System;
using System.Collections;
using GameLogic;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace MatchCentre
{
    public class PvPTourCard : MonoBehaviour
    {
        [SerializeField]
        private Transform _transform;
        
        [SerializeField]
        private SelravexUIText _tourNameLbl;

        [SerializeField]
        private SelravexUIText _stateLbl;

        [SerializeField]
        private SelravexUIText _timerLbl;

        [SerializeField]
        private SelravexUIText _lockLbl;

        [SerializeField]
        private GameObject _lock;

        [SerializeField]
        private GameObject _cupGlow;
        
        [SerializeField]
        private UIColorStyle _bgStyle;

        [SerializeField]
        private UIColorStyle _cupStyle;
        
        [SerializeField]
        private UIColorStyle _cupGlowStyle;

        [SerializeField]
        private RawImage _cupImg;

        [SerializeField]
        private Sprite _timeSpr;

        [SerializeField]
        private Animator _animator;

        private const string OPEN_TRIGGER = "open";
        private const string CLOSE_TRIGGER = "close";

        private TournamentEventParam _eventParam;
        private PvPTournamentParameter _tourParam;
        private State _state;

        /// <summary>
        /// Depth step per event id used to place the rendered cup, e.g. event 3 puts its cup at z =
        /// 60.
        /// </summary>
        private const float OFFSET = 20f;

        public int TierNumber = 1;
        
        public long EventID
        {
            get { return _eventParam.EventId; }
        }

        public int SiblingIndex
        {
            set { _transform.SetSiblingIndex(value); }    
        }

        /// <summary>
        /// If the card is disabled while its close animation is still running, the close is
        /// finished here so the callback still fires and the object is destroyed.
        /// </summary>
        public void OnDisable()
        {
            if (_closing)
            {
                OnCloseAnimationEnd();
            }
        }

        /// <summary>
        /// Drops the close callback and releases the render texture created by RenderCup.
        /// </summary>
        public void OnDestroy()
        {
            _onCloseAnimationEnd = null;
            
            if (_tex != null)
            {
                _tex.Release();
            }        
        }

        public void Init(TournamentEventParam param)
        {
            _eventParam = param;
            // RenderCup reads TierNumber to pick the cup, so the tier must be set before the
            // coroutine starts.
            _tourParam = Game.Parameters.PvPTournamentParameters.GetTournamentParameters(_eventParam.TournamentId);
            TierNumber = Game.State.PvPTournamentManager.GetTierForEvent((int)EventID);
            
            _tourNameLbl.Alias = _tourParam.Name;
            StartCoroutine(RenderCup());
            
            UpdateUI();
        }

        public void Close(Action<long> onCloseEnd)
        {
            _animator.SetTrigger(CLOSE_TRIGGER);
            _closing = true;
            _onCloseAnimationEnd = onCloseEnd;
        }

        public void Open()
        {
            _animator.SetTrigger(OPEN_TRIGGER);
        }

        /// <summary>
        /// The first call always takes the change branch because _state starts as None. After
        /// restyling, the method stores the new state and calls itself once; that second pass finds
        /// the states equal and writes the countdown. For example, an unlocked active event ends
        /// with the tier text set and the time to end shown next to the clock sprite.
        /// </summary>
        public void UpdateUI()
        {
            bool locked = !Utils.IsPvPTournamentUnlock();
            State state;

            if (_eventParam.IsActive)
            {
                state = locked ? State.LockedActive : State.Active;
            }
            else
            {
                state = locked ? State.LockedPreview : State.Preview;
            }
            
            if (_state == state)
            {
                switch (_state)
                {
                    case State.LockedPreview:
                    case State.Preview:
                        _timerLbl.Format(Utils.FormatTime(_eventParam.TimeToActivate, "time"));
                        break;
                    case State.LockedActive:
                    case State.Active:
                        _timerLbl.Format(_timeSpr, Utils.FormatTime(_eventParam.TimeToEnd, "time"));
                        break;
                }
            }
            else
            {
                switch (state)
                {
                    case State.LockedActive:
                    case State.LockedPreview:
                        Lock();
                        break;

                    case State.Active:
                        // Unlock runs only when coming from a locked state, so the lock visuals
                        // are restored once, on the transition.
                        if (_state == State.LockedActive || _state == State.LockedPreview)
                        {
                            Unlock();
                        }
                        
                        _stateLbl.gameObject.SetActive(true);
                        _stateLbl.Alias = "tournament_tier";
                        _stateLbl.Format(TierNumber, _tourParam.Tiers.Count);
                        _timerLbl.Alias = "tournament_ends_in";

                        _cupStyle.UpdateStyle(0);
                        _cupGlowStyle.UpdateStyle(TierNumber);
                        break;
                    
                    case State.Preview:
                        if (_state == State.LockedActive || _state == State.LockedPreview)
                        {
                            Unlock();
                        }

                        _timerLbl.Alias = "tournament_starts_in";
                        _stateLbl.gameObject.SetActive(false);
                        
                        _cupStyle.UpdateStyle(2);
                        _cupGlowStyle.UpdateStyle(0);
                        break; 
                }

                _state = state;
                UpdateUI();
            }
        }
        
        public void OnClick()
        {
            if (_state == State.LockedActive || _state == State.LockedPreview)
            {
                var tourLock = Game.Parameters.PvPTournamentParameters.Options.PvPTournamentsLock;
                var popup = Utils.ShowBuildingSkipPopup("building_required", "pvp_tour_lock_descr", "later", "go_to_building", "building_lvl");
                
                // Same building lookup as Lock, formatted with the required level into the popup's
                // timer label.
                var name = (string)Localization.Get(Game.State.BuildingsManager.GetBuildingByID(tourLock.Id).Parameters.Name);
                popup.TimerLbl.Format(name, tourLock.Level);
                popup.TimerLblStyle.UpdateStyle(0); 
                popup.RightButton.onClick.AddListener(
                    () =>
                    {
                        Game.WindowsManager.CloseWindows();
                        BuildingWorldView.Focus(tourLock.Id);
                    }
                );
            }
            else
            {
                // A tournament is prepared only when the player is not already in one, so clicking
                // during a running tournament just reopens the schedule.
                if (!Game.State.PvPTournamentManager.IsInTournament)
                {
                    Game.State.PvPTournamentManager.PrepareTournament((int)EventID, _eventParam.TournamentId, TierNumber);
                }
                Game.WindowsManager.OpenWindow(PrefabNames.TournamentScheduleWindow);
            }
        }
        
        /// <summary>
        /// Renders the cup a single time. The camera is disabled so it does not draw every frame,
        /// and one frame is awaited after spawning the cup. Render then writes the cup into the
        /// 256x256 texture, which keeps the image after the cup object is destroyed.
        /// </summary>
        private IEnumerator RenderCup()
        {
            _tex = new RenderTexture(256, 256, 24);
            _tex.Create();
            _cupImg.texture = _tex;

            var cup = Game.AssetsManager.AddObject<PvPTourCupData>(ResourceNames.TourCups, _tourParam.GetTierParameter(TierNumber).Cup);
            cup.Transform.localPosition = new Vector3(
                    cup.Transform.localPosition.x,
                    cup.Transform.localPosition.y,
                    OFFSET * _eventParam.EventId
            );

            cup.Camera.targetTexture = _tex;

            cup.Camera.enabled = false;
            yield return null;
            
            cup.Camera.Render();
            cup.Camera.targetTexture = null;
            
            Destroy(cup.gameObject);
        }

        /// <summary>
        /// Active locked events show the required building and level instead of the timer; locked
        /// previews keep the start countdown.
        /// </summary>
        private void Lock()
        {
            _lock.SetActive(true);
            _cupGlow.SetActive(false);
            _bgStyle.UpdateStyle(3);
            
            if (_eventParam.IsActive)
            {
                _timerLbl.gameObject.SetActive(false);
                _lockLbl.gameObject.SetActive(true);
                _stateLbl.gameObject.SetActive(true);
                
                _cupStyle.UpdateStyle(1);
                
                _stateLbl.Alias = "pvp_tour_lock_desc";
                var lbl = Game.Parameters.PvPTournamentParameters.Options.PvPTournamentsLock;
                string name = (string)Localization.Get(Game.State.BuildingsManager.GetBuildingByID(lbl.Id).Parameters.Name);
                _lockLbl.Format(name, lbl.Level);
            }
            else
            {
                _timerLbl.gameObject.SetActive(true);
                _lockLbl.gameObject.SetActive(false);
                _stateLbl.gameObject.SetActive(false);
                _timerLbl.Alias = "tournament_starts_in";
                _cupStyle.UpdateStyle(2);
            }
        }

        private void Unlock()
        {
            _lock.SetActive(false);
            _cupGlow.SetActive(true);
            _timerLbl.gameObject.SetActive(true);
            _lockLbl.gameObject.SetActive(false);
            _bgStyle.UpdateStyle(2);
        }

        /// <summary>
        /// Invokes the stored callback with this card's event id, clears it so it cannot run twice,
        /// and destroys the card.
        /// </summary>
        private void OnCloseAnimationEnd()
        {
            _onCloseAnimationEnd.InvokeSafe(EventID);
            _onCloseAnimationEnd = null;
            Destroy(gameObject);
        }

        /// <summary>
        /// None is only the starting value; UpdateUI never selects it, so the first update always
        /// restyles the card.
        /// </summary>
        private enum State
        {
            None,
            LockedActive,
            LockedPreview,
            Preview,
            Active
        }

        private RenderTexture _tex;
        private bool _closing;
        private Action<long> _onCloseAnimationEnd;
    }
}
