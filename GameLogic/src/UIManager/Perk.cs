/*
 * Perk icon with a background, a lock overlay and an animator. IconState drives visibility,
 * SetPerkTypeAndImage loads the perk sprite and SetPerkBackgroundColor picks a level style.
 * Preview remembers the current state and perk, then shows another card's perk with a new-perk or
 * upgrade animation. Reset returns to what Preview saved.
 */
using selrizo;
using Selravex.UI;
using UnityEngine;

namespace UIManager
{
    public class Perk : MonoBehaviour
    {
        public enum PerkIconState
        {
            None,
            Hide,
            Perk
        }

        /// <summary>
        /// Animator bool parameter names; Preview sets them and Reset clears them.
        /// </summary>
        private const string NEW_PERK_NAME = "NewPerk";
        private const string PERK_UPGRADE_NAME = "PerkUpgrade";

        public SelravexUIImage backgroundImage;
        public SelravexUIImage perkImage;
        public Library11x11.Perk PerkType;

        [SerializeField]
        private SelravexUIImage lockImage;

        [SerializeField]
        private Animator _animator;
        
        private PerkIconState _iconState;
        private Library11x11.Perk _originPerkType;
        private PerkIconState _originIconState;
        /// <summary>
        /// Only SetPerkBackgroundColor writes this. Preview and Reset read it, so it holds the
        /// level from the last such call.
        /// </summary>
        private int _originPerkLvl;

        private UIColorStyle _backStyle;

        public PerkIconState IconState
        {
            get
            {
                return _iconState;
            }
            set
            {
                _iconState = value;
                switch (_iconState)
                {
                    case PerkIconState.None:
                        lockImage.gameObject.SetActive(false);
                        perkImage.gameObject.SetActive(false);
                        backgroundImage.gameObject.SetActive(false);
                        backgroundImage.color = Color.white;
                        transform.localScale = Vector3.one;
                        break;
                    case PerkIconState.Hide:
                        // Hide deactivates the whole object, and neither None nor Perk reactivates
                        // it.
                        gameObject.SetActive(false);
                        break;
                    case PerkIconState.Perk:
                        perkImage.gameObject.SetActive(true);
                        lockImage.gameObject.SetActive(false);
                        backgroundImage.gameObject.SetActive(true);
                        transform.localScale = Vector3.one;
                        break;
                    default:
                        break;
                }
            }
        }
        
        public UIColorStyle BackStyle
        {
            get
            {
                // The component is looked up lazily on the background image. If it is missing, the
                // lookup is logged as an exception and null is returned.
                if (_backStyle == null)
                {
                    _backStyle = backgroundImage.GetComponent<UIColorStyle>();
                }
                if (_backStyle == null)
                {
                    Debug.LogException(new System.NullReferenceException("backgroundImage GetComponent<UIColorStyle>() null!!!!"));
                }
                return _backStyle;
            }
        }

        public void SetPerkTypeAndImage(Library11x11.Perk perkType)
        {
            // The sprite name is the enum name plus .png inside the perks folder.
            Sprite perkSprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.PerksFolder, perkType + ".png");
            perkImage.sprite = perkSprite;
            PerkType = perkType;
        }

        public void SetPerkBackgroundColor(int level)
        {
            _originPerkLvl = level;
            // Level 1 maps to style index 0.
            BackStyle.UpdateStyle(level - 1);
        }
        
        public void Reset()
        {
            _animator.SetBool(NEW_PERK_NAME, false);
            _animator.SetBool(PERK_UPGRADE_NAME, false);
            // Before any Preview, the saved state is None, the enum's default.
            IconState = _originIconState;

            if (_originIconState == PerkIconState.Perk)
            {
                SetPerkTypeAndImage(_originPerkType);
                SetPerkBackgroundColor(_originPerkLvl);
            }
        }
        
        /// <summary>
        /// Calling Preview twice without Reset saves the previewed state and perk as the original.
        /// </summary>
        public void Preview(PerkCard pCard)
        {
            _originIconState = IconState;
            _originPerkType = PerkType;
            
            // From Perk, the background takes style index _originPerkLvl, one above the current
            // level's index. For example, a stored level 2 uses index 2, which is level 3's color.
            // From None it takes index 0, and Hide gets no animation change.
            switch (_originIconState)
            {
                case PerkIconState.Perk:
                    _animator.SetBool(PERK_UPGRADE_NAME, true);
                    _animator.SetBool(NEW_PERK_NAME, false);
                    BackStyle.UpdateStyle(_originPerkLvl);
                    break;
                case PerkIconState.None:
                    backgroundImage.color = Color.white;
                    _animator.SetBool(PERK_UPGRADE_NAME, false);
                    _animator.SetBool(NEW_PERK_NAME, true);
                    BackStyle.UpdateStyle(0);
                    break;
            }
            IconState = PerkIconState.Perk;
            SetPerkTypeAndImage(pCard.PerkType);
        }
            

    }
}
