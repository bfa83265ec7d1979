/*
 * Button style extended with background and inner colors, each with a palette name, for the
 * selected toggle state.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "UIToggleStyle", menuName = "UIStyle/Toggle style")]
public class ToggleStyle : ButtonStyle
{
    public string selectedToggleBgColorName;
    public Color selectedToggleBgColor = Color.black;

    public string selectedToggleInnerColorName;
    public Color selectedToggleInnerColor = Color.white;
}
