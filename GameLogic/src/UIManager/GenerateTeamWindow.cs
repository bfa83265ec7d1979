/*
 * Window for naming a new team and picking its country. Awake builds a drop-down of
 * user-selectable countries sorted by localized name and picks a default from the device region,
 * falling back to the club's country. Open fills in the shown selection and prefills the name from
 * the gaming service account. Save validates both fields, shows a blur preloader and asks the team
 * to generate. The GenerateTeam server event then raises OnGenerationComplete, hides the preloader
 * and closes the window.
 */
namespace UIManager
{
    using System;
    using System.Collections.Generic;
    using selrizo;
    using Selravex.UI;
    using UnityEngine;
    using UnityEngine.UI;

    public class GenerateTeamWindow : BasePopupWindow
    {
        [SerializeField]
        private SelravexUIInput _newNameInput;
        [SerializeField]
        private SelravexUIDropDownList _dropDown;

        [SerializeField]
        private ResourceNames _changeNameSound;

        private List<GameLogic.CountriesParams.Country> _countries;
        /// <summary>
        /// -1 means no country; IsValidCountry rejects any negative id.
        /// </summary>
        private int _countryId = -1;
        private CountryItem _selected;

        public event Action OnGenerationComplete;

        protected override void Awake()
        {
            base.Awake();
            _countries = Game.Parameters.CountriesParams.Countries.FindAll(x => x.UserCanSelect);
            // Compares case-insensitively under the current culture, so the list order follows the
            // active language.
            _countries.Sort((x, y) => string.Compare(x.LocalizedName, y.LocalizedName, StringComparison.CurrentCultureIgnoreCase));
            _countryId = Game.Parameters.CountriesParams.GetCountryIdByRegionCode(PreciseLocale.GetRegion(), true);
            // A -1 from the region lookup falls back to the country stored in the club profile.
            if (_countryId == -1)
            {
                _countryId = Game.DetailedProfile.ClubInfo.CountryId;
            }

            CountryItem itemPrefab = Game.AssetsManager.GetPrefab<CountryItem>(PrefabNames.CountryItem);

            foreach (GameLogic.CountriesParams.Country country in _countries)
            {
                CountryItem item = Instantiate(itemPrefab);
                item.Text.Alias = country.alias;
                item.Image.sprite = GameLogic.Utils.GetFlagSprite(country.id);
                item.CountryId = country.id;
                _dropDown.Add(item.Button, item);
                if (country.id == _countryId)
                {
                    // Focuses the drop-down on the row whose country matches the default id, if
                    // that country is among the selectable ones.
                    _dropDown.FocusOnItem(item.Button);
                }
            }


            _dropDown.OnItemClick += this.DropDownOnItemClick;
            // A separate instance, not added as a row, serves as the drop-down's default display
            // of the current choice. Its background and separator are hidden so it does not look
            // like a list row.
            _selected = Instantiate(itemPrefab);
            _selected.Background.enabled = false;
            _selected.Separator.gameObject.SetActive(false);
            _dropDown.SetDefault(_selected.Button);
        }

        private void DropDownOnItemClick(SelravexUIButton button, object arg)
        {
            // Rows are registered with their CountryItem as the argument; any other argument is
            // ignored.
            CountryItem item = arg as CountryItem;
            if (item == null)
            {
                return;
            }

            _countryId = item.CountryId;
            _selected.Text.Alias = item.Text.Alias;
            _selected.Image.sprite = GameLogic.Utils.GetFlagSprite(_countryId);
            Game.SoundManager.PlaySound(_changeNameSound);
        }

        public override void Open()
        {
            base.Open();
            // Refreshes the displayed country from _countryId on every open, because drop-down
            // clicks change the id between opens.
            _selected.Text.Alias = Game.Parameters.CountriesParams.GetCountryById(_countryId).alias;
            _selected.Image.sprite = GameLogic.Utils.GetFlagSprite(_countryId);
            _selected.CountryId = _countryId;
            _newNameInput.text = GetAccountName();
        }

        private static string GetAccountName()
        {
            // Without authorization the name stays empty, which IsValidName rejects on save.
            return Game.GamingService.IsAutorized() ? CorrectedName(Game.GamingService.GetAccount()) : string.Empty;
        }

        public override void Close(bool removeFromStack = true)
        {
            Game.ServerEventSystem.Remove(ServerEvent.GenerateTeam, TeamGenerated);
            base.Close(removeFromStack);
        }


        public void OnSaveClick()
        {
            if (IsValidName() && IsValidCountry())
            {
                Game.Preloader.Show(Preloader.PreloaderType.Blur);
                // The listener is added only after validation passes, and Close removes it.
                Game.ServerEventSystem.Add(ServerEvent.GenerateTeam, TeamGenerated);
                Game.State.Team.GenerateTeam(_newNameInput.text, _countryId);
            }
        }

        private void TeamGenerated(object arg)
        {
            OnGenerationComplete?.Invoke();
            Game.Preloader.Hide();
            Close();
        }

        private bool IsValidName()
        {
            // A name made only of whitespace counts as empty.
            if (_newNameInput.text.Trim().Length == 0)
            {
                ShowPopup("command_name_empty");
                return false;
            }

            return true;
        }

        private bool IsValidCountry()
        {
            if (_countryId < 0)
            {
                ShowPopup("command_country_not_selected");
                return false;
            }
            return true;
        }

        private void ShowPopup(string alias)
        {
            PopupInfoWindow popup = WindowsManager.OpenPopup<PopupInfoWindow>(alias, null, true, false, ResourceNames.NoSound);
            popup.OnClose += this.OnPopupClose;
        }

        private void OnPopupClose(Window window, bool removeFromStack)
        {
            window.OnClose -= this.OnPopupClose;
            // After an error popup closes, a GenerateTeamWindow is opened again through the
            // windows manager and handed this window's completion subscribers, so they are still
            // notified.
            var wnd = Game.WindowsManager.OpenWindow<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow);
            wnd.OnGenerationComplete = OnGenerationComplete;
        }

        private static string CorrectedName(string name)
        {
            return TeamNameHelper.CorrectedName(name);
        }
    }
}
