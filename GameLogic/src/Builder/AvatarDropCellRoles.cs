/*
 * Handles the roles tab drop area, where avatars sit in a fixed list of role cells and each
 * avatar's HierarchyIndex is its role cell index. Add fills the first empty role cell, and removal
 * shifts the indices of later avatars down. SortAvatarsBySavedOrder rebuilds every role cell from
 * those indices, so the indices must stay within the role cell list. Swaps exchange indices with
 * another roles area or with an avatar coming from outside. The indicator follows the role cell
 * that SetCurrentRoleCell reports as hovered.
 */
using GameLogic;
using Library11x11;
using System.Collections.Generic;
using UnityEngine;

namespace Builder
{
    public class AvatarDropCellRoles : AvatarDropCellBase
    {
        /// <summary>
        /// Number of rows. CheckAvatarLimit allows this value times MaxPlayerCount avatars.
        /// </summary>
        public int maxPlayerCountY = 1;

        [SerializeField]
        private List<RoleCell> _roleCells;

        private RoleCell _currentRoleCell;

        /// <summary>
        /// Counts filled role cells rather than child objects, so the count reflects role
        /// assignment.
        /// </summary>
        public override int AvatarsCount => _roleCells.FindAll(rc => rc.avatar != null).Count;

        public void SetCurrentRoleCell(RoleCell roleCell, bool isAvatarDragging)
        {
            _currentRoleCell = roleCell;
            // The indicator is redrawn only while an avatar is being dragged; the hovered role
            // cell is stored either way.
            if (isAvatarDragging)
            {
                ShowIndicator();
            }
        }

        public override bool PositionCheck(Player player)
        {
            return player.Position != Positions.GK;
        }

        public override void ShowIndicator(Player player)
        {
            ShowIndicator();
        }

        public void ShowIndicator()
        {
            if (Indicator != null)
            {
                RoleCell freeRoleCell = null;
                // With space left, the indicator goes to the hovered cell if that cell holds an
                // avatar, otherwise to _roleCells[AvatarsCount]. That is the next free cell when
                // filled cells are packed from the start; with two avatars it points at index 2.
                if (AvatarsCount < MaxPlayerCount)
                {
                    freeRoleCell = (_currentRoleCell == null || _currentRoleCell.avatar == null) ?
                        _roleCells[AvatarsCount] : _currentRoleCell;
                }
                else
                {
                    // When all cells are full, only the hovered cell can be a target, and with no
                    // hovered cell nothing is shown.
                    freeRoleCell = _currentRoleCell;
                }
                if (freeRoleCell != null)
                {
                    Indicator.gameObject.SetActive(true);
                    Indicator.SetTranformPosition((RectTransform)freeRoleCell.transform);
                    // Reparented to the role cell and zeroed so the indicator sits at the cell's
                    // origin.
                    Indicator.transform.SetParent(freeRoleCell.transform);
                    Indicator.transform.localPosition = Vector3.zero;
                }
            }
        }

        public override void ProcessPlayerData(TeamBuilderAvatarPlayerCell playerAvatar)
        {
            if (IsGoodPosition(playerAvatar.Player))
            {
                playerAvatar.SetStyle(AvatarStatusGlowColor.Off);
            }
            else
            {
                playerAvatar.SetStyle(AvatarStatusGlowColor.BigProblem);
            }
        }

        public override TeamBuilderAvatarPlayerCell Add(IDragAndDropCell dragObject, bool hierarchyCheck = true)
        {
            TeamBuilderAvatarPlayerCell droppingAvatar = dragObject.GetAvatar();
            int currentDroppingAvatarRoleCellIndex = _roleCells.FindIndex(rc => rc.avatar == droppingAvatar);
            // First empty role cell, or -1 when all are filled. A -1 index fails the range check
            // in AssignAvatarToRoleCellByHierarchyIndex, so no assignment happens.
            int absoluteCardIndex = _roleCells.FindIndex(rc => rc.avatar == null);

            // An avatar already in the cell just before the first empty one stays put. With
            // avatars in cells 0 and 1, dropping the one from cell 1 again gives it index 1, not
            // 2.
            if (currentDroppingAvatarRoleCellIndex >= 0 && currentDroppingAvatarRoleCellIndex == absoluteCardIndex - 1)
            {
                absoluteCardIndex = currentDroppingAvatarRoleCellIndex;
            }
            TeamBuilderAvatarPlayerCell avatar = dragObject.GetAvatar();
            AssignAvatarByIndex(avatar, absoluteCardIndex);

            ProcessPlayerData(avatar);
            avatar.GetLinkedCell().SetPlayerPlaced(true);
            // AssignAvatarByIndex has already set this index, so both branches end with the same
            // HierarchyIndex.
            if (hierarchyCheck)
            {
                avatar.HierarchyIndex = absoluteCardIndex;
            }

            OnAddAvatar(avatar);
            // After the add, every role cell is rebuilt from the saved indices.
            SortAvatarsBySavedOrder();
            return avatar;
        }

        public override bool TryToSwap(TeamBuilderAvatarPlayerCell currentAvatar,
            TeamBuilderAvatarPlayerCell droppedAvatar)
        {
            var dropedCell = droppedAvatar.CurrentDropCell;
            // The dropped player must not be a goalkeeper, and his current area, if he has one,
            // must accept the player he displaces.
            if (PositionCheck(droppedAvatar.Player))
            {
                if (dropedCell == null || dropedCell.PositionCheck(currentAvatar.Player))
                {
                    // After the exchange, each avatar's index points at the other's old role cell.
                    // The assignments below apply those indices.
                    ExchangeHierarchyIndex(currentAvatar, droppedAvatar);
                    AssignAvatarToRoleCellByHierarchyIndex(droppedAvatar);
                    droppedAvatar.GetLinkedCell().SetPlayerPlaced(true);
                    ProcessPlayerData(droppedAvatar);
                    if (dropedCell != null)
                    {
                        var dropedCellRoles = dropedCell as AvatarDropCellRoles;
                        // The current avatar moves into the dropped avatar's old role cell in the
                        // other roles area.
                        dropedCellRoles.AssignAvatarToRoleCellByHierarchyIndex(currentAvatar);
                        ProcessPlayerData(currentAvatar);
                    }
                    else
                    {
                        // An avatar coming from outside the roles area displaces the current
                        // avatar, which leaves its place.
                        currentAvatar.RemoveFromPlace();
                    }
                    OnCheange();
                    return true;
                }
            }
            // Goalkeepers and refused swaps change nothing here, and CheckDropProblem does nothing
            // on this tab.
            return false;
        }

        public void AssignAvatarByIndex(TeamBuilderAvatarPlayerCell avatar, int index)
        {
            avatar.HierarchyIndex = index;
            AssignAvatarToRoleCellByHierarchyIndex(avatar);
        }

        public override void HandleAvatarRemove(TeamBuilderAvatarPlayerCell avatar)
        {
            // Avatars after the removed one move one index down. Removing from cell 1 with the
            // last filled cell at 3 gives the avatars in cells 2 and 3 the indices 1 and 2. Only
            // the indices change here; role cells follow when SortAvatarsBySavedOrder runs.
            int removingAvatarRoleCellIndex = _roleCells.FindIndex(rc => rc.avatar == avatar);
            if (removingAvatarRoleCellIndex >= 0)
            {
                int lastNotNullRoleCell = _roleCells.FindLastIndex(rc => rc.avatar != null);
                for (int i = removingAvatarRoleCellIndex; i < lastNotNullRoleCell; i++)
                {
                    RoleCell nextRoleCell = _roleCells[i + 1];
                    if (nextRoleCell != null && nextRoleCell.avatar != null)
                    {
                        nextRoleCell.avatar.HierarchyIndex = i;
                    }
                }
            }
            base.HandleAvatarRemove(avatar);
        }

        public override void SortAvatarsBySavedOrder()
        {
            // All cells are cleared first so no stale avatar survives. Each avatar from GetAvatars
            // then goes to the cell at its index, so every index must lie within the list.
            _roleCells.ForEach(r => r.avatar = null);
            var avatars = GetAvatars();
            foreach (var avatar in avatars)
            {
                _roleCells[avatar.HierarchyIndex].AssignAvatar(avatar);
            }
        }

        public override void SaveAvatarsOrderFromCurrentPositions()
        {
            // Inverse of SortAvatarsBySavedOrder: writes each filled cell's position back as its
            // avatar's index.
            for (int i = 0; i < _roleCells.Count; i++)
            {
                if (_roleCells[i].avatar != null)
                {
                    _roleCells[i].avatar.HierarchyIndex = i;
                }
            }
        }

        public override bool CheckAvatarLimit()
        {
            // For example, maxPlayerCountY 2 and MaxPlayerCount 3 allow up to six avatars.
            return AvatarsCount < maxPlayerCountY * MaxPlayerCount;
        }

        public override void ReturnAvatarToCell(TeamBuilderAvatarPlayerCell avatar)
        {
            // A negative index means no role cell, so only the glow is refreshed.
            if (avatar.HierarchyIndex >= 0)
            {
                Transform parentForAvatarReturn = _roleCells[avatar.HierarchyIndex].transform;
                // The avatar is reassigned, and the sound plays, only when it is not already under
                // its role cell.
                if (avatar.transform.parent != parentForAvatarReturn)
                {
                    _roleCells[avatar.HierarchyIndex].AssignAvatar(avatar);
                    CallEventForSound();
                }
            }
            ProcessPlayerData(avatar);
        }

        public override void CheckDropProblem(Player player)
        {
            // dropping  does nothing on the roles tab
        }

        protected override void CallEventForSound()
        {
            EventManager.Instance.CallEvent(InGameEvent.PlayerPlacedOrSwappedOnRoles);
        }

        private bool IsGoodPosition(Player player)
        {
            return player.Position != Positions.GK;
        }

        private void AssignAvatarToRoleCellByHierarchyIndex(TeamBuilderAvatarPlayerCell avatar)
        {
            // Out-of-range indices are ignored, which leaves the avatar unassigned and its
            // CurrentDropCell unchanged.
            if (avatar.HierarchyIndex >= 0 && avatar.HierarchyIndex < _roleCells.Count)
            {
                avatar.CurrentDropCell = this;
                _roleCells[avatar.HierarchyIndex].AssignAvatar(avatar);
                OnCheange();
            }
        }
    }
}
