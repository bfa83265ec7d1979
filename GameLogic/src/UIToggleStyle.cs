using UnityEngine.UI;

/// <summary>
/// Colours a toggle like a button, but a toggle that is on shows the selected colours of its
/// ToggleStyle, whatever its state (a group makes its selected toggle take no clicks).
/// </summary>
public class UIToggleStyle : UIButtonStyle
{
    public override void UpdateColor(StyleSelectionState state, bool instant)
    {
        var toggle = GetComponent<Toggle>();
        var style = Style as ToggleStyle;
        if (toggle == null || !toggle.isOn || style == null)
        {
            base.UpdateColor(state, instant);
            return;
        }

        Paint(GetBackground(), style.selectedToggleBgColor);
        if (style.applyColorToLblIcon)
        {
            foreach (Graphic graphic in InnerGraphics)
            {
                Paint(graphic, style.selectedToggleInnerColor);
            }
        }
    }
}
