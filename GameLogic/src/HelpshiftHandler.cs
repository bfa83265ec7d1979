using System.Collections.Generic;
using Helpshift;
using UnityEngine;

/// <summary>
/// The support desk: the FAQ screen, the signed-in manager and the language of its texts. Its keys
/// come from the ads parameters of the current branch, like the offerwall's.
/// </summary>
public static class HelpshiftHandler
{
    private const string PLATFORM_ID_KEY = "HelpshiftPlatformId";
    private const string DOMAIN_KEY = "HelpshiftDomain";

    private static HelpshiftSdk _sdk;

    private static readonly Dictionary<SystemLanguage, string> LanguageCodes = new Dictionary<SystemLanguage, string>
    {
        { SystemLanguage.English, "en" },
        { SystemLanguage.Russian, "ru" },
        { SystemLanguage.German, "de" },
        { SystemLanguage.French, "fr" },
        { SystemLanguage.Spanish, "es" },
        { SystemLanguage.Italian, "it" },
        { SystemLanguage.Portuguese, "pt" },
        { SystemLanguage.Turkish, "tr" },
        { SystemLanguage.Chinese, "zh-Hans" },
        { SystemLanguage.ChineseSimplified, "zh-Hans" },
    };

    /// <summary>
    /// Installs the SDK once; later calls do nothing.
    /// </summary>
    public static void Init()
    {
        if (_sdk != null)
        {
            return;
        }
        var branch = Game.InternalSettings.Settings.DefaultBalancerKey;
        _sdk = HelpshiftSdk.GetInstance();
        _sdk.Install(Game.Parameters.AdsParams.GetKey(PLATFORM_ID_KEY, branch), Game.Parameters.AdsParams.GetKey(DOMAIN_KEY, branch));
    }

    /// <summary>
    /// Languages without a translation of the desk fall back to English.
    /// </summary>
    public static void SetSdkLanguage(SystemLanguage language)
    {
        if (_sdk == null)
        {
            return;
        }
        string code;
        _sdk.SetLanguage(LanguageCodes.TryGetValue(language, out code) ? code : "en");
    }

    public static void Login(string profileId, string displayName, string email)
    {
        Init();
        var userData = new Dictionary<string, string>
        {
            { "userId", profileId },
            { "userName", displayName },
        };
        if (!string.IsNullOrEmpty(email))
        {
            userData.Add("userEmail", email);
        }
        _sdk.Login(userData);
    }

    public static void ShowFAQ()
    {
        Init();
        _sdk.ShowFAQs();
    }
}
