/*
 * Popup for picking a player's combination position. Init reads the player's current position,
 * takes the combinations allowed at the current CombinationStep building bonus, preselects the
 * first one and lays out the emblems. Emblem clicks, wired in Awake, move the selection. The right
 * button sends a master-class completion request with the chosen position.
 */
namespace UIManager
{
    using System;
    using System.Collections.Generic;
    using Library11x11;
    using selrizo;
    using Selravex.UI;
    using UnityEngine;

    public class ChoosePositionWindow : PopupDialogWindow
    {
        [SerializeField]
        private PositionItem _currentPosition;
        [SerializeField]
        private PositionItem _secondPosition;
        [SerializeField]
        private SelravexUIText _proPointsText;

        private Positions _chosen;
        private GameLogic.Player _player;
        [SerializeField]
        private List<UIManager.PositionEmblem> _positionEmblems = new List<UIManager.PositionEmblem>();

        [SerializeField]
        private ResourceNames _choosePositionSound = ResourceNames.TapCountrySound;


        /// <summary>
        /// Runs after Awake, so emblem clicks are already wired. It expects GetPossibleCombinations
        /// to return at least one entry, since index 0 becomes the default choice.
        /// </summary>
        public void Init(GameLogic.Player player)
        {
            _player = player;
            _currentPosition.Position = player.Position;
            _proPointsText.gameObject.SetActive(player.CombinationPosition == Positions.GK);

            int bonus = Game.State.BuildingsManager.GetBuildingCurrentBonusValue(BuildingBonusType.CombinationStep);
            List<Positions> possibleCombinations = Game.Parameters.PlayersProgress.GetPossibleCombinations(player.Position, bonus);
            _chosen = possibleCombinations[0];
            _secondPosition.Position = _chosen;

            GameLogic.Building building = Game.State.BuildingsManager.GetBuildingByBonus(BuildingBonusType.CombinationStep);
            GameLogic.BuildingUpgradeParams upgradeParams = building.GetUpgradeForNextBonus(BuildingBonusType.CombinationStep);
            string buildingName = string.Empty;
            int buildingLvl = 0;
            // The building name and level stay empty and 0 when no further upgrade raises the
            // CombinationStep bonus.
            if (upgradeParams != null)
            {
                buildingName = Localization.Get(building.Parameters.Name);
                buildingLvl = upgradeParams.Level;
            }


            // Looking one step beyond the current bonus finds positions that a building upgrade
            // would unlock. Those emblems are shown but get false for availability, while
            // positions within the current bonus and the player's own position get true. Emblems
            // in neither set are hidden.
            List<Positions> extendedPositions = Game.Parameters.PlayersProgress.GetPossibleCombinations(player.Position, bonus + 1);
            foreach (UIManager.PositionEmblem emblem in _positionEmblems)
            {
                bool bonusForChange = extendedPositions.Contains(emblem.Position);
                bool availableForChange = possibleCombinations.Contains(emblem.Position);
                if (bonusForChange || emblem.Position == _player.Position)
                {
                    emblem.gameObject.SetActive(true);
                    emblem.Init(availableForChange || emblem.Position == _player.Position, _player.Position, buildingName, buildingLvl);
                    emblem.Choosen = emblem.Position == _chosen;
                }
                else
                {
                    emblem.gameObject.SetActive(false);
                }
            }
            RightButton.ButtonEnabled = true;
        }

        public override void RightButtonClick()
        {
            // Disabled first so repeated clicks do not send a second request.
            RightButton.ButtonEnabled = false;
            _player.CombinationPosition = _chosen; // чтобы правильно пересчитались глобал бонусы
            Game.ServerEventSystem.Request(ServerEvent.McComplete, Game.ServerEventSystem.Protocol.MasterClassCompleteRequest(_player, null));
            _player.CombinationPosition = Positions.GK; // вернем обратно
            base.RightButtonClick();
        }

        protected override void Awake()
        {
            base.Awake();
            foreach (UIManager.PositionEmblem positionEmblem in _positionEmblems)
            {
                // Subscribed once per window lifetime here rather than in Init, so calling Init
                // again adds no duplicate handlers.
                positionEmblem.OnChosen += this.PositionEmblemOnChosen;
            }
        }


        private void PositionEmblemOnChosen(PositionEmblem obj)
        {
            // Clicking the emblem that is already chosen does nothing, so no sound plays and the
            // highlight stays as it is.
            if (_chosen != obj.Position)
            {
                _chosen = obj.Position;
                this._secondPosition.Position = obj.Position;
                Game.SoundManager.PlaySound(_choosePositionSound, gameObject);
                foreach (UIManager.PositionEmblem emblem in _positionEmblems)
                {
                    emblem.Choosen = (emblem == obj);
                }
            }

        }
    }
}
