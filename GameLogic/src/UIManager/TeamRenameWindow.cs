/*
 * Popup for renaming the club and choosing its country, with a helper that tidies a name. Awake
 * builds the country dropdown once, plus a separate item that shows the current choice. Open reads
 * the price and profile each time and shows either a free save button or a price label.
 * OnSaveClick checks the input and sends the purchase or opens the boosters window, then closes
 * the popup.
 */
using System.Collections.Generic;
using GameLogic;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace UIManager
{
    public static class TeamNameHelper
    {
        private const int MaxNameLength = 16;

        /// <summary>
        /// Null or empty input gives an empty string. Otherwise the first character is capitalized
        /// if it is a letter and the result is cut to 16 characters, so the 19-character
        /// "abcdefghijklmnopqrs" becomes "Abcdefghijklmnop".
        /// </summary>
        public static string CorrectedName(string name)
        {
            if(name.IsNullOrEmpty())
                return string.Empty;
            
            name = name.CapitalizeFirstIfLetter(); 
            
            if (name.Length > 1)
            {
                int cutNameLength = name.Length > MaxNameLength ? MaxNameLength : name.Length;
                return name.Substring(0, cutNameLength);
            }
            
            return name;
        }
    }

    public class TeamRenameWindow : BasePopupWindow
    {
        [SerializeField] private SelravexUIImage _currentFlag;

        [SerializeField] private SelravexUIText _currentName;

        [SerializeField] private SelravexUIInput _newNameInput;

        [SerializeField] private SelravexUIText _placeholder;

        [SerializeField] private GameObject _prise;

        [SerializeField] private SelravexUIText _priseText;

        [SerializeField] private GameObject _save;

        [SerializeField] private SelravexUIDropDownList _dropDown;

        [SerializeField] private ResourceNames _chooseNameSound = ResourceNames.Click2Sound;

        private List<CountriesParams.Country> _countrys;

        private int _price = 50;

        private int _countryId = -1;

        private CountryItem _selected;

        protected override void Awake()
        {
            base.Awake();

            _countrys = Game.Parameters.CountriesParams.Countries.FindAll(x => x.UserCanSelect);
            // Ordinal comparison sorts by character code, so uppercase letters come before
            // lowercase ones and accented letters after plain ones.
            _countrys.Sort((x, y) => string.Compare(x.LocalizedName, y.LocalizedName, System.StringComparison.Ordinal));

            // Read from the profile only here; later openings show whatever _countryId holds at
            // that time, including a choice made in an earlier opening.
            _countryId = Game.DetailedProfile.ClubInfo.CountryId;

            var gameprefab = Game.AssetsManager.GetPrefab<CountryItem>(PrefabNames.CountryItem);

            foreach (var country in _countrys)
            {
                var item = Instantiate(gameprefab);
                item.Text.Alias = country.alias;
                item.Image.sprite = GameLogic.Utils.GetFlagSprite(country.id);
                item.CountryId = country.id;
                _dropDown.Add(item.Button, item);
                if (country.id == _countryId)
                {
                    _dropDown.FocusOnItem(item.Button);
                }
            }

            _dropDown.OnItemClick += DropDownOnItemClick;

            // A separate instance, not in the list, used as the dropdown's default shown item,
            // with its background and separator hidden.
            _selected = Instantiate(gameprefab);
            _selected.Background.enabled = false;
            _selected.Separator.gameObject.SetActive(false);
            _dropDown.SetDefault(_selected.Button);
        }

        private void DropDownOnItemClick(SelravexUIButton button, object arg)
        {
            // arg is the CountryItem that Awake passed together with its button to Add.
            var item = arg as CountryItem;
            _countryId = item.CountryId;
            _selected.Text.Alias = item.Text.Alias;
            _selected.Image.sprite = GameLogic.Utils.GetFlagSprite(_countryId);
            Game.SoundManager.PlaySound(_chooseNameSound);
        }

        public override void Open()
        {
            base.Open();

            // The price follows the renames made so far, so it is read at each opening.
            _price = Game.Parameters.GlobalParams.NickNameRenamePrice;
            _priseText.text = _price.ToString();

            // A club with no renames yet sees the save button without a price, and OnSaveClick
            // lets that first rename through without checking boosters.
            if (Game.DetailedProfile.ClubInfo.NicknameCount == 0)
            {
                _prise.SetActive(false);
                _save.SetActive(true);
            }
            else
            {
                _prise.SetActive(true);
                _save.SetActive(false);
            }

            _currentName.text = Game.DetailedProfile.DisplayName;
            _currentFlag.sprite = GameLogic.Utils.GetFlagSprite(_countryId);
            _selected.Text.Alias = Game.Parameters.CountriesParams.GetCountryById(_countryId).alias;
            _selected.Image.sprite = _currentFlag.sprite;
            _selected.CountryId = _countryId;
            _placeholder.text = Localization.Get("enter_new_name");
        }

        public void OnSaveClick()
        {
            // Whitespace-only input counts as empty, but the purchase call below gets the
            // untrimmed text.
            if (_newNameInput.text.Trim().Length == 0)
            {
                WindowsManager.OpenPopup<PopupInfoWindow>("command_name_empty", null, true);
            }
            else if (Game.DetailedProfile.ClubInfo.NicknameCount == 0 ||
                     Game.DetailedProfile.ClubInfo.Boosters >= _price)
            {
                Game.State.Team.PurchaseNickname(_newNameInput.text, _countryId);
            }
            else
            {
                Game.WindowsManager.OpenWindow(PrefabNames.NotEnoughBoosters);
            }

            // Closes on every path, including after opening the empty-name popup or the boosters
            // window.
            Close();
        }

        public void OnCancelClick()
        {
            Close();
        }
    }
}
