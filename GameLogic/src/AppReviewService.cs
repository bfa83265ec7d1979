using UnityEngine;

/// <summary>
/// Asks the player to rate the game: the system's review prompt on iOS, the store page elsewhere.
/// </summary>
public static class AppReviewService
{
    private const string GOOGLE_PLAY_URL = "market://details?id=";

    public static void Request()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            UnityEngine.iOS.Device.RequestStoreReview();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL(GOOGLE_PLAY_URL + Application.identifier);
        }
        else
        {
            Debug.Log("AppReviewService: no store on " + Application.platform);
        }
    }
}
