/*
 * Forwards drag events that a UI element receives to the nearest parent ScrollRect, so dragging
 * over the element still scrolls the list. Each handler also stores the latest PointerEventData.
 * Subclasses override these virtual handlers, and the player cell and avatar fields are left for
 * them to use. The ScrollRect is fetched on enable and looked up again lazily whenever the cached
 * value is null.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Builder
{
    public class BaseDragScript : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler, IInitializePotentialDragHandler
    {
        [SerializeField]
        protected TeamBuilderPlayerCell _playerCell;
        protected TeamBuilderAvatarPlayerCell _avatarCell;
        protected PointerEventData _lastPointerEventData;

        private ScrollRect _scrollRectField;

        /// <summary>
        /// Lazy lookup: a null cache, such as before OnEnable or after the ScrollRect is destroyed,
        /// triggers a new parent search. With no ScrollRect above, every access searches again and
        /// returns null.
        /// </summary>
        private ScrollRect _scrollRect
        {
            get
            {
                if (_scrollRectField == null)
                {
                    _scrollRectField = GetComponentInParent<ScrollRect>();
                }
                return _scrollRectField;
            }
            set
            {
                _scrollRectField = value;
            }
        }

        public virtual void OnEnable()
        {
            // Fetched again on each enable, so an object moved under a different ScrollRect
            // forwards to the new one.
            _scrollRect = GetComponentInParent<ScrollRect>();
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            _lastPointerEventData = eventData;
            if (_scrollRect != null)
            {
                ExecuteEvents.Execute(_scrollRect.gameObject, eventData, ExecuteEvents.dragHandler);
            }
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            _lastPointerEventData = eventData;
            if (_scrollRect != null)
            {
                ExecuteEvents.Execute(_scrollRect.gameObject, eventData, ExecuteEvents.beginDragHandler);
            }
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            _lastPointerEventData = eventData;
            if (_scrollRect != null)
            {
                // The null check above went through the property, which has just filled the
                // backing field used here.
                ExecuteEvents.Execute(_scrollRectField.gameObject, eventData, ExecuteEvents.endDragHandler);
            }
        }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
            _lastPointerEventData = eventData;
            if (_scrollRect != null)
            {
                ExecuteEvents.Execute(_scrollRectField.gameObject, eventData, ExecuteEvents.initializePotentialDrag);
            }
        }
    }
}
