/*
 * Banner for the OBMENO pack. It shows itself whenever the pack exists, but refreshes its text and
 * notification icon only while not yet listening to events.
 */
using GameLogic;
using Promo;

public class OBMENOStockBanner : BasePromoBanner
{
    public override void UpdateBanner()
    {
        _bannerPromo = Game.OBMENO.OBMENOPromoPack;
        if(_bannerPromo != null)
        {
            if (!_listeningEvents)
            {
                _text.Alias = _bannerPromo.PackParam.AliasBanner;
                _notificationIcon.UpdateValues();
            }
            Show();
        }
    }
}
