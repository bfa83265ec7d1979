/*
 * Button behaviour for starting a match against a countdown to the match start time. It listens to
 * Game.Timer under key 0 and refreshes the button on every tick. The remaining time goes into the
 * label, and the button turns red near the end. When time runs out, the match starts even if the
 * lineup is not valid. Manual presses go through the same checks and optimization dialog as
 * StartMatchBehaviour, and both StartMatch and Destroy remove the timer listener.
 */
using GameLogic;
using UIManager;
using UnityEngine;
using UnityEngine.UI;

namespace Builder
{
    public class StartMatchTimerBehaviour : IBtnBehaviour
    {
        private WindowButton _btn;
        private TeamBuilder _teamBuilder;
        
        private bool _matchStarted;
        
        /// <summary>
        /// Compared directly with the remaining time from Utils.GetTimeToServerEndTime, in the same
        /// unit.
        /// </summary>
        private const int TIME_TO_SET_RED_COLOR = 10;

        public StartMatchTimerBehaviour(TeamBuilder teamBuilder, WindowButton btn, BuilderButtonsSoundData soundsData)
        {
            _teamBuilder = teamBuilder;
            _btn = btn;

            // Subscribes before the first UpdateState. If the start time has already passed, that
            // call starts the match inside this constructor and removes the listener again.
            Game.Timer.AddEventListener(0, OnTimerTick);

            UpdateState();

            var player = _btn.GetComponent<ButtonSoundPlayer>();
            if (player != null)
            {
                player.SetSound(soundsData.StartMatchButtonSound);
            }
        }

        public void Invoke()
        {
            if (!_teamBuilder.CurrentFormation.GKOnFieldCheck())
            {
                WindowsManager.OpenPopup<PopupInfoWindow>("gk_empty_txt");
                return;
            }

            if (_teamBuilder.CurrentFormation.PlayerCountCheck())
            {
                WindowsManager.OpenPopup<PopupInfoWindow>("not_full_txt");
                return;
            }

            if (!_matchStarted)
            {
                var userPowerForChecking = Game.State.Match.IsPROMode
                    ? Game.State.Team.GetTopAndPro(_teamBuilder.CurrentFormation).Value
                    : Game.State.Team.GetTopAndPro(_teamBuilder.CurrentFormation).Key;
                var schemesPowerForChecking =
                    Game.State.SchemesCombination.GetBestSchemePower(_teamBuilder.CurrentFormation,
                        Game.State.Match.IsPROMode);

                if (schemesPowerForChecking - userPowerForChecking >= Game.Parameters.GlobalParams.CurrentDeltaOnField
                    && Game.State.TopProPapametersController.GetPopupLeftCount() > 0
                    && _teamBuilder.BuilderType == BuilderType.BeforeMatch)
                {
                    Game.State.TopProPapametersController.OnPopupShow();
                    var popup = Game.WindowsManager.OpenWindow<PopupDialogWindow>(PrefabNames.PopupDialogWindow);
                    popup.UiText.Alias = "non_optimal_composition";
                    popup.RightButton.onClick.AddListener(() => { RbAction(); });
                    popup.LeftButton.onClick.AddListener(()=> {LbAction(); });
                    popup.LeftButtonText.Alias = "optimize_button";
                    popup.RightButtonText.Alias = "continue";
                }
                else
                {
                    StartMatch();
                }
            }
        }
        
        void LbAction()
        {
            _teamBuilder.RandomizePlayerOnField();
            StartMatch();
        }

        void RbAction()
        { 
            StartMatch();
        }

        public void UpdateState()
        {
            if (_matchStarted)
            {
                return;
            }

            // Remaining time until MatchStartTime; zero or less means the countdown has ended.
            long matchStartingIn = Utils.GetTimeToServerEndTime(Game.State.Match.MatchStartTime);

            // This runs before any lineup check, so an ended countdown starts the match with
            // whatever lineup is set.
            if (matchStartingIn <= 0 && !_matchStarted)
            {
                StartMatch();
                return;
            }

            // ButtonType is written only when the colour actually changes. Example: a remaining
            // time of 10 or less turns the button red, and 11 or more turns it green.
            if (matchStartingIn <= TIME_TO_SET_RED_COLOR && _btn.ButtonType != WindowButtonType.Red)
            {
                _btn.ButtonType = WindowButtonType.Red;
            }
            else if (matchStartingIn > TIME_TO_SET_RED_COLOR && _btn.ButtonType != WindowButtonType.Green)
            {
                _btn.ButtonType = WindowButtonType.Green;
            }

            // A valid lineup shows the countdown in the start_timer label. Otherwise the label
            // shows placed versus maximum players, and the ticks still go on.
            if (_teamBuilder.CurrentFormation.IsValidPlayersOnField)
            {
                _btn.ButtonEnabled = true;
                _btn.Label.Alias = "start_timer";
                _btn.Label.Format(matchStartingIn);
            }
            else
            {
                _btn.Label.text =
                    string.Format("{0} / {1}", _teamBuilder.CurrentFormation.PlayersOnField.Count,
                        _teamBuilder.CurrentFormation.MaxPlayersCount);
                _btn.SetDisabledInteractable();
            }
        }

        private void OnTimerTick(ExtentionBehaviour.CallEventArgs arg)
        {
            UpdateState();
        }

        /// <summary>
        /// Removes the tick listener first so no further UpdateState runs from the timer, then
        /// freezes the button and starts time.
        /// </summary>
        private void StartMatch()
        {
            Game.Timer.RemoveEventListener(0, OnTimerTick);
            _btn.ButtonEnabled = false;
            _btn.Label.Alias = "starting_match";

            // Force start match
            _matchStarted = true;
            _teamBuilder.StartTime();
        }

        /// <summary>
        /// Stops the ticks when the behaviour is discarded before the match started; if the match
        /// already started, the listener was removed then.
        /// </summary>
        public void Destroy()
        {
            Game.Timer.RemoveEventListener(0, OnTimerTick);
        }
    }
}
