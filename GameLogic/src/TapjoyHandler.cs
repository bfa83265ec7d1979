using TapjoyUnity;
using UnityEngine;

/// <summary>
/// The Tapjoy offerwall, where boosters can be earned for free: connects with the key of the
/// current branch and shows the offerwall placement once connected.
/// </summary>
public static class TapjoyHandler
{
    private const string OFFERWALL_PLACEMENT = "Offerwall";

    private static bool _connecting;
    private static bool _showWhenReady;
    private static TJPlacement _offerwall;

    public static bool IsConnected
    {
        get { return Tapjoy.IsConnected; }
    }

    /// <summary>
    /// Connects once; an empty key (no offerwall on this branch and platform) leaves it disconnected.
    /// </summary>
    public static void Init(string sdkKey)
    {
        if (Tapjoy.IsConnected || _connecting)
        {
            return;
        }
        if (string.IsNullOrEmpty(sdkKey))
        {
            Debug.Log("TapjoyHandler: no sdk key");
            return;
        }
        _connecting = true;
        Tapjoy.OnConnectSuccess += OnConnectSuccess;
        Tapjoy.OnConnectFailure += OnConnectFailure;
        Tapjoy.Connect(sdkKey);
    }

    public static void SetUserID(long profileId)
    {
        Tapjoy.SetUserID(profileId.ToString());
    }

    /// <summary>
    /// Shows the offerwall, requesting its content first when it is not ready yet.
    /// </summary>
    public static void ShowOfferwall()
    {
        if (!Tapjoy.IsConnected)
        {
            return;
        }
        if (_offerwall == null)
        {
            _offerwall = TJPlacement.CreatePlacement(OFFERWALL_PLACEMENT);
            TJPlacement.OnContentReady += OnContentReady;
            TJPlacement.OnRequestFailure += OnRequestFailure;
        }
        if (_offerwall.IsContentReady())
        {
            _offerwall.ShowContent();
        }
        else
        {
            _showWhenReady = true;
            _offerwall.RequestContent();
        }
    }

    private static void OnConnectSuccess()
    {
        _connecting = false;
        Tapjoy.OnConnectSuccess -= OnConnectSuccess;
        Tapjoy.OnConnectFailure -= OnConnectFailure;
        Debug.Log("TapjoyHandler: connected");
    }

    private static void OnConnectFailure(string error)
    {
        _connecting = false;
        Tapjoy.OnConnectSuccess -= OnConnectSuccess;
        Tapjoy.OnConnectFailure -= OnConnectFailure;
        Debug.Log("TapjoyHandler: connect failed: " + error);
    }

    private static void OnContentReady(TJPlacement placement)
    {
        if (placement == _offerwall && _showWhenReady)
        {
            _showWhenReady = false;
            placement.ShowContent();
        }
    }

    private static void OnRequestFailure(TJPlacement placement, string error)
    {
        if (placement == _offerwall)
        {
            _showWhenReady = false;
            Debug.Log("TapjoyHandler: offerwall request failed: " + error);
        }
    }
}
