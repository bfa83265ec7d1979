/*
 * Selectable card that offers either one perk on a Toggle or a locked placeholder naming the
 * building level that unlocks another choice. SetPerk and SetLock switch between the two looks,
 * and InitSelect sets the initial selection. OnClick forwards toggle changes to the animator and
 * raises OnSelected when the card becomes selected, while HideIfNeeds fades out unselected cards.
 * CalcProBonuseDelta previews the level bonus a player would gain by taking this perk.
 */
namespace UIManager
{
    using System;
    using GameLogic;
    using selrizo;
    using Library11x11;
    using Building = GameLogic.Building;
    using Selravex.UI;
    using Tooltips;
    using UnityEngine;
    using UnityEngine.UI;

    public class PerkCard : MonoBehaviour
    {
        [SerializeField]
        private Perk _perk;
        [SerializeField]
        private Animator _animator;
        [SerializeField]
        private SelravexUIText _perkName;
        [SerializeField]
        private SelravexUIText _perkDescription;
        [SerializeField]
        private GameObject _lockIcon;
        [SerializeField]
        private UIColorStyle _bgColorStyle;
        [SerializeField]
        private UIColorStyle _titleColorStyle;
        [SerializeField]
        private UIColorStyle _descriptionColorStyle;
        [SerializeField]
        private Selravex.UI.SelravexUIText _proPointsText;
        [SerializeField]
        private GameObject _proTopBonusObj;
        [SerializeField]
        private TextHintCreator _proTopHintCreator;

        public Library11x11.Perk PerkType;
        /// <summary>
        /// Set by SetPerk; CalcProBonuseDelta uses it as this card's perk level.
        /// </summary>
        private int _level;

        private bool _lastSelectedState;

        /// <summary>
        /// Pressed and Normal are animator triggers; Selected and Disappear are bools.
        /// </summary>
        private const string PRESSED_NAME = "Pressed";
        private const string NORMAL_NAME = "Normal";
        private const string SELECTED = "Selected";

        private const string DISAPPEAR_ANIM_TAG = "Disappear";

        private Toggle _toggle;

        public event Action<PerkCard> OnSelected;

        private Toggle Toggle
        {
            get
            {
                // Uses Unity's object truthiness, so a destroyed Toggle is fetched again as well.
                if (!_toggle)
                {
                    _toggle = GetComponent<Toggle>();
                }

                return _toggle;
            }
        }

        public void CalcProBonuseDelta(Player player)
        {
            int bonus = 0;
            // Sums the table entry for each existing perk level plus this card's level, indexing
            // at level minus one, so every level must be at least 1.
            foreach (Pair<Library11x11.Perk, int> pair in new System.Collections.Generic.List<Pair<Library11x11.Perk, int>>(player.Perks) { new Pair<Library11x11.Perk, int>(PerkType, _level) })
            {
                bonus += Game.Parameters.PlayersProgress.BonusForPerkLevel[pair.Second - 1];
            }

            // Only the part above AdditionalLevelForPerk is shown. For example, perks at levels 1
            // and 2 plus a card at level 1, with table values 1, 2, 3, sum to 4; an existing 3
            // then displays "+1", and zero or less hides the text.
            int bonusToShow = bonus - player.AdditionalLevelForPerk;
            if (bonusToShow > 0)
            {
                _proPointsText.gameObject.SetActive(true);
                _proPointsText.text = "+" + bonusToShow;
            }
            else
            {
                _proPointsText.gameObject.SetActive(false);
            }
        }

        public void InitSelect(bool state)
        {
            _animator.SetBool(SELECTED, state);
            Toggle.isOn = state;
            _animator.enabled = true;
        }

        public void SetPerk(int level, Library11x11.Perk perkType)
        {
            _level = level;

            _perk.gameObject.SetActive(true);
            _proTopBonusObj.SetActive(true);
            _perk.SetPerkBackgroundColor(level);
            _perk.SetPerkTypeAndImage(perkType);
            _lockIcon.SetActive(false);
            // Uses the Toggle property, which looks up the component on first read.
            Toggle.interactable = true;
            _perkName.Alias = perkType.ToString();
            _perkName.Format(new object[] { level });
            _perkDescription.Alias = perkType + "_desc";
            _proTopHintCreator.Data.Text = GameLogic.Utils.GetProTopBonusHintText();

            // Style index 0 is the unlocked look; SetLock uses index 1.
            _bgColorStyle.UpdateStyle(0);
            _titleColorStyle.UpdateStyle(0);
            _descriptionColorStyle.UpdateStyle(0);
        }

        public void SetLock(Building building, int startBonusValue)
        {
            _perk.gameObject.SetActive(false);
            _proTopBonusObj.SetActive(false);
            _lockIcon.SetActive(true);
            Toggle.interactable = false;
            _perkName.Alias = "building_lvl";
            // Shows the level of the building upgrade that gives the next ChoicePerkCount bonus
            // after startBonusValue, together with the building's localized name.
            int level = building.GetUpgradeForNextBonus(BuildingBonusType.ChoicePerkCount, startBonusValue).Level;
            _perkName.Format(new object[] { Localization.Get(building.Parameters.Name).String, level });
            _perkDescription.Alias = "need_building_update";

            _bgColorStyle.UpdateStyle(1);
            _titleColorStyle.UpdateStyle(1);
            _descriptionColorStyle.UpdateStyle(1);
        }

        public void OnClick(bool state)
        {
            Selected(state);
            // OnSelected fires only on a change from false to true, so repeated true clicks do not
            // raise it again.
            if (state && !_lastSelectedState)
            {
                OnSelected?.Invoke(this);
            }
            _lastSelectedState = state;
        }

        public void HideIfNeeds()
        {
            if (!Toggle.isOn)
            {
                // Starts the Disappear fade only for cards that are not toggled on.
                _animator.SetBoolSafe(DISAPPEAR_ANIM_TAG, true);
            }
        }

        private void Selected(bool value)
        {
            // Input is ignored while the Appearance animation plays. Otherwise Pressed fires only
            // from NotChosenIdle and Normal only from ChosenIdle, so toggles in any other state
            // change no animation.
            if (_animator.GetCurrentAnimatorStateInfo(0).IsName("Appearance"))
            {
                return;
            }
            if (value)
            {
                if (_animator.GetCurrentAnimatorStateInfo(0).IsName("NotChosenIdle"))
                {
                    _animator.SetTrigger(PRESSED_NAME);
                }
            }
            else if (!value)
            {
                if (_animator.GetCurrentAnimatorStateInfo(0).IsName("ChosenIdle"))
                {
                    _animator.SetTrigger(NORMAL_NAME);
                }
            }
        }
    }
}
