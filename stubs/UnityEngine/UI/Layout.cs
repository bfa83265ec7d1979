// Unity stand-in: automatic layout. A layout group places its active children one after another
// (in a row, a column or a grid of cells) from its padding, with its spacing; a content size fitter
// sizes its object to the preferred size of what it holds. Both apply after each frame's LateUpdate
// and at LayoutRebuilder.ForceRebuildLayoutImmediate. A child's size along the layout is its
// preferred size where the group controls it, else its own rect's.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
        float preferredWidth { get; }
        float preferredHeight { get; }
    }

    public abstract class LayoutGroup : UIBehaviour, ILayoutElement
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; } }

        protected RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }

        protected List<RectTransform> rectChildren
        {
            get
            {
                return transform.Cast<Transform>().Where(t => t.gameObject.activeInHierarchy && !IgnoresLayout(t)).Cast<RectTransform>().ToList();
            }
        }

        static bool IgnoresLayout(Transform t)
        {
            var element = t.GetComponent<LayoutElement>();
            return element != null && element.enabled && element.ignoreLayout;
        }

        public abstract float preferredWidth { get; }
        public abstract float preferredHeight { get; }

        /// <summary>The preferred sizes are worked out when asked for, so there is nothing to gather beforehand.</summary>
        public virtual void CalculateLayoutInputVertical()
        {
        }

        /// <summary>Places the children.</summary>
        public abstract void SetLayout();

        /// <summary>Sets a child's top-left corner at the offset from this rect's top-left corner.</summary>
        protected void SetChildAt(RectTransform child, float x, float y)
        {
            Rect own = rectTransform.rect;
            Vector2 size = child.rect.size;
            // The anchors go to the middle here, while Unity's layout groups anchor each child to
            // the parent's top-left corner, so anchorMin, anchorMax and anchoredPosition read back
            // differently.
            child.anchorMin = child.anchorMax = new Vector2(0.5f, 0.5f);
            child.sizeDelta = size;
            child.anchoredPosition = new Vector2(own.xMin + x + size.x * child.pivot.x, own.yMax - y - size.y * (1f - child.pivot.y));
        }

        protected virtual void LateUpdate()
        {
            SetLayout();
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] protected float m_Spacing;
        [SerializeField] protected bool m_ChildControlWidth;
        [SerializeField] protected bool m_ChildControlHeight;

        public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public bool childControlWidth { get { return m_ChildControlWidth; } set { m_ChildControlWidth = value; } }
        public bool childControlHeight { get { return m_ChildControlHeight; } set { m_ChildControlHeight = value; } }

        protected abstract int Axis { get; }

        float ChildSize(RectTransform child, int axis)
        {
            bool controlled = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight;
            if (controlled) return axis == 0 ? LayoutUtility.GetPreferredWidth(child) : LayoutUtility.GetPreferredHeight(child);
            return axis == 0 ? child.rect.width : child.rect.height;
        }

        float Preferred(int axis)
        {
            List<RectTransform> children = rectChildren;
            float pad = axis == 0 ? m_Padding.horizontal : m_Padding.vertical;
            if (children.Count == 0) return pad;
            if (axis == Axis) return pad + children.Sum(c => ChildSize(c, axis)) + m_Spacing * (children.Count - 1);
            return pad + children.Max(c => ChildSize(c, axis));
        }

        public override float preferredWidth { get { return Preferred(0); } }
        public override float preferredHeight { get { return Preferred(1); } }

        public override void SetLayout()
        {
            // childAlignment is ignored: children always start from the top-left padding, whereas
            // Unity places them within the spare room by childAlignment and can also force-expand
            // them.
            float along = Axis == 0 ? m_Padding.left : m_Padding.top;
            foreach (RectTransform child in rectChildren)
            {
                if (m_ChildControlWidth) child.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, ChildSize(child, 0));
                if (m_ChildControlHeight) child.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, ChildSize(child, 1));
                if (Axis == 0) SetChildAt(child, along, m_Padding.top);
                else SetChildAt(child, m_Padding.left, along);
                along += ChildSize(child, Axis) + m_Spacing;
            }
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        protected override int Axis { get { return 0; } }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        protected override int Axis { get { return 1; } }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        [SerializeField] Vector2 m_CellSize = new Vector2(100f, 100f);
        [SerializeField] Vector2 m_Spacing = Vector2.zero;

        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }

        int Columns
        {
            get
            {
                float width = rectTransform.rect.width - m_Padding.horizontal + m_Spacing.x;
                return Math.Max(1, Mathf.FloorToInt((width + 0.001f) / (m_CellSize.x + m_Spacing.x)));
            }
        }

        public override float preferredWidth
        {
            // All children are counted on one row here, while Unity's grid with its default
            // flexible constraint prefers the rounded-up square root of the child count as its
            // columns; three 100-wide cells with spacing 10 and no padding give 320 here.
            get { return m_Padding.horizontal + rectChildren.Count * (m_CellSize.x + m_Spacing.x) - (rectChildren.Count > 0 ? m_Spacing.x : 0f); }
        }

        public override float preferredHeight
        {
            get
            {
                int rows = (rectChildren.Count + Columns - 1) / Columns;
                return m_Padding.vertical + rows * (m_CellSize.y + m_Spacing.y) - (rows > 0 ? m_Spacing.y : 0f);
            }
        }

        public override void SetLayout()
        {
            List<RectTransform> children = rectChildren;
            int columns = Columns;
            // Cells always fill row by row from the top-left; Unity also honours startCorner,
            // startAxis, childAlignment and a fixed column or row count.
            for (int i = 0; i < children.Count; i++)
            {
                children[i].sizeDelta = m_CellSize;
                SetChildAt(children[i], m_Padding.left + i % columns * (m_CellSize.x + m_Spacing.x), m_Padding.top + i / columns * (m_CellSize.y + m_Spacing.y));
            }
        }
    }

    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        [SerializeField] bool m_IgnoreLayout;
        [SerializeField] float m_MinWidth = -1f;
        [SerializeField] float m_MinHeight = -1f;
        [SerializeField] float m_PreferredWidth = -1f;
        [SerializeField] float m_PreferredHeight = -1f;

        public bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; } }
        public float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; } }
        public float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; } }
        public float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; } }
        public float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
    }

    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode
        {
            Unconstrained = 0,
            MinSize = 1,
            PreferredSize = 2
        }

        [SerializeField] FitMode m_HorizontalFit;
        [SerializeField] FitMode m_VerticalFit;

        public FitMode horizontalFit { get { return m_HorizontalFit; } set { m_HorizontalFit = value; } }
        public FitMode verticalFit { get { return m_VerticalFit; } set { m_VerticalFit = value; } }

        RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }

        public virtual void SetLayoutHorizontal()
        {
            if (m_HorizontalFit == FitMode.Unconstrained) return;
            float size = m_HorizontalFit == FitMode.MinSize ? LayoutUtility.GetMinWidth(rectTransform) : LayoutUtility.GetPreferredWidth(rectTransform);
            rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, size);
        }

        public virtual void SetLayoutVertical()
        {
            if (m_VerticalFit == FitMode.Unconstrained) return;
            float size = m_VerticalFit == FitMode.MinSize ? LayoutUtility.GetMinHeight(rectTransform) : LayoutUtility.GetPreferredHeight(rectTransform);
            rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, size);
        }

        protected virtual void LateUpdate()
        {
            SetLayoutHorizontal();
            SetLayoutVertical();
        }
    }

    public static class LayoutUtility
    {
        static IEnumerable<ILayoutElement> Elements(RectTransform rect)
        {
            return rect.GetComponents<ILayoutElement>().Where(e => !(e is Behaviour b) || b.enabled);
        }

        /// <summary>A LayoutElement's size where it sets one (0 or more), else the largest that the other elements give.</summary>
        static float Get(RectTransform rect, Func<LayoutElement, float> own, Func<ILayoutElement, float> other)
        {
            if (rect == null) return 0f;
            List<ILayoutElement> elements = Elements(rect).ToList();
            foreach (LayoutElement element in elements.OfType<LayoutElement>())
                if (own(element) >= 0f) return own(element);
            return elements.Where(e => !(e is LayoutElement)).Select(other).DefaultIfEmpty(0f).Max();
        }

        public static float GetPreferredWidth(RectTransform rect)
        {
            return Mathf.Max(Get(rect, e => e.preferredWidth, e => e.preferredWidth), GetMinWidth(rect));
        }

        public static float GetPreferredHeight(RectTransform rect)
        {
            return Mathf.Max(Get(rect, e => e.preferredHeight, e => e.preferredHeight), GetMinHeight(rect));
        }

        public static float GetMinWidth(RectTransform rect)
        {
            // Only a LayoutElement sets a minimum here; in Unity a layout group also reports one
            // from its padding and its children's minimums.
            return Get(rect, e => e.minWidth, e => 0f);
        }

        public static float GetMinHeight(RectTransform rect)
        {
            return Get(rect, e => e.minHeight, e => 0f);
        }
    }

    public static class LayoutRebuilder
    {
        /// <summary>Lays out the rect and everything under it at once, the innermost first.</summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            if (layoutRoot == null) return;
            // Unity measures innermost first but places outermost first; here a child is placed
            // before its parent's group resizes it, so its inner layout can lag until the next
            // rebuild.
            foreach (Transform child in layoutRoot) ForceRebuildLayoutImmediate(child as RectTransform);
            foreach (ContentSizeFitter fitter in layoutRoot.GetComponents<ContentSizeFitter>())
                if (fitter.isActiveAndEnabled)
                {
                    fitter.SetLayoutHorizontal();
                    fitter.SetLayoutVertical();
                }
            foreach (LayoutGroup group in layoutRoot.GetComponents<LayoutGroup>())
                if (group.isActiveAndEnabled) group.SetLayout();
        }
    }
}
