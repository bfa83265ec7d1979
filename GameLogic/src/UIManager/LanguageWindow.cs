/*
 * Language picker. Awake creates one LanguageBox per configured language under the grid, and each
 * box calls SelectLanguage on click. Selecting only moves the check mark and stores the choice.
 * OkClick applies it to Localization and passes the resulting language to the SDK handler;
 * CancelClick closes without applying.
 */
namespace UIManager
{
    using System.Collections.Generic;
    using Selravex.UI;
    using UnityEngine;

    public class LanguageWindow : BasePopupWindow
    {
        [SerializeField]
        private Transform _grid;

        private SystemLanguage _chosenLanguage;

        private List<LanguageBox> _languageBoxes = new List<LanguageBox>();

        protected override void Awake()
        {
            base.Awake();

            LanguageBox languageBoxPrefab = Game.AssetsManager.GetPrefab<LanguageBox>(PrefabNames.LanguageBox);
            List<LocalizationParams.LanguageParams> languageParams = Localization.GetLanguagesParams();
            foreach (LocalizationParams.LanguageParams parm in languageParams)
            {
                LanguageBox box = Instantiate(languageBoxPrefab, _grid);
                box.SetData(parm, SelectLanguage);
                _languageBoxes.Add(box);
            }
        }

        public override void Open()
        {
            base.Open();
            // Each open starts from the active language, discarding any earlier unconfirmed pick.
            SelectLanguage(Localization.Language);
        }
        
        public void OkClick()
        {
            Localization.SetLanguage(_chosenLanguage);
            HelpshiftHandler.SetSdkLanguage(Localization.Language);
            Close();
        }

        public virtual void CancelClick()
        {
            Close();
        }

        public void SelectLanguage(SystemLanguage lang)
        {
            foreach (LanguageBox box in _languageBoxes)
            {
                // Only boxes whose Language equals lang get a check mark. A language with no box
                // leaves all of them unchecked but is still stored.
                box.IconCheckIsActive = (box.Language == lang);
            }
            _chosenLanguage = lang;
        }
    }
}
