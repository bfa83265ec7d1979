/*
 * Fills one leaderboard row from a Top100PlayerItem: the place, with medal styling for the first
 * three, a rating-change arrow, the flag, name, level, stats, union and score. UpdateData stores
 * the item so that OnClick can open that player's manager profile. The place text and the colour
 * for places after the third come from two virtual hooks, UpdatePosition and
 * UpdatePosRegularColor, which a subclass can override.
 */
using GameLogic;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class TopPlayerBaseElement : MonoBehaviour
    {
        [SerializeField] protected SelravexUIImage _cup;
        [SerializeField] protected SelravexUIText _pos;
        [SerializeField] protected UIColorStyle _posColorStyle;
        [SerializeField] protected UITextStyle _posTextStyle;
        [SerializeField] protected Transform _arrow;
        [SerializeField] protected UIColorStyle _arrowColorStyle;
        
        [SerializeField] protected FlagItem _flag;
        [SerializeField] protected SelravexUIText _name;
        [SerializeField] protected SelravexUIText _level;
        [SerializeField] protected SelravexUIText _top;
        [SerializeField] protected SelravexUIText _pro;
        [SerializeField] protected SelravexUIText _unionName;
        [SerializeField] protected SelravexUIText _elo;

        /// <summary>
        /// The item last passed to UpdateData; OnClick reads its ProfileId, so the row must be
        /// filled before it is clicked.
        /// </summary>
        protected Top100PlayerItem _item;

        /// <summary>
        /// Place last styled; -1 means none yet, so the first UpdateData call always applies a
        /// style.
        /// </summary>
        protected int _idx = -1;

        public void UpdateData(int idx, Top100PlayerItem item)
        {
            _item = item;
            
            // Styling is redone only when the place changes, because pooled rows are often
            // refilled at the same place; the place text, arrow and fields below are refreshed on
            // every call.
            if (idx != _idx)
            {
                _idx = idx;

                switch (idx)
                {
                    // Places 1 to 3 show the cup sprite for that place and use bold text with
                    // their own colour styles; every other place hides the cup and uses medium
                    // text.
                    case 1:
                        _posColorStyle.UpdateStyle(2);
                        _posTextStyle.UpdateStyle((int) UITextStyle.StyleText.Bold);
                        _cup.gameObject.SetActive(true);
                        _cup.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.Top100CupG);
                        break;
                    case 2:
                        _posColorStyle.UpdateStyle(3);
                        _posTextStyle.UpdateStyle((int)UITextStyle.StyleText.Bold);
                        _cup.gameObject.SetActive(true);
                        _cup.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.Top100CupS);
                        break;
                    case 3:
                        _posColorStyle.UpdateStyle(4);
                        _posTextStyle.UpdateStyle((int)UITextStyle.StyleText.Bold);
                        _cup.gameObject.SetActive(true);
                        _cup.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.Top100CupB);
                        break;
                    default:
                        _cup.gameObject.SetActive(false);
                        _posTextStyle.UpdateStyle((int)UITextStyle.StyleText.Medium);
                        UpdatePosRegularColor();
                        break;
                }
            }
            
            UpdatePosition();
            
            // Down shows the arrow at normal scale, Up flips it vertically with a y scale of -1
            // and uses another colour style, and any other value hides it.
            switch (_item.RatingChange)
            {
                case Top100RatingChange.Down:
                    _arrow.gameObject.SetActive(true);
                    _arrowColorStyle.UpdateStyle(0);
                    _arrow.localScale = Vector3.one;
                    break;
                case Top100RatingChange.Up:
                    _arrow.gameObject.SetActive(true);
                    _arrowColorStyle.UpdateStyle(1);
                    _arrow.localScale = new Vector3(1, -1, 1);
                    break;
                default:
                    _arrow.gameObject.SetActive(false);
                    break;
            }

            _flag.FlagID = _item.CountryId;
            _name.text = _item.Name;
            _level.Format(_item.Level);
            _top.text = _item.Top11.ToString();
            _pro.text = _item.Pro11.ToString();
            // A null or empty union name switches the text to alias mode with the key no_union
            // instead of leaving it blank.
            if (string.IsNullOrEmpty(_item.UnionName))
            {
                _unionName.Type = SelravexUIText.Types.Alias;
                _unionName.Alias = "no_union";
            }
            else
            {
                _unionName.Type = SelravexUIText.Types.Regular;
                _unionName.text = _item.UnionName;
            }
            _elo.text = _item.Score.ToString();
        }

        public void OnClick()
        {
            Utils.ShowManagerProfile(_item.ProfileId);
        }

        /// <summary>
        /// By default the place number is shown as it is, so place 7 shows 7.
        /// </summary>
        protected virtual void UpdatePosition()
        {
            _pos.text = _idx.ToString();
        }

        protected virtual void UpdatePosRegularColor()
        {
            _posColorStyle.UpdateStyle(0);
        }
    }
}
