/*
 * Handles one pitch slot of the team builder that holds field player avatars. It accepts drops,
 * orders avatars left to right by where the cursor lands, colours their glow by position fit and
 * injury, and swaps avatars with other slots. Add is the entry point for placement. TryToSwap
 * calls Add with hierarchyCheck false, so the slot keeps the indices the caller sets, and each
 * change ends in OnCheange. Refused drops go through CheckDropProblem, which fires a game event
 * and then the serialized callback with the player and this slot's position.
 */
using GameLogic;
using Library11x11;
using selrizo;
using UnityEngine;

namespace Builder
{
    public class AvatarDropCellField : AvatarDropCellBase
    {
        /// <summary>
        /// Position this slot expects. A player fits when either his main or his combination
        /// position equals it.
        /// </summary>
        public Positions CellPosition;

        [SerializeField]
        protected DropProblemCallback _dropProblemCallback;

        /// <summary>
        /// Camera of the parent Canvas. Add needs it to turn the drop screen point into local rect
        /// coordinates.
        /// </summary>
        private Camera _canvasWorldCamera;

        void Start()
        {
            _canvasWorldCamera = GetComponentInParent<Canvas>().worldCamera;
        }

        public override bool PositionCheck(Player player)
        {
            // Every non-goalkeeper is accepted here, even when his position differs from
            // CellPosition. The fit only changes the glow and the indicator colour.
            return player.Position != Positions.GK;
        }

        public override void ShowIndicator(Player player)
        {
            base.ShowIndicator(player);
            if (IsGoodPosition(player))
            {
                Indicator.SetWhiteColor();
            }
            else
            {
                Indicator.SetRedColor();
            }
        }

        public override void ProcessPlayerData(TeamBuilderAvatarPlayerCell playerAvatar)
        {
            if (IsGoodPosition(playerAvatar.Player))
            {
                // A fitting player still gets a small-problem glow when his injury is Playable.
                // Any other injury value on a fitting player shows no glow.
                if (playerAvatar.Player.Injury == InjuryType.Playable)
                {
                    playerAvatar.SetStyle(AvatarStatusGlowColor.SmallProblem);
                }
                else
                {
                    playerAvatar.SetStyle(AvatarStatusGlowColor.Off);
                }
            }
            else
            {
                playerAvatar.SetStyle(AvatarStatusGlowColor.BigProblem);
            }
        }

        public override TeamBuilderAvatarPlayerCell Add(IDragAndDropCell dragObject, bool hierarchyCheck = true)
        {
            var rectTransform = (RectTransform)transform;
            // Child count is read before base.Add, so the clamp below allows inserting after every
            // existing avatar.
            int childCount = transform.childCount;
            TeamBuilderAvatarPlayerCell avatar = null;
            if (hierarchyCheck)
            {
                RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, _dropEventData.position,
                    _canvasWorldCamera, out var localCursor);

                var normalizedPosition = Rect.PointToNormalized(rectTransform.rect, localCursor);
                // The width terms cancel, leaving normalized x times MaxPlayerCount. With
                // MaxPlayerCount 4 and a drop at x 0.6, 2.4 truncates to index 2.
                int relativeCardIndex = (int)(normalizedPosition.x * rectTransform.rect.width / (rectTransform.rect.width / MaxPlayerCount));
                int absoluteCardIndex = Mathf.Clamp(relativeCardIndex, 0, childCount);
                // The index is set on the dragged avatar before base.Add and again on the result
                // after it. It is then applied as sibling order and saved for all avatars of this
                // slot.
                dragObject.GetAvatar().HierarchyIndex = absoluteCardIndex;
                avatar = base.Add(dragObject);

                avatar.HierarchyIndex = absoluteCardIndex;
                avatar.transform.SetSiblingIndex(avatar.HierarchyIndex);
                avatar.GetLinkedCell().SetPlayerPlaced(true);
                SaveAvatarsOrderFromCurrentPositions();
            }
            else
            {
                // Without the hierarchy check no index is computed; TryToSwap sets or exchanges
                // indices itself.
                avatar = base.Add(dragObject);
                avatar.GetLinkedCell().SetPlayerPlaced(true);
            }
            OnAddAvatar(avatar);
            OnCheange();
            return avatar;
        }

        public override void ReturnAvatarToCell(TeamBuilderAvatarPlayerCell avatar)
        {
            // Reparents only when the avatar has left this slot, so the sound event fires only on
            // a real return. Glow and the change notification run either way.
            if (avatar.transform.parent != transform)
            {
                avatar.transform.SetParent(transform);
                CallEventForSound();
            }
            ProcessPlayerData(avatar);
            OnCheange();
        }

        public override bool TryToSwap(TeamBuilderAvatarPlayerCell currentAvatar,
            TeamBuilderAvatarPlayerCell dropedAvatar)
        {
            // The dropped avatar belongs to no drop cell, so it takes the current avatar's index
            // and the current avatar leaves its place.
            if (dropedAvatar.CurrentDropCell == null)
            {
                if (PositionCheck(dropedAvatar.Player) && additionalCheck(dropedAvatar, currentAvatar))
                {
                    var avatar = Add(dropedAvatar, false);
                    avatar.HierarchyIndex = currentAvatar.HierarchyIndex;
                    currentAvatar.RemoveFromPlace();
                    return true;
                }
                else
                {
                    CheckDropProblem(dropedAvatar.Player);
                    return false;
                }
            }
            else if (currentAvatar.CurrentDropCell == dropedAvatar.CurrentDropCell)
            {
                // Both avatars are in this slot: the dropped one is re-added, the two indices are
                // exchanged, and the children are re-sorted by the swapped indices.
                ExchangeHierarchyIndex(currentAvatar, Add(dropedAvatar, false));
                SortAvatarsBySavedOrder();
                return true;
            }
            else
            {
                // Avatars from two different cells swap only if each cell accepts the other's
                // player. Each avatar is added to the other's cell before their indices are
                // exchanged and both cells are re-sorted.
                bool isSwap = dropedAvatar.CurrentDropCell.PositionCheck(currentAvatar.Player)
                    && currentAvatar.CurrentDropCell.PositionCheck(dropedAvatar.Player);
                if (isSwap)
                {
                    var currentCell = currentAvatar.CurrentDropCell;
                    var dropedCell = dropedAvatar.CurrentDropCell;
                    currentCell.Add(dropedAvatar, false);
                    dropedCell.Add(currentAvatar, false);
                    ExchangeHierarchyIndex(currentAvatar, dropedAvatar);
                    currentCell.SortAvatarsBySavedOrder();
                    dropedCell.SortAvatarsBySavedOrder();
                    
                }
                else
                {
                    CheckDropProblem(dropedAvatar.Player);
                }
                return isSwap;
            }
        }

        public override void CheckDropProblem(Player player)
        {
            EventManager.Instance.CallEvent(InGameEvent.PlayerFailedToBePlacedOnFieldByDrag);
            // Listeners of this UnityEvent receive the refused player and the position this slot
            // expects.
            _dropProblemCallback.Invoke(player, CellPosition);
        }

        public override void HandleAvatarRemove(TeamBuilderAvatarPlayerCell avatar)
        {
            base.HandleAvatarRemove(avatar);
            OnCheange();
        }

        protected override void CallEventForSound()
        {
            EventManager.Instance.CallEvent(InGameEvent.PlayerPlacedOrSwappedOnField);
        }

        bool IsGoodPosition(Player player)
        {
            // Used for glow and indicator colour only; acceptance is decided separately by
            // PositionCheck.
            return player.Position == CellPosition || player.CombinationPosition == CellPosition;
        }

        [System.Serializable]
        public class DropProblemCallback : UnityEngine.Events.UnityEvent<Player, Positions> { };
    }
}
