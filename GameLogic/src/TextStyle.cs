/*
 * Asset holding a list of named text styles, each wrapping a Unity FontData with the font,
 * alignment, style, size and line spacing. GetAllNames returns the style names in list order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[CreateAssetMenu(fileName = "TextStyle", menuName = "UIStyle/Text style")]
public class TextStyle : BaseUIStyle
{
    /// <summary>
    /// Its constructor implicitly runs the base one first, so a new holder is named BaseStyle
    /// before its font data is set to FontData.defaultFontData.
    /// </summary>
    [System.Serializable]
    public class TextStyleHolder : StyleHolderBase
    {
        [SerializeField]
        FontData _fontData;

        public TextStyleHolder()
        {
            _fontData = FontData.defaultFontData;
        }

        /// <summary>
        /// Each setter below writes into the wrapped FontData only when the value differs; an equal
        /// value leaves it untouched.
        /// </summary>
        public Font Font
        {
            set
            {
                if (_fontData.font == value)
                    return;
                _fontData.font = value;
            }
            get { return _fontData.font; }
        }

        public TextAnchor Alignment
        {
            set
            {
                if (_fontData.alignment == value)
                    return;
                _fontData.alignment = value;
            }
            get { return _fontData.alignment; }
        }

        public FontStyle FontStyle
        {
            set
            {
                if (_fontData.fontStyle == value)
                    return;
                _fontData.fontStyle = value;
            }
            get { return _fontData.fontStyle; }
        }

        public int FontSize
        {
            set
            {
                if (_fontData.fontSize == value)
                    return;
                _fontData.fontSize = value;
            }
            get { return _fontData.fontSize; }
        }

        public float LineSpacing
        {
            set
            {
                if (_fontData.lineSpacing == value)
                    return;
                _fontData.lineSpacing = value;
            }
            get { return _fontData.lineSpacing; }
        }
    }

    public List<TextStyleHolder> stylesList = new List<TextStyleHolder>();

    /// <summary>
    /// Fills the array with a counter kept alongside the foreach, so result[i] matches
    /// stylesList[i].
    /// </summary>
    public string[] GetAllNames()
    {
        var result = new string[stylesList.Count];
        int i = 0;
        foreach (var st in stylesList)
        {
            result[i] = stylesList[i].name;
            ++i;
        }
        return result;
    }
}
