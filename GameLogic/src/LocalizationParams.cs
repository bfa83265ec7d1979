using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The languages the game offers; the texts of each lie in Localization/&lt;Language&gt;.json.
/// </summary>
public class LocalizationParams : ScriptableObject
{
    [Serializable]
    public class LanguageParams
    {
        /// <summary>
        /// A SystemLanguage member name.
        /// </summary>
        public string Language;

        /// <summary>
        /// The language's name in itself, as the language list shows it.
        /// </summary>
        public string Name;

        public int FlagId;
    }

    public List<LanguageParams> Languages = new List<LanguageParams>();
}
