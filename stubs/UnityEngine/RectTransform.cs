// Unity stand-in: the UI rectangle of a Transform. Its size is sizeDelta plus the part of the
// parent's rectangle that the anchors span; anchoredPosition is the x, y of localPosition.
using System;

namespace UnityEngine
{
    public partial class RectTransform : Transform
    {
        public enum Axis
        {
            Horizontal = 0,
            Vertical = 1
        }

        Vector2 _anchorMin = new Vector2(0.5f, 0.5f);
        Vector2 _anchorMax = new Vector2(0.5f, 0.5f);
        Vector2 _sizeDelta = new Vector2(100f, 100f);
        Vector2 _pivot = new Vector2(0.5f, 0.5f);

        internal RectTransform()
        {
        }

        public Vector2 anchorMin { get { return _anchorMin; } set { _anchorMin = value; } }
        public Vector2 anchorMax { get { return _anchorMax; } set { _anchorMax = value; } }
        public Vector2 sizeDelta { get { return _sizeDelta; } set { _sizeDelta = value; } }
        public Vector2 pivot { get { return _pivot; } set { _pivot = value; } }

        public Vector2 anchoredPosition
        {
            // Reading localPosition directly ignores where the anchors sit, unlike Unity, which
            // measures anchoredPosition from the anchor reference point; the two agree only when
            // the anchors meet at the parent's pivot.
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        Vector2 ParentSize
        {
            get
            {
                var parentRect = parent as RectTransform;
                return parentRect != null ? parentRect.rect.size : Vector2.zero;
            }
        }

        public Rect rect
        {
            get
            {
                Vector2 size = _sizeDelta + Vector2.Scale(ParentSize, _anchorMax - _anchorMin);
                return new Rect(-Vector2.Scale(_pivot, size), size);
            }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(_sizeDelta, _pivot); }
            set
            {
                Vector2 offset = value - offsetMin;
                _sizeDelta -= offset;
                anchoredPosition += Vector2.Scale(offset, Vector2.one - _pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(_sizeDelta, Vector2.one - _pivot); }
            set
            {
                Vector2 offset = value - offsetMax;
                _sizeDelta += offset;
                anchoredPosition += Vector2.Scale(offset, _pivot);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            Vector2 parentSize = ParentSize;
            if (axis == Axis.Horizontal) _sizeDelta.x = size - parentSize.x * (_anchorMax.x - _anchorMin.x);
            else _sizeDelta.y = size - parentSize.y * (_anchorMax.y - _anchorMin.y);
        }
    }
}
