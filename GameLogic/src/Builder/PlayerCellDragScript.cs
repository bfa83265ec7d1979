/*
 * Drag handling for a player cell in the team builder list. The first OnDrag of a gesture
 * classifies it: a mostly sideways movement on an unplaced player spawns an avatar that follows
 * the pointer, and any other direction is passed to the base drag behaviour. OnEndDrag keeps the
 * avatar if the player ended up placed and otherwise returns it to the pool. OnDrop on the cell
 * takes back an avatar dragged from a field position. The drag type resets to None at enable,
 * potential drag and drag end, so each gesture is classified once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Selravex.UI;
using GameLogic;
using static Game;

namespace Builder
{
    public class PlayerCellDragScript : BaseDragScript, IDropHandler, IDragAndDropCell
    {
        public enum DragType
        {
            None,
            Vertical,
            Horizontal
        }

        /// <summary>
        /// Stays None until the first OnDrag of a gesture and is reset when the gesture ends.
        /// </summary>
        private DragType _currentDragType;

        /// <summary>
        /// Half-width in degrees of the band around 90° that counts as sideways, so with 15 the
        /// angle must fall strictly between 75 and 105.
        /// </summary>
        [SerializeField] private float _deltaAngle = 15f;

        public override void OnEnable()
        {
            base.OnEnable();
            _currentDragType = DragType.None;
        }

        public DragType GetDragType()
        {
            return _currentDragType;
        }

        public GameObject GetDraggingObject()
        {
            return _avatarCell.gameObject;
        }

        public override void OnInitializePotentialDrag(PointerEventData eventData)
        {
            base.OnInitializePotentialDrag(eventData);
            _currentDragType = DragType.None;
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            _currentDragType = DragType.None;

            // Placed means the avatar was dropped onto the field: it stays there and gets clicks
            // back, while this script drops its inherited reference.
            if (_playerCell.IsPlayerPlaced)
            {
                _playerCell.UpdateCellStatus();
                
                if (_avatarCell != null)
                {
                    _avatarCell.SetActiveClick(true);
                    _avatarCell = null;
                }
            }
            else
            {
                _playerCell.SetStyle(PlayerStatusGlowColor.Off);
                if (_avatarCell != null)
                {
                    // An unplaced avatar goes back to the pool, and the event reports that the
                    // player returned to the list.
                    GOPool.Push(_avatarCell);
                    _avatarCell = null;
                    EventManager.Instance.CallEvent(InGameEvent.PlayerMovedBackToPlayerCell, null);
                }
            }
            
            _playerCell.OnAvatarEndDrag();
            base.OnEndDrag(eventData);
        }

        public void StopHorizontalDrag(PointerEventData eventData)
        {
            // Acts only while an avatar exists for an unplaced player. Unlike OnEndDrag, it
            // destroys the avatar instead of pooling it and raises no event.
            if (!_playerCell.IsPlayerPlaced && _avatarCell != null)
            {
                _currentDragType = DragType.None;
                _playerCell.SetStyle(PlayerStatusGlowColor.Off);
                _playerCell.OnAvatarEndDrag();
                Destroy(_avatarCell.gameObject);
                _avatarCell = null;
            }
        }

        public void StartHorizontalDrag(PointerEventData eventData)
        {
            CanBeOnFieldProblem problem = CanBeOnFieldProblem.None;
            // An avatar is created only for an unplaced player that CanBeOnField allows in the
            // origin formation; otherwise the reported problem is shown and no avatar exists.
            if (!_playerCell.IsPlayerPlaced && _playerCell.Player.CanBeOnField(out problem, _playerCell.TeamBuilder.OriginFormation))
            {
                _currentDragType = DragType.Horizontal;
                // The avatar is created under the root transform, not under this cell.
                _avatarCell = _playerCell.CreateAvatar(gameObject.transform.root);
                _avatarCell.SetActiveClick(false);
                _avatarCell.SetupPerkForBuilder(_playerCell.TeamBuilder);
                _avatarCell.SetStyle(AvatarStatusGlowColor.Drag);
                _avatarCell.transform.position = eventData.GetWorldSpacePosition();
                _playerCell.SetStyle(PlayerStatusGlowColor.Drag);
                _playerCell.OnAvatarStartDrag();
                EventManager.Instance.CallEvent(InGameEvent.PlayerAvatarDragBegin, null);
            }
            else
            {
                Utils.ShowCanBeOnFieldProblem(problem, _playerCell);
            }
        }

        public override void OnDrag(PointerEventData eventData)
        {
            _lastPointerEventData = eventData;
            if (_currentDragType == DragType.None)
            {
                // Measures the angle from up of the vector pointing from the current position back
                // to the press point. A drag from (100, 100) to (60, 95) gives (40, 5), about 83°,
                // so it is horizontal. A drag from (100, 100) to (100, 60) gives (0, 40), 0°, so
                // it is vertical.
                var angle = Vector2.Angle(Vector2.up, eventData.pressPosition - eventData.position);
                if (angle < (90 + _deltaAngle) && angle > (90 - _deltaAngle) && !_playerCell.IsPlayerPlaced)
                {
                    // The type is set before StartHorizontalDrag runs. If that call refuses the
                    // player, no avatar exists and the null check below skips moving it.
                    _currentDragType = DragType.Horizontal;
                    StartHorizontalDrag(eventData);
                }
                else
                {
                    _currentDragType = DragType.Vertical;
                }
            }
            
            if (_currentDragType == DragType.Horizontal)
            {
                if (_avatarCell != null)
                    _avatarCell.transform.position = eventData.GetWorldSpacePosition();
            }
            else if (_currentDragType == DragType.Vertical)
            {
                base.OnDrag(eventData);
            }
        }

        public void OnDrop(PointerEventData eventData)
        {
            // Handles drops only while this cell is not itself mid-drag.
            if (_currentDragType == DragType.None)
            {
                var dragObject = eventData.pointerDrag.GetComponent<IDragAndDropCell>();
                if (dragObject != null)
                {
                    // An avatar with a current drop cell sits on the field. Dropping it here sends
                    // it back through the source's RemoveFromPlace, which returns it via that
                    // source's own player cell.
                    if (dragObject.GetAvatar() != null && dragObject.GetAvatar().CurrentDropCell != null)
                    {
                        _playerCell.OnAvatarEndDrag();
                        dragObject.RemoveFromPlace();
                        EventManager.Instance.CallEvent(InGameEvent.PlayerMovedBackToPlayerCell, null);
                    }
                }
            }
        }

        public bool IsDragging()
        {
            // Vertical gestures do not count as dragging.
            return _currentDragType == DragType.Horizontal;
        }

        public TeamBuilderAvatarPlayerCell GetAvatar()
        {
            return _avatarCell;
        }

        public PlayerCellDragScript GetCell()
        {
            return this;
        }

        public void RemoveFromPlace()
        {
            _playerCell.ReturnAvatar();
        }

        public void CancelDrag()
        {
            // Ends the drag manually, then clears pointerDrag so the event system sends no further
            // drag events for this gesture.
            if (_lastPointerEventData != null && _lastPointerEventData.dragging)
            {
                OnEndDrag(_lastPointerEventData);
                _lastPointerEventData.pointerDrag = null;
            }
        }
    }
}
