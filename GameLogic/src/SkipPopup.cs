/*
 * Popup dialog that adds a timer label and its color style.
 */
using Selravex.UI;
using UnityEngine;

public class SkipPopup : UIManager.PopupDialogWindow {

    public SelravexUIText TimerLbl;
    public UIColorStyle TimerLblStyle;
}
