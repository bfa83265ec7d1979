using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Applies entry N of its TextStyle asset (font, alignment, style, size, line spacing) to the Text
/// beside it. Without an asset, or an entry N, the text keeps its look.
/// </summary>
public class UITextStyle : MonoBehaviour, IStyleHolder
{
    public enum StyleText
    {
        Medium,
        Bold
    }

    public TextStyle textStyle;

    [SerializeField] private int _styleIndex;

    public BaseUIStyle GetStyle
    {
        get { return textStyle; }
    }

    private void Awake()
    {
        UpdateStyle();
    }

    public void UpdateStyle()
    {
        var text = GetComponent<Text>();
        if (textStyle == null || _styleIndex >= textStyle.stylesList.Count || text == null) return;

        TextStyle.TextStyleHolder style = textStyle.stylesList[_styleIndex];
        text.font = style.Font;
        text.alignment = style.Alignment;
        text.fontStyle = style.FontStyle;
        text.fontSize = style.FontSize;
        text.lineSpacing = style.LineSpacing;
    }

    public void UpdateStyle(int newStyleIndex)
    {
        _styleIndex = newStyleIndex;
        UpdateStyle();
    }
}
