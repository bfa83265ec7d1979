using System;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// Facebook sign-in and the page-like check of the Facebook quests. Game creates the one instance
/// at start; the SDK is initialised then.
/// </summary>
public class FacebookHandler
{
    /// <summary>
    /// One page that the signed-in user likes, as the Graph API lists it.
    /// </summary>
    [Serializable]
    public class FacebookEntry
    {
        public string id;
        public string name;
    }

    [Serializable]
    private class FacebookEntries
    {
        public List<FacebookEntry> data = new List<FacebookEntry>();
    }

    private const string LIKES_QUERY = "/me/likes";

    private static readonly List<string> ReadPermissions = new List<string> { "public_profile", "user_likes" };

    public event Action<bool> OnLoginResult;
    public event Action<List<FacebookEntry>> OnFBLikeResult;

    public FacebookHandler()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else
        {
            FB.Init(OnInitComplete, OnHideUnity);
        }
    }

    public bool IsInitialized
    {
        get { return FB.IsInitialized; }
    }

    public static bool IsLoggedIn
    {
        get { return FB.IsLoggedIn; }
    }

    /// <summary>
    /// The signed-in user's access token; empty while nobody is signed in.
    /// </summary>
    public static string AuthToken
    {
        get { return FB.IsLoggedIn ? AccessToken.CurrentAccessToken.TokenString : string.Empty; }
    }

    public void LogIn()
    {
        FB.LogInWithReadPermissions(ReadPermissions, OnLogIn);
    }

    /// <summary>
    /// Asks for the pages that the user likes; OnFBLikeResult gets them, or an empty list when the
    /// request fails.
    /// </summary>
    public void RequestFBPageLike()
    {
        FB.API(LIKES_QUERY, HttpMethod.GET, OnLikesReceived);
    }

    private void OnInitComplete()
    {
        Debug.Log("FacebookHandler: initialized, logged in = " + FB.IsLoggedIn);
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
    }

    private void OnHideUnity(bool isUnityShown)
    {
        // The game pauses while a Facebook dialog covers it.
        Time.timeScale = isUnityShown ? 1 : 0;
    }

    private void OnLogIn(ILoginResult result)
    {
        bool success = string.IsNullOrEmpty(result.Error) && !result.Cancelled && FB.IsLoggedIn;
        if (!success)
        {
            Debug.Log("FacebookHandler: login failed: " + (result.Cancelled ? "cancelled" : result.Error));
        }
        OnLoginResult?.Invoke(success);
    }

    private void OnLikesReceived(IGraphResult result)
    {
        var entries = new List<FacebookEntry>();
        if (string.IsNullOrEmpty(result.Error))
        {
            var page = JsonUtility.FromJson<FacebookEntries>(result.RawResult);
            if (page != null && page.data != null)
            {
                entries = page.data;
            }
        }
        else
        {
            Debug.Log("FacebookHandler: likes request failed: " + result.Error);
        }
        OnFBLikeResult?.Invoke(entries);
    }
}
