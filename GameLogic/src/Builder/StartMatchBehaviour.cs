/*
 * Button behaviour for starting a match from the team builder when there is no countdown. The
 * constructor sets the button's look and its start-match sound. Invoke checks the lineup, then
 * either starts at once or opens a dialog when the best scheme is much stronger than the current
 * lineup. In that dialog, the left button optimizes the lineup before starting and the right
 * button starts as is. Once StartMatch runs, _matchStarted freezes the button state.
 */
using GameLogic;
using UIManager;
using UnityEngine;
using UnityEngine.UI;



namespace Builder
{
    public class StartMatchBehaviour : IBtnBehaviour
    {
        private WindowButton _btn;
        private TeamBuilder _teamBuilder;

        /// <summary>
        /// Set only by StartMatch. After that, UpdateState returns early and Invoke does not start
        /// again, though its two lineup checks still run and can open their popups.
        /// </summary>
        private bool _matchStarted;

        public StartMatchBehaviour(TeamBuilder teamBuilder, WindowButton btn, BuilderButtonsSoundData soundsData)
        {
            _teamBuilder = teamBuilder;
            _btn = btn;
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

            // A true result from PlayerCountCheck blocks the start with the not-full popup.
            if (_teamBuilder.CurrentFormation.PlayerCountCheck())
            {
                WindowsManager.OpenPopup<PopupInfoWindow>("not_full_txt");
                return;
            }

            if (!_matchStarted)
            {
                // Lineup power is the Value of GetTopAndPro in PRO mode and its Key otherwise,
                // matching the mode passed in for the scheme power.
                var userPowerForChecking = Game.State.Match.IsPROMode
                    ? Game.State.Team.GetTopAndPro(_teamBuilder.CurrentFormation).Value
                    : Game.State.Team.GetTopAndPro(_teamBuilder.CurrentFormation).Key;
                var schemesPowerForChecking =
                    Game.State.SchemesCombination.GetBestSchemePower(_teamBuilder.CurrentFormation,
                        Game.State.Match.IsPROMode);

                // The dialog needs all three conditions: the gap reaches the delta, popups are
                // left, and this is a before-match builder. Example: scheme 120, lineup 100 and
                // delta 15 give a gap of 20, so the dialog opens; with delta 25 the match starts
                // directly.
                if (schemesPowerForChecking - userPowerForChecking >= Game.Parameters.GlobalParams.CurrentDeltaOnField
                    && Game.State.TopProPapametersController.GetPopupLeftCount() > 0
                    && _teamBuilder.BuilderType == BuilderType.BeforeMatch)
                {
                    Game.State.TopProPapametersController.OnPopupShow();
                    var popup = Game.WindowsManager.OpenWindow<PopupDialogWindow>(PrefabNames.PopupDialogWindow);
                    popup.UiText.Alias = "non_optimal_composition";
                    popup.RightButton.onClick.AddListener(() => { rbAction(); });
                    popup.LeftButton.onClick.AddListener(()=> {lbAction(); });
                    popup.LeftButtonText.Alias = "optimize_button";
                    popup.RightButtonText.Alias = "continue";
                }
                else
                {
                    StartMatch();
                }
            }
        }

        void lbAction()
        {
            _teamBuilder.RandomizePlayerOnField();
            StartMatch();
        }

        void rbAction()
        {
            StartMatch();
        }

        /// <summary>
        /// A valid lineup enables the button with the half-time or pre-match label. Otherwise the
        /// label shows placed versus maximum players, such as 9 / 11, and the button is set to its
        /// disabled-but-interactable state.
        /// </summary>
        public void UpdateState()
        {
            if (_matchStarted)
            {
                return;
            }

            _btn.ButtonType = WindowButtonType.Green;
            if (_teamBuilder.CurrentFormation.IsValidPlayersOnField)
            {
                _btn.ButtonEnabled = true;
                _btn.Label.Alias = _teamBuilder.BuilderType == BuilderType.HalfTime ? "match_continue" : "start_match";
            }
            else
            {
                _btn.Label.text =
                    string.Format("{0} / {1}", _teamBuilder.CurrentFormation.PlayersOnField.Count,
                        _teamBuilder.CurrentFormation.MaxPlayersCount);
                _btn.SetDisabledInteractable();
            }
        }

        /// <summary>
        /// Disables the button and sets the flag before starting time, so later presses and
        /// refreshes leave the button unchanged.
        /// </summary>
        private void StartMatch()
        {
            _btn.ButtonEnabled = false;
            _btn.Label.Alias = "starting_match";

            // Force start match
            _matchStarted = true;
            _teamBuilder.StartTime();
        }

        public void Destroy()
        {
            
        }
    }
}
