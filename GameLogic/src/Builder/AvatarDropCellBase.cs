/*
 * Base for a slot that holds dropped team-builder avatars as child transforms. A drop passes four
 * checks in order: the tutorial gate, the capacity check, the optional additionalCheck, and the
 * subclass's PositionCheck. If all pass, the avatar's old cell runs HandleAvatarRemove, this cell
 * takes the avatar through Add, and the subclass sound event fires. If the extra check or
 * PositionCheck fails, the subclass's CheckDropProblem handles the rejected player. Pointer enter
 * and exit show and hide an optional indicator. Each avatar keeps a saved HierarchyIndex that the
 * sort and save methods copy to and from the sibling order.
 */
using GameLogic;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Builder
{
    public abstract class AvatarDropCellBase : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
    {
        /// <summary>
        /// Capacity. CheckAvatarLimit allows a drop only while AvatarsCount is below this value, so
        /// a value of 0 refuses every drop made through OnDrop.
        /// </summary>
        public int MaxPlayerCount;
        public FieldIndicatorObject Indicator { get; set; }
        [SerializeField]
        private DropCellCallback OnAdd;
        [SerializeField]
        private DropCellCallback OnRemove;
        [SerializeField]
        private DropCellSwapCallback OnSwap;
        [SerializeField]
        private ChangellCallback OnChange;
        /// <summary>
        /// Optional extra drop filter; when it is null, every avatar passes this check. OnDrop
        /// passes only the first argument.
        /// </summary>
        public AdditionalCheckDelegate additionalCheck;
        /// <summary>
        /// Set before HandleAvatarRemove and Add run, so their overrides can see the event of the
        /// drop they are handling.
        /// </summary>
        protected PointerEventData _dropEventData;

        /// <summary>
        /// Counts every direct child transform, not only avatars.
        /// </summary>
        public virtual int AvatarsCount { get { return transform.childCount; } }

        public virtual List< TeamBuilderAvatarPlayerCell > GetAvatars()
        {
            var avatars = new List< TeamBuilderAvatarPlayerCell >();
            // Passing false skips inactive avatars; the search covers the cell's whole subtree.
            transform.GetComponentsInChildren< TeamBuilderAvatarPlayerCell >( false, avatars );
            return avatars;
        }

        public void OnDrop( PointerEventData eventData )
        {
            // While the substitution tutorial is active, every drop on a cell is refused, but the
            // indicator is still hidden.
            if ( Game.TutorController.SubstitutionState )
            {
                 HideIndicator();
                 return;
            }
            if( eventData.pointerDrag != null )
            {
                IDragAndDropCell dragAndDropCell = eventData.pointerDrag.GetComponent< IDragAndDropCell >();

                if( dragAndDropCell != null && dragAndDropCell.IsDragging() && CheckAvatarLimit() )
                {
                    // The checks short-circuit, so PositionCheck runs only after the additional
                    // check has passed.
                    if ((additionalCheck == null || additionalCheck.Invoke(dragAndDropCell)) && PositionCheck( dragAndDropCell.GetAvatar().Player ))
                    {
                        _dropEventData = eventData;
                        AvatarDropCellBase baseCell = dragAndDropCell.GetAvatar().CurrentDropCell;
                        // An avatar that is not in any cell skips the removal step.
                        if( baseCell != null )
                        {
                            baseCell.HandleAvatarRemove( dragAndDropCell.GetAvatar() );
                        }
                        Add( dragAndDropCell );
                        CallEventForSound();
                    }
                    else
                    {
                        CheckDropProblem( dragAndDropCell.GetAvatar().Player );
                    }
                }
            }
            // The indicator is hidden on every path, including rejected drops and drops with
            // nothing dragged.
            HideIndicator();
        }

        public virtual void OnPointerEnter( PointerEventData eventData )
        {
            // The indicator appears only for an active drag of an object that has an
            // IDragAndDropCell.
            if( eventData.pointerDrag != null && eventData.dragging )
            {
                IDragAndDropCell dragAndDropCell = eventData.pointerDrag.GetComponent< IDragAndDropCell >();

                if( dragAndDropCell != null && dragAndDropCell.IsDragging() )
                {
                    ShowIndicator( dragAndDropCell.GetAvatar().Player );
                }
            }
        }

        public void OnPointerExit( PointerEventData eventData )
        {
            HideIndicator();
        }

        /// <summary>
        /// By default every player is accepted; subclasses narrow this.
        /// </summary>
        public virtual bool PositionCheck( Player player )
        {
            return true;
        }

        public virtual void ShowIndicator( Player player )
        {
            if( Indicator != null )
            {
                Indicator.gameObject.SetActive( true );
                Indicator.SetTranformPosition( transform as RectTransform );
            }
        }

        public virtual void HideIndicator()
        {
            if( Indicator != null )
            {
                Indicator.gameObject.SetActive( false );
            }
        }

        public void RemoveAvatar( int playerId )
        {
            // Matches on PlayerId and acts on the first match only. If no avatar matches, nothing
            // happens.
            var a = GetAvatars().Find( x => x.Player.PlayerId == playerId );
            if( a != null )
            {
                a.RemoveFromPlace();
            }
        }

        public virtual void HandleAvatarRemove( TeamBuilderAvatarPlayerCell avatar )
        {
            // First restores the saved sibling order, then rewrites each HierarchyIndex from the
            // resulting positions, so the stored indices match the real order before the remove
            // callbacks run.
            SortAvatarsBySavedOrder();
            SaveAvatarsOrderFromCurrentPositions();
            OnRemoveAvatar( avatar );
        }

        public void RemoveAllAvatars()
        {
            // The loop runs over a list snapshot, so any changes RemoveFromPlace makes to the
            // children do not affect it.
            var avatars = GetAvatars();
            foreach( var a in avatars )
            {
                a.RemoveFromPlace();
            }
        }

        protected abstract void CallEventForSound();

        public abstract void CheckDropProblem( Player player );
        public abstract void ProcessPlayerData( TeamBuilderAvatarPlayerCell playerAvatar );

        /// <summary>
        /// Parents the avatar under this cell as its last child, points its CurrentDropCell here,
        /// and then lets the subclass process the player.
        /// </summary>
        public virtual TeamBuilderAvatarPlayerCell Add( IDragAndDropCell dragObject, bool hierarchyCheck = true )
        {
            var avatar = dragObject.GetAvatar();
            avatar.transform.SetParent( transform );
            avatar.CurrentDropCell = this;

            ProcessPlayerData( avatar );
            return avatar;
        }

        public virtual bool CheckAvatarLimit()
        {
            return AvatarsCount < MaxPlayerCount;
        }

        /// <summary>
        /// Each avatar in list order gets SetSiblingIndex(HierarchyIndex). For example, children A,
        /// B, C with saved indices 2, 0, 1 become B, C, A after A moves, and the moves for B and C
        /// then leave that order unchanged.
        /// </summary>
        public virtual void SortAvatarsBySavedOrder()
        {
            var avatars = GetAvatars();
            foreach( var a in avatars )
            {
                a.transform.SetSiblingIndex( a.HierarchyIndex );
            }
        }

        public virtual void SaveAvatarsOrderFromCurrentPositions()
        {
            var avatars = GetAvatars();
            foreach( var a in avatars )
            {
                a.HierarchyIndex = a.transform.GetSiblingIndex();
            }
        }

        public virtual void ReturnAvatarToCell( TeamBuilderAvatarPlayerCell avatar )
        {
            OnCheange();
        }

        public void OnAddAvatar( TeamBuilderAvatarPlayerCell avatar )
        {
            OnAdd.Invoke(avatar, this);
            OnCheange();
        }

        public void OnRemoveAvatar( TeamBuilderAvatarPlayerCell avatar )
        {
            OnRemove.Invoke(avatar, this);
            OnCheange();
        }

        public void OnSwapAvatar( TeamBuilderAvatarPlayerCell avatar1, TeamBuilderAvatarPlayerCell avatar2 )
        {
            CallEventForSound();
            OnSwap.Invoke(avatar1, avatar2);
        }

        /// <summary>
        /// The swap exchanges saved indices first, then moves each avatar into the other's cell,
        /// then re-sorts both cells, so each avatar lands in the slot the other held. For example,
        /// an avatar at 0 here and one at 3 in the other cell end up at 3 there and at 0 here. No
        /// capacity check runs on this path.
        /// </summary>
        public virtual bool TryToSwap( TeamBuilderAvatarPlayerCell currentAvatar, TeamBuilderAvatarPlayerCell dropedAvatar )
        {
            ExchangeHierarchyIndex( currentAvatar, dropedAvatar );
            // This is read before Add, because Add replaces dropedAvatar.CurrentDropCell with this
            // cell.
            var dropedBaseCell = dropedAvatar.CurrentDropCell;
            dropedBaseCell.Add( currentAvatar, false );
            Add( dropedAvatar ,false );
            SortAvatarsBySavedOrder();
            dropedBaseCell.SortAvatarsBySavedOrder();
            return true;
        }

        /// <summary>
        /// Raises the OnChange event. It is called after add and remove notifications and from
        /// ReturnAvatarToCell.
        /// </summary>
        public virtual void OnCheange()
        {
            OnChange.Invoke(this);
        }

        protected void ExchangeHierarchyIndex( TeamBuilderAvatarPlayerCell avatar1, TeamBuilderAvatarPlayerCell avatar2 )
        {
            var index = avatar1.HierarchyIndex;
            avatar1.HierarchyIndex = avatar2.HierarchyIndex;
            avatar2.HierarchyIndex = index;
        }

        #region [Event Classes]
        [System.Serializable]
        public class DropCellCallback : UnityEvent< TeamBuilderAvatarPlayerCell, AvatarDropCellBase >
        { }
        [System.Serializable]
        public class DropCellSwapCallback : UnityEvent< TeamBuilderAvatarPlayerCell, TeamBuilderAvatarPlayerCell >
        { }
        [System.Serializable]
        public class ChangellCallback : UnityEvent< AvatarDropCellBase >
        { }
        #endregion
        /// <summary>
        /// The second parameter is optional; OnDrop passes only the first.
        /// </summary>
        public delegate bool AdditionalCheckDelegate(IDragAndDropCell dragCell, IDragAndDropCell dragCell2 = null);
    }

   
}
