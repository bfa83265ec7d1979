/*
 * Terms popup whose right button is enabled and styled only while its toggle is on; Awake applies
 * the toggle's starting state.
 */
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public class TermsOfUsePopup : UIManager.PopupInfoWindow
{
    [SerializeField] private SelravexUIToggle _toggle;

    [SerializeField] private ButtonStyle _enableStyle;

    [SerializeField] private ButtonStyle _disableStyle;

    protected override void Awake()
    {
        base.Awake();
        ToggleCheckStateChange(_toggle.isOn);
    }

    public void ToggleCheckStateChange(bool state)
    {
        _rightButton.ButtonEnabled = state;
        // Swaps between the two serialized styles so the button's look matches its enabled state.
        RightButtonStyle.UpdateStyle(state ? _enableStyle : _disableStyle);
    }
}
