/*
 * Lets the player edit the team kit. Tabs switch between a styles panel and one shared colours
 * panel. The style and colour buttons write indices into four working fields, and the preview is
 * repainted from those fields after each click. Each opening, with or without arguments, reloads
 * the fields from the team's current shirt, keeps that shirt as _origin and shows the style tab.
 * Saving a kit equal to _origin only closes the window. Otherwise the confirmation window receives
 * Save as an Action, and only its right button sends the kit to the team and closes this window.
 */
using System;
using System.Collections.Generic;
using UIManager;
using UnityEngine;

namespace ChangeForm
{
    /// <summary>
    /// Editor of the team's kit: a tab for the shirt's style and one for each of its three colours,
    /// and a preview. Saving asks for confirmation and then sends the new kit to the server.
    /// </summary>
    public class ChangeFormWindow : Window
    {
        [SerializeField] private ShirtItem _preview;
        [Tooltip("One tab for each ChangeFormMenuType, in its order.")]
        [SerializeField] private List<SelravexUIToggle> _menuTabs = new List<SelravexUIToggle>();
        [SerializeField] private GameObject _stylesPanel;
        [SerializeField] private GameObject _colorsPanel;
        [Tooltip("One button for each FormStyle, in its order.")]
        [SerializeField] private List<SelravexUIButton> _styleButtons = new List<SelravexUIButton>();
        [Tooltip("One button for each FormColor, in its order.")]
        [SerializeField] private List<SelravexUIButton> _colorButtons = new List<SelravexUIButton>();
        [SerializeField] private SelravexUIButton _saveButton;
        [SerializeField] private SelravexUIButton _closeButton;

        /// <summary>
        /// Which tab is open. On a colour tab it decides which of the three colour fields a colour
        /// button sets.
        /// </summary>
        private ChangeFormMenuType _menuType;
        /// <summary>
        /// The working kit is a style index and three colour indices, matching the button
        /// positions; until Save they change only the preview.
        /// </summary>
        private int _type;
        private int _primaryColor;
        private int _secondaryColor;
        private int _ternaryColor;
        /// <summary>
        /// The shirt as it was when the window opened, or null when the team has none; OnSaveClick
        /// compares the working fields against it.
        /// </summary>
        private selrizo.Tshirt _origin;

        private void Awake()
        {
            for (int i = 0; i < _menuTabs.Count; i++)
            {
                // Copied on each pass so every listener keeps its own index rather than the loop
                // variable's final value.
                int menu = i;
                // Only a toggle switching on acts; a toggle switching off calls nothing.
                _menuTabs[i].onValueChanged.AddListener(isOn => { if (isOn) OnMenuClick(menu); });
            }
            for (int i = 0; i < _styleButtons.Count; i++)
            {
                int style = i;
                _styleButtons[i].onClick.AddListener(() => OnStyleClick(style));
            }
            for (int i = 0; i < _colorButtons.Count; i++)
            {
                int color = i;
                _colorButtons[i].onClick.AddListener(() => OnColorClick(color));
            }
            _saveButton.onClick.AddListener(OnSaveClick);
            _closeButton.onClick.AddListener(() => Close());
        }

        public override void Open()
        {
            base.Open();
            // Init runs after base.Open, so every opening starts from the team's saved shirt and
            // drops edits from an earlier opening.
            Init();
        }

        public override void Open(params object[] args)
        {
            base.Open(args);
            Init();
        }

        /// <summary>
        /// In the tutorial the window can only be left by saving a kit.
        /// </summary>
        public void SetupTutorialStyle()
        {
            _closeButton.gameObject.SetActive(false);
        }

        public void OnMenuClick(int menu)
        {
            ShowMenu((ChangeFormMenuType)menu);
            Game.SoundManager.PlaySound(ResourceNames.FiltersAndTabsSound, gameObject);
        }

        public void OnStyleClick(int style)
        {
            _type = style;
            Game.SoundManager.PlaySound(ResourceNames.SelectTshirtSound, gameObject);
            UpdatePreview();
        }

        /// <summary>
        /// Paints the colour of the open tab.
        /// </summary>
        public void OnColorClick(int color)
        {
            // On the style tab no case matches, so no colour changes, though the sound and preview
            // still run.
            switch (_menuType)
            {
                case ChangeFormMenuType.PrimaryColor:
                    _primaryColor = color;
                    break;
                case ChangeFormMenuType.SecondaryColor:
                    _secondaryColor = color;
                    break;
                case ChangeFormMenuType.TernaryColor:
                    _ternaryColor = color;
                    break;
            }
            Game.SoundManager.PlaySound(ResourceNames.SelectTshirtSound, gameObject);
            UpdatePreview();
        }

        /// <summary>
        /// An unchanged kit just closes the window.
        /// </summary>
        public void OnSaveClick()
        {
            // With no original shirt this check fails, so every save asks for confirmation.
            if (_origin != null && _origin.Type == _type && _origin.PrimaryColor == _primaryColor
                && _origin.SecondaryColor == _secondaryColor && _origin.TernaryColor == _ternaryColor)
            {
                Close();
                return;
            }

            // Save runs only from the confirm window's right button; any other way out leaves this
            // window open with its edits.
            Game.WindowsManager.OpenWindow(PrefabNames.ChangeFormConfirmWindow, new Action(Save));
        }

        private void Init()
        {
            // Shown again on each opening, since SetupTutorialStyle may have hidden it earlier.
            _closeButton.gameObject.SetActive(true);
            _origin = Game.State.Team.GetTshirt();
            // Without a shirt the fields keep their previous values, which are zero on a fresh
            // window.
            if (_origin != null)
            {
                _type = _origin.Type;
                _primaryColor = _origin.PrimaryColor;
                _secondaryColor = _origin.SecondaryColor;
                _ternaryColor = _origin.TernaryColor;
            }

            ShowMenu(ChangeFormMenuType.FormStyle);
            UpdatePreview();
        }

        private void Save()
        {
            Game.State.Team.UpdateTshirt(_type, _primaryColor, _secondaryColor, _ternaryColor);
            Game.SoundManager.PlaySound(ResourceNames.SaveTshirtSound, gameObject);
            Close();
        }

        private void ShowMenu(ChangeFormMenuType menuType)
        {
            _menuType = menuType;
            _stylesPanel.SetActive(_menuType == ChangeFormMenuType.FormStyle);
            // The three colour tabs share this one panel; _menuType alone tells them apart.
            _colorsPanel.SetActive(_menuType != ChangeFormMenuType.FormStyle);
        }

        private void UpdatePreview()
        {
            // A new Tshirt is built each time, so the team's shirt and _origin stay untouched
            // until Save.
            _preview.UpdateShirt(new selrizo.Tshirt
            {
                Type = _type,
                PrimaryColor = _primaryColor,
                SecondaryColor = _secondaryColor,
                TernaryColor = _ternaryColor
            });
        }
    }
}
