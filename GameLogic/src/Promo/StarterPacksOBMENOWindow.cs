/*
 * A paged starter pack popup built on three content views: Obmeno, main and other. Each view is
 * placed by renaming its GameObject to layout, layout2 or layoutDisabled, and the animator is
 * rebound after each renaming. Open picks the first page from the given pack and builds the page
 * dots. The arrows wrap the index, and ChangePromo fills the incoming view and fires a slide
 * trigger. OnChangeAnimationEnd then swaps the main and other references and restores input. A
 * payment response closes the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UIManager;
using GameLogic;
using selrizo;

namespace Promo
{
    public class StarterPacksOBMENOWindow : BasePopupWindow
    {
        [SerializeField] private StarterPacksWindowContent _mainContent;
        [SerializeField] private StarterPacksWindowContent _otherContent;
        [SerializeField] private StarterPacksWindowContent _obmenoContent;
        [SerializeField] private SelravexUIButton _leftArrow;
        [SerializeField] private SelravexUIButton _rightArrow;
        [SerializeField] private GameObject _paginator;
        /// <summary>
        /// When there are more packs than dots, extra dots are cloned from the first, so the list
        /// needs at least one dot.
        /// </summary>
        [SerializeField] private List<Animator> _pageDots;

        /// <summary>
        /// Index into _starterPacks, or -1 when the opened pack is not in the list.
        /// </summary>
        private int _promoIndex;
        private bool _obmenoPackSelected;
        private List<StarterPackPromo> _starterPacks;

        private const string CHANGE_LEFT = "changeLeft";
        private const string CHANGE_RIGHT = "changeRight";
        private const string SELECTED = "Selected";
        private const string MAIN_CONTENT_NAME = "layout";
        private const string OTHER_CONTENT_NAME = "layout2";
        private const string DISABLED_CONTENT_NAME = "layoutDisabled";

        private void OnDestroy()
        {
            Game.ServerEventSystem.Remove(ServerEvent.MakePayment, OnMakePurchaseResponce);
        }

        public override void Open(params object[] args)
        {
            base.Open(args);

            StarterPackPromo pack = args[0] as StarterPackPromo;

            _starterPacks = new List<StarterPackPromo>(Game.State.PromoManager.StarterPackPromos);
            _promoIndex = _starterPacks.IndexOf(pack);
            // Arrows, dots and paginator show only when args[1] is true and there are at least two
            // packs; args[1] must be a bool.
            var countActiveDots = (bool)args[1] && _starterPacks.Count > 1;
            if (countActiveDots)
            {
                // Loops to the larger count. With 5 packs and 3 dots, dots 3 and 4 are cloned;
                // with 2 packs and 3 dots, dot 2 is hidden.
                for (int i = 0, n = Mathf.Max(_starterPacks.Count, _pageDots.Count); i < n; i++)
                {
                    if (i >= _pageDots.Count)
                    {
                        var dot = Instantiate(_pageDots[0], _paginator.transform);
                        _pageDots.Add(dot);
                    }
                    else
                    {
                        _pageDots[i].gameObject.SetActive(i < _starterPacks.Count);
                    }

                    if (i < _starterPacks.Count)
                    {
                        _pageDots[i].SetBool(SELECTED, i == _promoIndex);
                    }
                }
            }
            _leftArrow.gameObject.SetActive(countActiveDots);
            _rightArrow.gameObject.SetActive(countActiveDots);
            _paginator.SetActive(countActiveDots);

            GameObject placeholder;

            // An Obmeno pack puts the Obmeno view in the main slot and hides the main view; any
            // other pack does the reverse. pack must not be null here.
            if (pack.InappPackParam.PackType == PackType.Obmeno)
            {
                _obmenoContent.gameObject.name = MAIN_CONTENT_NAME;
                _otherContent.gameObject.name = OTHER_CONTENT_NAME;
                _mainContent.gameObject.name = DISABLED_CONTENT_NAME;

                placeholder = _mainContent.gameObject;

                _obmenoContent.Init(pack);
            }
            else
            {
                _mainContent.gameObject.name = MAIN_CONTENT_NAME;
                _otherContent.gameObject.name = OTHER_CONTENT_NAME;
                _obmenoContent.gameObject.name = DISABLED_CONTENT_NAME;

                placeholder = _obmenoContent.gameObject;

                _mainContent.Init(pack);
            }

            _obmenoPackSelected = pack.InappPackParam.PackType == PackType.Obmeno;

            _animator.Rebind();
            placeholder.SetActive(false);

            Game.ServerEventSystem.Add(ServerEvent.MakePayment, OnMakePurchaseResponce);
        }

        public override void ReOpen(params object[] args)
        {
            Open(args);
        }

        public override void Close(bool removeFromStack = true)
        {
            // An inactive window returns before the handler removal and the base close.
            if (!_isActive)
            {
                return;
            }

            // Puts the selected pack's view back under the main name before rebinding.
            if (_obmenoPackSelected)
            {
				_obmenoContent.gameObject.name = MAIN_CONTENT_NAME;
			} else
			{
				_mainContent.gameObject.name = MAIN_CONTENT_NAME;
			}

            _otherContent.gameObject.name = OTHER_CONTENT_NAME;

            _animator.Rebind();

			Game.ServerEventSystem.Remove(ServerEvent.MakePayment, OnMakePurchaseResponce);
			base.Close(removeFromStack);
        }

        public void OnLeftClick()
        {
            if (!_isActive)
            {
                return;
            }

            if (_promoIndex >= 0)
                _pageDots[_promoIndex].SetBool(SELECTED, false);

            // Wraps around: with 4 packs, index 0 (or -1) goes to 3.
            if(_promoIndex <= 0)
                _promoIndex = _starterPacks.Count - 1;
            else
                --_promoIndex;

            ChangePromo(true);
        }

        public void OnRightClick()
        {
            if (!_isActive)
            {
                return;
            }

            if (_promoIndex >= 0)
                _pageDots[_promoIndex].SetBool(SELECTED, false);

            // Wraps the other way: with 4 packs, index 3 goes to 0, and -1 also goes to 0.
            if(_promoIndex >= _starterPacks.Count - 1)
                _promoIndex = 0;
            else
                ++_promoIndex;
            
            ChangePromo(false);
        }

        public void OnOBMENOInfoClick()
        {
            if (_isActive && BackIsActive)
            {
                // Passes whether the paginator is showing. The instruction window takes it as its
                // show-all flag and hands it back when reopening the starter packs.
                Game.WindowsManager.OpenWindow(PrefabNames.OBMENOInstructionWindow, _paginator.activeSelf);
            }
        }

        protected override void OnCloseAnimationEnd()
        {
            base.OnCloseAnimationEnd();
            _mainContent.Clear();
            _otherContent.Clear();
            _obmenoContent.Clear();
        }

        private void ChangePromo(bool changeRight)
        {
            GameObject placeholder;
            // An Obmeno pack fills the Obmeno view as the second layout and hides the other view.
            // Any other pack fills the other view, and the main name goes to the Obmeno view if it
            // is still active.
            if (_starterPacks[_promoIndex].InappPackParam.PackType == global::selrizo.PackType.Obmeno)
            {
                _mainContent.gameObject.name = MAIN_CONTENT_NAME;
                _obmenoContent.gameObject.name = OTHER_CONTENT_NAME;
                _otherContent.gameObject.name = DISABLED_CONTENT_NAME;
                placeholder = _otherContent.gameObject;

                _obmenoContent.Init(_starterPacks[_promoIndex]);
            }
            else 
            {
                if (_obmenoContent.gameObject.activeSelf)
                {
                    _obmenoContent.gameObject.name = MAIN_CONTENT_NAME;
                    _otherContent.gameObject.name = OTHER_CONTENT_NAME;
                    _mainContent.gameObject.name = DISABLED_CONTENT_NAME;
                    placeholder = _mainContent.gameObject;
                }
                else
                {
                    _mainContent.gameObject.name = MAIN_CONTENT_NAME;
                    _otherContent.gameObject.name = OTHER_CONTENT_NAME;
                    _obmenoContent.gameObject.name = DISABLED_CONTENT_NAME;
                    placeholder = _obmenoContent.gameObject;
                }

                _otherContent.Init(_starterPacks[_promoIndex]);
            }

            _animator.Rebind();
            placeholder.SetActive(false);

            // Arrows and back stay off until OnChangeAnimationEnd turns them on again.
            _leftArrow.ButtonEnabled = false;
            _rightArrow.ButtonEnabled = false;
            BackIsActive = false;
            // OnLeftClick passes true, so moving left fires changeRight and moving right fires
            // changeLeft.
            _animator.SetTrigger(changeRight ? CHANGE_RIGHT : CHANGE_LEFT);
            _pageDots[_promoIndex].SetBool(SELECTED, true);
        }

        private void OnChangeAnimationEnd()
        {
            // Swaps the main and other references and clears the view now held as other. The
            // Obmeno view is cleared too, unless the current pack is Obmeno.
            StarterPacksWindowContent temp = _mainContent;
            _mainContent = _otherContent;
            _otherContent = temp;
            _otherContent.Clear();
            if(_starterPacks[_promoIndex].InappPackParam.PackType != PackType.Obmeno)
            {
                _obmenoContent.Clear();
            }

            _obmenoPackSelected = _starterPacks[_promoIndex].InappPackParam.PackType == PackType.Obmeno;

            _leftArrow.ButtonEnabled = true;
            _rightArrow.ButtonEnabled = true;
            BackIsActive = true;
        }

        private void OnMakePurchaseResponce(object arg)
        {
            // Closes on any MakePayment response; arg is not read.
            Close();
        }
    }
}
