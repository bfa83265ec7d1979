/*
 * Reset action for the half-time first button. Clicking restores the open tab's formation, tactics
 * or roles to the TeamBuilder's origin formation and then rechecks state. UpdateState enables the
 * button only while the open tab's data differs from the origin, so the button stays disabled
 * until something changes. Tab types without a case log an error in both methods.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Builder
{
    public class CancelChangesBehaviour : IBtnBehaviour
    {
        private WindowButton _btn;
        private TeamBuilder _teamBuilder;

        public CancelChangesBehaviour(TeamBuilder teamBuilder, WindowButton btn,
            BuilderButtonsSoundData soundsData)
        {
            _teamBuilder = teamBuilder;
            _btn = btn;
            // Starts disabled with a fixed label; the UpdateState call just below sets the real
            // enabled state.
            _btn.ButtonEnabled = false;
            _btn.Label.Alias = "clear_halftime_builder";

            UpdateState();

            var sound = _btn.GetComponent<ButtonSoundPlayer>();
            if (sound != null)
            {
                sound.SetSound(soundsData.CancelButtonSound);
            }
        }

        public void Invoke()
        {
            switch (_teamBuilder.CurrentTabType)
            {
                case BuilderTabType.Formation:
                    _teamBuilder.ResetFormation();
                    break;
                case BuilderTabType.Tactics:
                    _teamBuilder.ResetTactics();
                    break;
                case BuilderTabType.Roles:
                    _teamBuilder.ResetRoles();
                    break;
                default:
                    Debug.LogError($"Not implemented for [{_teamBuilder.CurrentTabType}]");
                    break;
            }

            // Re-evaluated after the reset, so the button disables once the current data matches
            // the origin again.
            UpdateState();
        }

        public void UpdateState()
        {
            // compare is true when current equals origin. Unknown tabs leave it false, which
            // enables the button.
            bool compare = false;
            switch (_teamBuilder.CurrentTabType)
            {
                case BuilderTabType.Formation:
                    // Only the open tab's data is compared, so changes on other tabs don't enable
                    // the button.
                    compare = _teamBuilder.CurrentFormation.PlayersOnField
                        .Equals(_teamBuilder.OriginFormation.PlayersOnField);
                    break;
                case BuilderTabType.Tactics:
                    compare = _teamBuilder.CurrentFormation.Strategy
                        .CompareTo(_teamBuilder.OriginFormation.Strategy);
                    break;
                case BuilderTabType.Roles:
                    compare = _teamBuilder.CurrentFormation.Roles
                        .CompareTo(_teamBuilder.OriginFormation.Roles);
                    break;
                default:
                    Debug.LogError($"Not implemented for [{_teamBuilder.CurrentTabType}]");
                    break;
            }
            _btn.ButtonEnabled = !compare;
        }

        public void Destroy() { }
    }
}
