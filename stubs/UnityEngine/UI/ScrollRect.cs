// Unity stand-in: a scroll view. Dragging moves its content along the allowed axes; a normalized
// position (0 at the left or bottom, 1 at the right or top) places the content within the part of
// it that the view hides. A change invokes onValueChanged.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        [SerializeField] RectTransform m_Content;
        [SerializeField] RectTransform m_Viewport;
        [SerializeField] bool m_Horizontal = true;
        [SerializeField] bool m_Vertical = true;
        [SerializeField] float m_Elasticity = 0.1f;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        Vector2 _normalizedPosition = new Vector2(0f, 1f);
        bool _dragging;

        public RectTransform content { get { return m_Content; } set { m_Content = value; } }
        public RectTransform viewport { get { return m_Viewport; } set { m_Viewport = value; } }
        public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
        public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
        public float elasticity { get { return m_Elasticity; } set { m_Elasticity = value; } }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public Vector2 normalizedPosition
        {
            get { return _normalizedPosition; }
            set
            {
                SetNormalizedPosition(value.x, 0);
                SetNormalizedPosition(value.y, 1);
            }
        }

        public float horizontalNormalizedPosition
        {
            get { return _normalizedPosition.x; }
            set { SetNormalizedPosition(value, 0); }
        }

        public float verticalNormalizedPosition
        {
            get { return _normalizedPosition.y; }
            set { SetNormalizedPosition(value, 1); }
        }

        RectTransform ViewRect
        {
            get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; }
        }

        /// <summary>How much of the content the view hides along the axis.</summary>
        float Hidden(int axis)
        {
            if (m_Content == null) return 0f;
            Vector2 contentSize = m_Content.rect.size, viewSize = ViewRect.rect.size;
            return Mathf.Max(0f, axis == 0 ? contentSize.x - viewSize.x : contentSize.y - viewSize.y);
        }

        void SetNormalizedPosition(float value, int axis)
        {
            float hidden = Hidden(axis);
            if (m_Content != null && hidden > 0f)
            {
                Vector2 position = m_Content.anchoredPosition;
                if (axis == 0) position.x = -value * hidden;
                else position.y = (1f - value) * hidden;
                m_Content.anchoredPosition = position;
            }
            float old = axis == 0 ? _normalizedPosition.x : _normalizedPosition.y;
            if (axis == 0) _normalizedPosition.x = value;
            else _normalizedPosition.y = value;
            // The event fires during this call, while Unity raises onValueChanged from LateUpdate
            // once it finds that the content or view has moved.
            if (old != value) m_OnValueChanged.Invoke(_normalizedPosition);
        }

        /// <summary>The content does not glide on after a drag, so there is nothing to stop first.</summary>
        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
            _dragging = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!_dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
            MoveBy(eventData.delta);
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            _dragging = false;
        }

        public virtual void OnScroll(PointerEventData eventData)
        {
            if (!IsActive()) return;
            MoveBy(new Vector2(-eventData.scrollDelta.x, eventData.scrollDelta.y));
        }

        /// <summary>Moves the content by the delta along the allowed axes, within the part the view hides.</summary>
        void MoveBy(Vector2 delta)
        {
            if (m_Content == null) return;
            Vector2 position = m_Content.anchoredPosition;
            float hiddenX = Hidden(0), hiddenY = Hidden(1);
            // Movement is clamped to the hidden range, as with Unity's Clamped movement type.
            // Unity's default Elastic type lets the content pass the edge and spring back; the
            // elasticity value kept here is never read.
            if (m_Horizontal) position.x = Mathf.Clamp(position.x + delta.x, -hiddenX, 0f);
            if (m_Vertical) position.y = Mathf.Clamp(position.y + delta.y, 0f, hiddenY);
            m_Content.anchoredPosition = position;
            Vector2 old = _normalizedPosition;
            if (hiddenX > 0f) _normalizedPosition.x = -position.x / hiddenX;
            if (hiddenY > 0f) _normalizedPosition.y = 1f - position.y / hiddenY;
            if (old != _normalizedPosition) m_OnValueChanged.Invoke(_normalizedPosition);
        }

        protected override void OnDisable()
        {
            _dragging = false;
            base.OnDisable();
        }
    }
}
