/*
 * A popup that, after closing, reopens the starter packs window on the OBMENO pack if that pack
 * still exists. It passes on the show-all flag it received when opened.
 */
using GameLogic;
using UIManager;

public class OBMENOInstructionWindow : PopupDialogWindow
{
    private bool _showAllPromos;

    public override void Open(params object[] args)
    {
        base.Open(args);
        // args[0] must be a bool; a missing or differently typed first argument throws here.
        _showAllPromos = (bool)args[0];
    }

    public override void Close(bool removeFromStack = true)
    {
        base.Close(removeFromStack);

        StarterPackPromo promo = Game.OBMENO.OBMENOPromoPack;
        if (promo != null)
        {
            Utils.ShowStarterPacksWindow(promo, _showAllPromos);
        }
    }

    public override void RightButtonClick()
    {
        base.RightButtonClick();
        Selravex.SelravexUtils.OpenURL("https://buy.itunes.apple.com/WebObjects/MZFinance.woa/wa/editAddress?mt=8&itscg=0200&itsct=CarrierBilling_RU_39_SMS");
    }
}
