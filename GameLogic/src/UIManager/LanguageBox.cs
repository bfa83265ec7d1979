/*
 * One selectable language entry. SetData shows a flag and a name from LanguageParams, parses the
 * language string into a SystemLanguage and stores the click callback. OnClick invokes that
 * callback with the language, and the check icon marks the current choice.
 */
using System;
using Selravex.UI;
using UnityEngine;

namespace UIManager
{
    public class LanguageBox : MonoBehaviour
    {
        [HideInInspector]
        public SystemLanguage Language;

        [HideInInspector]
        public Action<SystemLanguage> OnLanguageClick;

        [SerializeField]
        [Space(10)]
        private SelravexUIText _languageText;

        [SerializeField]
        private FlagItem _flag;

        [SerializeField]
        private SelravexUIImage _iconCheck;

        public bool IconCheckIsActive
        {
            get
            {
                return _iconCheck.gameObject.activeSelf;
            }
            set
            {
                _iconCheck.gameObject.SetActive(value);
            }
        }

        public void SetData(LocalizationParams.LanguageParams parm, Action<SystemLanguage> onClick)
        {
            _flag.FlagID = parm.FlagId;
            _languageText.text = parm.Name;
            // Enum.Parse here is case-sensitive and throws ArgumentException if the string names
            // no SystemLanguage member.
            Language = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), parm.Language);
            OnLanguageClick = onClick;
        }

        public void OnClick()
        {
            OnLanguageClick?.Invoke(Language);
        }
    }
}
