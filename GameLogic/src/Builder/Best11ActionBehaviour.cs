/*
 * Auto-fill action for the builder's first button. On click it fills the open tab (formation,
 * tactics or roles) through the matching TeamBuilder randomize method. UpdateState sets the label
 * alias to match that tab. Other tab types do nothing in either method, and Destroy has nothing to
 * release.
 */
namespace Builder
{
    public class Best11ActionBehaviour : IBtnBehaviour
    {
        private WindowButton _btn;
        private TeamBuilder _teamBuilder;

        public Best11ActionBehaviour(TeamBuilder teamBuilder, WindowButton btn,
            BuilderButtonsSoundData soundsData)
        {
            _teamBuilder = teamBuilder;
            _btn = btn;
            // The auto-fill sound is set only when the button carries a ButtonSoundPlayer.
            var sound = _btn.GetComponent<ButtonSoundPlayer>();
            if (sound != null)
            {
                sound.SetSound(soundsData.AutoButtonSound);
            }
        }

        public void Invoke()
        {
            switch (_teamBuilder.CurrentTabType)
            {
                case BuilderTabType.Formation:
                    _teamBuilder.RandomizePlayerOnField();
                    break;
                case BuilderTabType.Tactics:
                    _teamBuilder.RandomizeTactic();
                    break;
                case BuilderTabType.Roles:
                    _teamBuilder.RandomizeRoles();
                    break;
                default:
                    break;
            }
        }

        public void UpdateState()
        {
            // The label follows the open tab. Any other tab keeps whatever label the button
            // already had.
            switch (_teamBuilder.CurrentTabType)
            {
                case BuilderTabType.Formation:
                    _btn.Label.Alias = "best_formation";
                    break;
                case BuilderTabType.Tactics:
                    _btn.Label.Alias = "best_tactic";
                    break;
                case BuilderTabType.Roles:
                    _btn.Label.Alias = "best_roles";
                    break;
                default:
                    break;
            }
        }

        public void Destroy() { }
    }
}
