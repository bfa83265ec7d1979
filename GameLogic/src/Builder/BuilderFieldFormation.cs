/*
 * Manages the grid of field drop cells on the team builder's formation tab. It places player
 * avatars on the cell that matches a position, clears and refreshes cells, and moves three
 * indicator objects. AddAvatar takes avatars from the shared object pool and links each one back
 * to its roster cell, and ClearAllCells pushes them back to that pool. The general indicator is
 * handed to every cell in Awake and again on each enable. The main-position and
 * combination-position indicators move only when ShowIndicatorsByPlayerPosition is called.
 */
using System.Collections.Generic;
using GameLogic;
using Library11x11;
using selrizo;
using UnityEngine;
using Position = Library11x11.Position;

namespace Builder
{
    public class BuilderFieldFormation : MonoBehaviour
    {
        /// <summary>
        /// Handed to every cell as its own indicator; the other two mark a selected player's main
        /// and combination positions.
        /// </summary>
        [SerializeField] private FieldIndicatorObject _indicator;
        [SerializeField] private FieldIndicatorObject _indicatorMainPosition;
        [SerializeField] private FieldIndicatorObject _indicatorCombinePosition;

        /// <summary>
        /// Filled in the scene. Position lookups cast each entry they check to AvatarDropCellField,
        /// so an entry of another cell type reached before a match throws InvalidCastException.
        /// </summary>
        public List<AvatarDropCellBase> _cells = new List<AvatarDropCellBase>();

        public BuilderTabType TabType => BuilderTabType.Formation;

        /// <summary>
        /// Awake and OnEnable both call SetIndicators, so every cell in _cells gets the indicator
        /// again each time this object is enabled.
        /// </summary>
        private void Awake()
        {
            SetIndicators();
        }

        private void OnEnable()
        {
            SetIndicators();
        }

        /// <summary>
        /// Asks every cell to remove that player's avatar and does not stop after the first cell.
        /// </summary>
        public void RemoveAvatar(int playerId)
        {
            foreach (var cell in _cells)
            {
                cell.RemoveAvatar(playerId);
            }
        }

        /// <summary>
        /// Sets the same delegate on all cells and replaces any earlier one; passing null sets null
        /// on each cell.
        /// </summary>
        public void SetAdditionalCheck(AvatarDropCellBase.AdditionalCheckDelegate delegat)
        {
            foreach (var cell in _cells)
            {
                cell.additionalCheck = delegat;
            }
        }

        /// <summary>
        /// Splits the cell into its primary and secondary parts through Position and forwards both
        /// to the overload that matches their types.
        /// </summary>
        public TeamBuilderAvatarPlayerCell AddAvatar(TeamBuilderPlayerCell playerCell, Positions cell)
        {
            var primaryPosition = Position.GetPrimaryPosition(cell);
            var secondaryPosition = Position.GetSecondaryPosition(cell);

            return AddAvatar(playerCell, primaryPosition, secondaryPosition);
        }

        /// <summary>
        /// The index is one-based: it is stored as HierarchyIndex = index - 1, so index 1 gives 0.
        /// If a field cell matches the position, the avatar becomes its child, is styled, and the
        /// roster cell is marked placed. If none matches, the avatar is created under the scene
        /// root with no drop cell, and the roster cell stays unplaced.
        /// </summary>
        public TeamBuilderAvatarPlayerCell AddAvatar(TeamBuilderPlayerCell playerCell, Positions cell, int index)
        {
            var player = playerCell.Player;

            TeamBuilderAvatarPlayerCell avatar = null;
            var dropCell = _cells.Find(a => ((AvatarDropCellField) a).CellPosition == cell) as AvatarDropCellField;

            if (dropCell != null)
            {
                avatar = Game.GOPool.PopOrCreate<TeamBuilderAvatarPlayerCell>(PrefabNames.TeamBuilderAvatarPlayerCell, dropCell.transform);
                avatar.Init(player, playerCell.TeamBuilder.BuilderType);
                avatar.CurrentDropCell = dropCell;

                // Styles are checked in order. A cell that is neither the player's main nor
                // combination position is a big problem. Otherwise a playable injury is a small
                // problem and a heavy injury a big one. A fit player on his own position gets no
                // style call.
                if (dropCell.CellPosition != player.Position && dropCell.CellPosition != player.CombinationPosition)
                {
                    avatar.SetStyle(AvatarStatusGlowColor.BigProblem);
                }
                else if (player.Injury == InjuryType.Playable)
                {
                    avatar.SetStyle(AvatarStatusGlowColor.SmallProblem);
                }
                else if (player.Injury == InjuryType.Heavy)
                {
                    avatar.SetStyle(AvatarStatusGlowColor.BigProblem);
                }

                playerCell.SetPlayerPlaced(true);
                // Runs the cell's change handler only after the avatar is parented, styled and its
                // roster cell marked.
                dropCell.OnCheange();
            }
            else
            {
                avatar = Game.GOPool.PopOrCreate<TeamBuilderAvatarPlayerCell>(PrefabNames.TeamBuilderAvatarPlayerCell,
                    gameObject.transform.root);
                avatar.Init(player, playerCell.TeamBuilder.BuilderType);
            }

            avatar.HierarchyIndex = index - 1;
            avatar.SetLinkedCell(playerCell);
            avatar.SetActiveClick(true);

            // Only during the substitution tutorial, avatars of playable-injured players get this
            // tag.
            if (Game.TutorController.SubstitutionState && avatar.Player.Injury == InjuryType.Playable)
            {
                avatar.gameObject.tag = "TutorialInjuryAvatarCell";   
            }

            return avatar;
        }

        /// <summary>
        /// Pushes children back to the pool one at a time, always from index 0. The while loop ends
        /// only if each Push takes that child out of the cell. The change handler then runs, even
        /// for a cell that was already empty.
        /// </summary>
        public void ClearAllCells()
        {
            foreach (var cell in _cells)
            {
                while (cell.gameObject.transform.childCount > 0)
                {
                    Game.GOPool.Push(cell.gameObject.transform.GetChild(0).gameObject.GetComponent<IPoolObject<PrefabNames>>());
                }

                cell.OnCheange();
            }
        }

        public AvatarDropCellField GetCell(Positions pos)
        {
            return _cells.Find(a => ((AvatarDropCellField)a).CellPosition == pos) as AvatarDropCellField;
        }

        /// <summary>
        /// If no cell matches a position, that indicator keeps its previous state, shown or hidden,
        /// so call HideAllIndicators first to avoid leaving an old marker.
        /// </summary>
        public void ShowIndicatorsByPlayerPosition(Player player)
        {
            ShowIndicatorOnCell(player.Position, _indicatorMainPosition);
            ShowIndicatorOnCell(player.CombinationPosition, _indicatorCombinePosition);
        }

        public void HideAllIndicators()
        {
            HideIndicatorOnCell(_indicatorMainPosition);
            HideIndicatorOnCell(_indicatorCombinePosition);
            HideIndicatorOnCell(_indicator);
        }

        public void RefreshCells()
        {
            foreach (var cell in _cells)
            {
                cell.OnCheange();
            }
        }

        private void SetIndicators()
        {
            foreach (var cell in _cells)
            {
                cell.Indicator = _indicator;
            }
        }

        private void ShowIndicatorOnCell(Positions pos, FieldIndicatorObject indicatorOnCell)
        {
            var dropCell = GetCell(pos);

            if (dropCell != null)
            {
                indicatorOnCell.gameObject.SetActive(true);
                indicatorOnCell.SetWhiteColor();
                indicatorOnCell.SetTranformPosition(dropCell.transform as RectTransform);
            }
        }

        private void HideIndicatorOnCell(FieldIndicatorObject indicatorOnCell)
        {
            indicatorOnCell.gameObject.SetActive(false);
        }
    }
}
