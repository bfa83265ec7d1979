/*
 * Button style asset: a flag for tinting label and icon, plus background and inner color blocks.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "UIButtonStyle", menuName = "UIStyle/UIButton style")]
public class ButtonStyle : BaseUIStyle
{
    public bool applyColorToLblIcon = false;
    public PaletteColorBlock bgBlock = PaletteColorBlock.DefaultBlock;
    public PaletteColorBlock innerBlock = PaletteColorBlock.DefaultBlock;
}
