/*
 * Save action for the team builder's second button. Clicking validates the current formation and
 * saves it to the team state, and UpdateState shows whether saving is possible or already done.
 * Checks run in order: a missing goalkeeper opens one popup, PlayerCountCheck returning true opens
 * another, and only otherwise is the formation saved. The saved-state comparison uses the team's
 * BeforeMatchFormation rather than the builder's origin formation.
 */
using UnityEngine.UI;

namespace Builder
{
    public class SaveFormationAction : IBtnBehaviour
    {
        private WindowButton _btn;
        private TeamBuilder _teamBuilder;

        public SaveFormationAction(TeamBuilder teamBuilder, WindowButton btn,
            BuilderButtonsSoundData soundsData)
        {
            _teamBuilder = teamBuilder;
            _btn = btn;
            // The save sound is set only when the button carries a ButtonSoundPlayer.
            var sound = _btn.GetComponent<ButtonSoundPlayer>();
            if (sound != null)
            {
                sound.SetSound(soundsData.SaveButtonSound);
            }
        }

        public void Invoke()
        {
            if (!_teamBuilder.CurrentFormation.GKOnFieldCheck())
            {
                UIManager.WindowsManager.OpenPopup<UIManager.PopupInfoWindow>("gk_empty_txt", null, true, false,
                  ResourceNames.Click2Sound);
            }
            else if (_teamBuilder.CurrentFormation.PlayerCountCheck())
            {
                UIManager.WindowsManager.OpenPopup<UIManager.PopupInfoWindow>("not_full_txt", null, true, false,
                  ResourceNames.Click2Sound);
            }
            else
            {
                // The same current formation is passed as both arguments, and the label is
                // refreshed right after the save.
                Game.State.Team.SaveFormations(_teamBuilder.CurrentFormation, _teamBuilder.CurrentFormation);
                UpdateState();
            }
        }

        public void UpdateState()
        {
            if (_teamBuilder.CurrentFormation.IsValidPlayersOnField == false)
            {
                // With nine of eleven players placed, for example, the label reads "9 / 11" while
                // the button is shown disabled.
                _btn.Label.text =
                   $"{_teamBuilder.CurrentFormation.PlayersOnField.Count} / {_teamBuilder.CurrentFormation.MaxPlayersCount}";
                _btn.SetDisabledInteractable();
            }
            else
            {
                // When players, strategy and roles all match the stored formation, there is
                // nothing to save, so the button is disabled and labelled saved.
                if (IsCurrentFormationChanged())
                {
                    _btn.ButtonEnabled = false;
                    _btn.Label.Alias = "saved";
                }
                else
                {
                    _btn.ButtonEnabled = true;
                    _btn.Label.Alias = "save";
                }
            }
        }

        private bool IsCurrentFormationChanged()
        {
            // True only when all three parts match BeforeMatchFormation; the && chain stops at the
            // first mismatch.
            return _teamBuilder.CurrentFormation.PlayersOnField
                    .Equals(Game.State.Team.BeforeMatchFormation.PlayersOnField) &&
                _teamBuilder.CurrentFormation.Strategy
                    .CompareTo(Game.State.Team.BeforeMatchFormation.Strategy) &&
                _teamBuilder.CurrentFormation.Roles
                    .CompareTo(Game.State.Team.BeforeMatchFormation.Roles);
        }

        public void Destroy() { }
    }
}
