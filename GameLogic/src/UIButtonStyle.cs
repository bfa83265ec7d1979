using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Colours a button by its state from a ButtonStyle asset: the background graphic (the button's
/// target graphic) from bgBlock, the inner graphics (label, icon) from innerBlock when the asset
/// says so. A disabled button takes DisabledStyle when one is set.
/// </summary>
public class UIButtonStyle : UISelectableStyle
{
    public ButtonStyle Style;
    public ButtonStyle DisabledStyle;

    [SerializeField] private Graphic[] _innerGraphics = new Graphic[0];

    private void Awake()
    {
        UpdateStyle();
    }

    public void UpdateStyle(ButtonStyle style)
    {
        Style = style;
        UpdateStyle();
    }

    /// <summary>
    /// Colours the button for its present state: disabled when it takes no clicks, else normal.
    /// </summary>
    public void UpdateStyle()
    {
        var selectable = GetComponent<Selectable>();
        UpdateColor(selectable != null && !selectable.interactable ? StyleSelectionState.Disabled : StyleSelectionState.Normal, true);
    }

    public override void UpdateColor(StyleSelectionState state, bool instant)
    {
        ButtonStyle style = state == StyleSelectionState.Disabled && DisabledStyle != null ? DisabledStyle : Style;
        if (style == null) return;

        Paint(GetBackground(), GetColor(style.bgBlock, state));
        if (style.applyColorToLblIcon)
        {
            foreach (Graphic graphic in _innerGraphics)
            {
                Paint(graphic, GetColor(style.innerBlock, state));
            }
        }
    }

    protected Graphic GetBackground()
    {
        var selectable = GetComponent<Selectable>();
        return selectable != null && selectable.targetGraphic != null ? selectable.targetGraphic : GetComponent<Graphic>();
    }

    protected Graphic[] InnerGraphics
    {
        get { return _innerGraphics; }
    }

    protected static void Paint(Graphic graphic, Color color)
    {
        if (graphic != null)
        {
            graphic.color = color;
        }
    }

    /// <summary>
    /// A selected button keeps its normal colour; the block has none of its own for it.
    /// </summary>
    private static Color GetColor(PaletteColorBlock block, StyleSelectionState state)
    {
        switch (state)
        {
            case StyleSelectionState.Highlighted:
                return block.HighlightedColor;
            case StyleSelectionState.Pressed:
                return block.PressedColor;
            case StyleSelectionState.Disabled:
                return block.DisabledColor;
            default:
                return block.NormalColor;
        }
    }
}
