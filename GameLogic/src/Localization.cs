using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The game's texts by alias in the current language. Each language's texts lie in
/// Resources/Localization/&lt;Language&gt;.json as one object of alias to text; an alias that
/// the language lacks is taken from English, and one that no file holds reads as itself. The
/// language picked by the player is kept in PlayerPrefs; the first start takes the device's if
/// the game offers it.
/// </summary>
public static class Localization
{
    private const string FOLDER = "Localization/";
    private const string PARAMS_FILE = FOLDER + "LocalizationParams";
    private const string LANGUAGE_PREF = "Language";
    private const SystemLanguage DEFAULT_LANGUAGE = SystemLanguage.English;

    private static readonly Regex Mark = new Regex(@"\{(\d+)(?::([^}]*))?\}");

    private static LocalizationParams _params;
    private static bool _loaded;
    private static SystemLanguage _language;
    private static Dictionary<string, string> _texts = new Dictionary<string, string>();
    private static Dictionary<string, string> _defaultTexts = new Dictionary<string, string>();

    public static event Action LanguageSwitched;

    public static SystemLanguage Language
    {
        get
        {
            Load();
            return _language;
        }
    }

    public static LocalizedString Get(string alias)
    {
        Load();
        string text;
        if (string.IsNullOrEmpty(alias) ||
            !_texts.TryGetValue(alias, out text) && !_defaultTexts.TryGetValue(alias, out text))
        {
            text = alias ?? string.Empty;
        }
        return new LocalizedString(alias, text);
    }

    /// <summary>
    /// The alias's text with its {N} marks filled by the arguments.
    /// </summary>
    public static string Format(string alias, params object[] args)
    {
        return Replace(Get(alias).String, args);
    }

    public static void SetLanguage(SystemLanguage language)
    {
        Load();
        if (!IsOffered(language)) return;

        PlayerPrefs.SetInt(LANGUAGE_PREF, (int)language);
        PlayerPrefs.Save();
        if (language == _language) return;

        _language = language;
        _texts = LoadTexts(language);
        if (LanguageSwitched != null)
        {
            LanguageSwitched();
        }
    }

    public static List<LocalizationParams.LanguageParams> GetLanguagesParams()
    {
        Load();
        return _params.Languages;
    }

    /// <summary>
    /// The aliases of the current language (English included) that contain the phrase.
    /// </summary>
    public static IList<string> GetAllAliasesContainPhrase(string phrase)
    {
        Load();
        return _texts.Keys.Union(_defaultTexts.Keys).Where(alias => alias.Contains(phrase)).ToList();
    }

    /// <summary>
    /// Fills each {N} (or {N:format}) mark with argument N; a mark without its argument stays as
    /// it is.
    /// </summary>
    internal static string Replace(string text, object[] args)
    {
        if (string.IsNullOrEmpty(text) || args == null || args.Length == 0) return text;

        return Mark.Replace(text, match =>
        {
            int index = int.Parse(match.Groups[1].Value);
            if (index >= args.Length) return match.Value;

            object arg = args[index];
            var formattable = arg as IFormattable;
            if (match.Groups[2].Success && formattable != null)
            {
                return formattable.ToString(match.Groups[2].Value, CultureInfo.InvariantCulture);
            }
            return arg is Sprite ? string.Empty : Convert.ToString(arg, CultureInfo.InvariantCulture);
        });
    }

    private static void Load()
    {
        if (_loaded) return;
        _loaded = true;

        _params = Resources.Load<LocalizationParams>(PARAMS_FILE);
        if (_params == null)
        {
            Debug.LogError("Localization: no " + PARAMS_FILE);
            _params = ScriptableObject.CreateInstance<LocalizationParams>();
        }

        _language = PlayerPrefs.HasKey(LANGUAGE_PREF)
            ? (SystemLanguage)PlayerPrefs.GetInt(LANGUAGE_PREF)
            : Application.systemLanguage;
        if (!IsOffered(_language))
        {
            _language = DEFAULT_LANGUAGE;
        }

        _defaultTexts = LoadTexts(DEFAULT_LANGUAGE);
        _texts = _language == DEFAULT_LANGUAGE ? _defaultTexts : LoadTexts(_language);
    }

    private static bool IsOffered(SystemLanguage language)
    {
        string name = language.ToString();
        return _params.Languages.Exists(l => l.Language == name);
    }

    private static Dictionary<string, string> LoadTexts(SystemLanguage language)
    {
        var asset = Resources.Load<TextAsset>(FOLDER + language);
        if (asset == null)
        {
            return new Dictionary<string, string>();
        }
        return JsonConvert.DeserializeObject<Dictionary<string, string>>(asset.text);
    }
}
