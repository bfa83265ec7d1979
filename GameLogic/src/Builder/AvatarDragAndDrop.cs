/*
 * Makes a team-builder avatar draggable. On drag start it moves the avatar out of its cell,
 * highlights it, notifies its linked cell and drop cell, and plays a sound. While dragging, the
 * avatar follows the pointer. On drag end it returns to its cell, restores its saved sibling order
 * and accepts clicks again. Dropping another dragged avatar onto this one asks this avatar's
 * current drop cell to swap the two. Every handler records the latest pointer event, so CancelDrag
 * can end a drag from code.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
namespace Builder
{
    public class AvatarDragAndDrop :MonoBehaviour, IDragHandler, IEndDragHandler, IDropHandler, IBeginDragHandler
    {
        [SerializeField]
        private TeamBuilderAvatarPlayerCell _avatar;
        [SerializeField]
        private ResourceNames _dragSound;
        [SerializeField]
        private ResourceNames _dropSound;

        /// <summary>
        /// Latest pointer event seen by any handler. It is cleared on enable and disable, so
        /// CancelDrag never ends a drag using an event from before the component was re-enabled.
        /// </summary>
        protected PointerEventData _lastPointerEventData;

        private void OnEnable()
        {
            _lastPointerEventData = null;
        }

        private void OnDisable()
        {
            _lastPointerEventData = null;
        }

        public void OnBeginDrag( PointerEventData eventData )
		{
            _lastPointerEventData = eventData;       
            if ( !Game.TutorController.IsTutorialComplete )
            {
                // Clearing pointerDrag makes the event system abandon this drag, so until the
                // tutorial is complete the avatar cannot be picked up.
                eventData.pointerDrag = null;
                return;
            }

			_avatar.SetActiveClick( false );
			// Reparenting to the root takes the avatar out of its cell's hierarchy so it can move
			// freely; OnEndDrag later calls ReturnToCell to put it back.
			gameObject.transform.SetParent( gameObject.transform.root );
			_avatar.SetStyle(AvatarStatusGlowColor.Drag);
            _avatar.GetLinkedCell().OnAvatarStartDrag();
			_avatar.CurrentDropCell.OnCheange();
            Game.SoundManager.PlaySound( _dragSound, null );
        }

        public void OnDrag( PointerEventData eventData )
        {
            _lastPointerEventData = eventData;
            if ( !Game.TutorController.IsTutorialComplete )
            {
                return;
            }
            // Each drag event moves the avatar to the pointer's world-space position.
            gameObject.transform.position = eventData.GetWorldSpacePosition();
        }

		public void OnDrop( PointerEventData eventData )
        {
            _lastPointerEventData = eventData;
            // During the substitution tutorial step, only the avatar tagged
            // TutorialInjuryAvatarCell accepts drops.
            if ( Game.TutorController.SubstitutionState && !gameObject.tag.Equals( "TutorialInjuryAvatarCell" ) )
            {
                return;
            }

			var dragAndDropCell = eventData.pointerDrag.GetComponent< IDragAndDropCell >();

			if( dragAndDropCell != null && dragAndDropCell.IsDragging() )
			{
				// OnSwapAvatar, which plays the sound and raises the swap callback, runs only when
				// TryToSwap reports success; the base TryToSwap always does.
				if( _avatar.CurrentDropCell.TryToSwap( _avatar, dragAndDropCell.GetAvatar() ) )
					_avatar.CurrentDropCell.OnSwapAvatar( _avatar, dragAndDropCell.GetAvatar() );
			}

			_avatar.CurrentDropCell.HideIndicator();
        }

		public void OnEndDrag( PointerEventData eventData )
		{
            _lastPointerEventData = eventData;
            if ( !Game.TutorController.IsTutorialComplete )
            {
                return;
            }
            Game.SoundManager.PlaySound(_dropSound, null);
			// The index is saved before ReturnToCell and written back after it, so the sort below
			// puts the avatar back in the slot it held before the drag.
			int index = _avatar.HierarchyIndex;
            _avatar.ReturnToCell();
			_avatar.HierarchyIndex = index;
			_avatar.CurrentDropCell.SortAvatarsBySavedOrder();
			_avatar.CurrentDropCell.HideIndicator();
			_avatar.SetActiveClick( true );
            _avatar.GetLinkedCell().OnAvatarEndDrag();
        }

        public void CancelDrag()
        {
            // Only a drag still in progress is ended here, and clearing pointerDrag afterwards
            // stops further drag events for it. The linked cell is told to cancel in every case.
            if ( (_lastPointerEventData != null) && (_lastPointerEventData.dragging == true) )
            {
                OnEndDrag( _lastPointerEventData );
                _lastPointerEventData.pointerDrag = null;
            }
            _avatar.GetLinkedCell().CancelDrag();

        }
    }
}
