// Unity stand-in: a UI text and its font settings. Nothing is drawn; the text and settings are kept,
// and the preferred size is estimated from the characters (half the font size wide each, one line
// of fontSize times lineSpacing high per line).
using System;
using System.Linq;

namespace UnityEngine.UI
{
    [Serializable]
    public class FontData
    {
        [SerializeField] Font m_Font;
        [SerializeField] int m_FontSize;
        [SerializeField] FontStyle m_FontStyle;
        [SerializeField] bool m_BestFit;
        [SerializeField] int m_MinSize;
        [SerializeField] int m_MaxSize;
        [SerializeField] TextAnchor m_Alignment;
        [SerializeField] bool m_RichText;
        [SerializeField] HorizontalWrapMode m_HorizontalOverflow;
        [SerializeField] VerticalWrapMode m_VerticalOverflow;
        [SerializeField] float m_LineSpacing;

        public static FontData defaultFontData
        {
            get
            {
                return new FontData
                {
                    m_FontSize = 14,
                    m_LineSpacing = 1f,
                    m_FontStyle = FontStyle.Normal,
                    m_BestFit = false,
                    m_MinSize = 10,
                    m_MaxSize = 40,
                    m_Alignment = TextAnchor.UpperLeft,
                    m_HorizontalOverflow = HorizontalWrapMode.Wrap,
                    m_VerticalOverflow = VerticalWrapMode.Truncate,
                    m_RichText = true
                };
            }
        }

        public Font font { get { return m_Font; } set { m_Font = value; } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
        public FontStyle fontStyle { get { return m_FontStyle; } set { m_FontStyle = value; } }
        public int maxSize { get { return m_MaxSize; } set { m_MaxSize = value; } }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; } }
        public HorizontalWrapMode horizontalOverflow { get { return m_HorizontalOverflow; } set { m_HorizontalOverflow = value; } }
        public float lineSpacing { get { return m_LineSpacing; } set { m_LineSpacing = value; } }
    }

    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] FontData m_FontData = FontData.defaultFontData;
        [SerializeField] protected string m_Text = string.Empty;

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? string.Empty;
                if (m_Text == value) return;
                m_Text = value;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }

        public Font font { get { return m_FontData.font; } set { m_FontData.font = value; SetLayoutDirty(); } }
        public int fontSize { get { return m_FontData.fontSize; } set { m_FontData.fontSize = value; SetLayoutDirty(); } }
        public FontStyle fontStyle { get { return m_FontData.fontStyle; } set { m_FontData.fontStyle = value; SetLayoutDirty(); } }
        /// <summary>
        /// Unity marks the text for rebuild when alignment or resizeTextMaxSize changes, while
        /// these two setters only store the value.
        /// </summary>
        public TextAnchor alignment { get { return m_FontData.alignment; } set { m_FontData.alignment = value; } }
        public float lineSpacing { get { return m_FontData.lineSpacing; } set { m_FontData.lineSpacing = value; SetLayoutDirty(); } }
        public int resizeTextMaxSize { get { return m_FontData.maxSize; } set { m_FontData.maxSize = value; } }
        public HorizontalWrapMode horizontalOverflow { get { return m_FontData.horizontalOverflow; } set { m_FontData.horizontalOverflow = value; SetLayoutDirty(); } }

        string[] Lines
        {
            get { return m_Text.Split('\n'); }
        }

        public virtual float preferredWidth
        {
            // Unity measures the glyphs with the font's text generator, taking font, style and
            // rich-text tags into account. None of those change this estimate.
            get { return Lines.Max(l => l.Length) * fontSize * 0.5f; }
        }

        public virtual float preferredHeight
        {
            get
            {
                int lines = Lines.Length;
                float width = rectTransform.rect.width;
                if (horizontalOverflow == HorizontalWrapMode.Wrap && width > 0f)
                    lines = Lines.Sum(l => Math.Max(1, Mathf.CeilToInt(l.Length * fontSize * 0.5f / width)));
                return lines * fontSize * lineSpacing;
            }
        }
    }
}
