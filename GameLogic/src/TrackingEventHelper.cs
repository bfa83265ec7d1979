using System.Collections.Generic;
using System.Globalization;
using AmplitudeAnalytics;
using AppsFlyerSDK;
using UnityEngine.Purchasing;

/// <summary>
/// The marketing events: the end of the tutorial and every verified purchase, sent to AppsFlyer and
/// Amplitude. Amplitude is started with the key of the current branch on the first event.
/// </summary>
public static class TrackingEventHelper
{
    private const string AMPLITUDE_KEY = "Amplitude";

    private static Amplitude _amplitude;

    private static Amplitude Amplitude
    {
        get
        {
            if (_amplitude == null)
            {
                _amplitude = Amplitude.Instance;
                _amplitude.init(Game.Parameters.AdsParams.GetKey(AMPLITUDE_KEY, Game.InternalSettings.Settings.DefaultBalancerKey));
                if (Game.DetailedProfile != null)
                {
                    _amplitude.setUserId(Game.DetailedProfile.ProfileId.ToString());
                }
            }
            return _amplitude;
        }
    }

    public static void TrackEventCompletedTutorial()
    {
        AppsFlyer.sendEvent("af_tutorial_completion", new Dictionary<string, string> { { "af_success", "true" } });
        Amplitude.logEvent("tutorial_completed");
    }

    public static void TrackEventPurchase(Product product)
    {
        var price = product.metadata.localizedPrice;
        AppsFlyer.sendEvent("af_purchase", new Dictionary<string, string>
        {
            { "af_revenue", price.ToString(CultureInfo.InvariantCulture) },
            { "af_currency", product.metadata.isoCurrencyCode },
            { "af_content_id", product.definition.id },
            { "af_quantity", "1" },
        });
        Amplitude.logRevenue(product.definition.id, 1, (double)price, product.receipt, null);
    }
}
