using AppsFlyerSDK;
using UnityEngine;

/// <summary>
/// Install attribution: starts AppsFlyer once the manager's profile is known, with the key of the
/// current branch, and ties its events to the profile id.
/// </summary>
public static class AppsFlyerHandler
{
    private const string DEV_KEY = "AppsFlyer";

    public static bool IsInitialized { get; private set; }

    public static void Init()
    {
        if (IsInitialized)
        {
            return;
        }
        AppsFlyer.initSDK(Game.Parameters.AdsParams.GetKey(DEV_KEY, Game.InternalSettings.Settings.DefaultBalancerKey), Application.identifier);
        AppsFlyer.setCustomerUserId(Game.DetailedProfile.ProfileId.ToString());
        AppsFlyer.startSDK();
        IsInitialized = true;
    }
}
