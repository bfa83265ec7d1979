/*
 * Popup that shows starter pack promos one page at a time. Arrow paging is offered when args[1] is
 * true and at least two packs exist. Two content panels take turns: the next pack is built into
 * the hidden panel, an animator trigger slides it in, and when the change animation ends the
 * panels swap roles and the old one is cleared. The Animator is then rebound and input is
 * re-enabled. A payment response closes the window.
 */
using System.Collections;
using System.Collections.Generic;
using GameLogic;
using UIManager;
using UnityEngine;

namespace Promo
{
	public class StarterPacksWindow : BasePopupWindow
	{
		[SerializeField]
		private StarterPacksWindowContent _mainContent;
		[SerializeField]
		private StarterPacksWindowContent _otherContent;
		[SerializeField]
		private SelravexUIButton _leftArrow;
		[SerializeField]
		private SelravexUIButton _rightArrow;
		[SerializeField]
		private GameObject _paginator;
		[SerializeField]
		private List<Animator> _pageDots;

		/// <summary>
		/// Index into _starterPacks of the page on display. It is -1 when the opening promo is not
		/// in the list.
		/// </summary>
		private int _promoIndex;
		/// <summary>
		/// A copy of the manager's promos taken at Open, so paging does not see later changes to
		/// the list.
		/// </summary>
		private List<StarterPackPromo> _starterPacks;

		private const string CHANGE_LEFT = "changeLeft";
		private const string CHANGE_RIGHT = "changeRight";
		private const string SELECTED = "Selected";

		private void OnDestroy()
		{
			Game.ServerEventSystem.Remove(ServerEvent.MakePayment, OnMakePurchaseResponce);
		}

		public override void Open(object[] args)
		{
			base.Open(args);

			StarterPackPromo mainPromo = args[0] as StarterPackPromo;
			_starterPacks = new List<StarterPackPromo>(Game.State.PromoManager.StarterPackPromos);

			// args[0] is the promo to open on and args[1] is the paging switch.
			bool multiple = ((bool)args[1] && _starterPacks.Count > 1);
			if (multiple)
			{
				_promoIndex = _starterPacks.IndexOf(mainPromo);

				// The dot list grows to match the pack count and never shrinks. With 3 dots and 5
				// packs, indices 3 and 4 clone the first dot. With 5 dots and 3 packs, dots 3 and
				// 4 are hidden.
				int maxCount = Mathf.Max(_starterPacks.Count, _pageDots.Count);
				for (int i = 0; i < maxCount; i++)
				{
					if (i >= _pageDots.Count)
					{
						var newDot = Instantiate(_pageDots[0], _paginator.transform);
						_pageDots.Add(newDot);
					}
					else
					{
						_pageDots[i].gameObject.SetActive(i < _starterPacks.Count);
					}

					if (i < _starterPacks.Count)
					{
						// Only the dot of the current page is marked Selected.
						_pageDots[i].SetBool(SELECTED, i == _promoIndex);
					}
				}
			}

			_leftArrow.gameObject.SetActive(multiple);
			_rightArrow.gameObject.SetActive(multiple);
			_paginator.SetActive(multiple);

			_mainContent.Init(mainPromo);

			Game.ServerEventSystem.Add(ServerEvent.MakePayment, OnMakePurchaseResponce);
		}

		public override void ReOpen(object[] args)
		{
			Open(args);
		}

		public override void Close(bool removeFromStack = true)
		{
			Game.ServerEventSystem.Remove(ServerEvent.MakePayment, OnMakePurchaseResponce);
			base.Close(removeFromStack);
		}

		#region public methods
		public void OnLeftClick()
		{
			if (!_isActive) return;
			// The check skips deselecting when the index is -1. From -1 a left click wraps to the
			// last pack, and a right click moves to 0.
			if (_promoIndex >= 0) _pageDots[_promoIndex].SetBool(SELECTED, false);
			if (_promoIndex <= 0)
			{
				_promoIndex = _starterPacks.Count - 1;
			}
			else
			{
				_promoIndex--;
			}
			// Left navigation passes true and therefore plays the changeRight trigger; right
			// navigation plays changeLeft.
			ChangePromo(true);
		}

		public void OnRightClick()
		{
			if (!_isActive) return;
			if (_promoIndex >= 0) _pageDots[_promoIndex].SetBool(SELECTED, false);
			if (_promoIndex >= (_starterPacks.Count - 1))
			{
				_promoIndex = 0;
			}
			else
			{
				_promoIndex++;
			}
			ChangePromo(false);
		}
		#endregion

		protected override void OnCloseAnimationEnd()
		{
			base.OnCloseAnimationEnd();
			// Destroys the pack items of both panels once the window has finished closing.
			_mainContent.Clear();
			_otherContent.Clear();
		}

		private void ChangePromo(bool changeRight)
		{
			// Arrows and back stay disabled until RebindAnimatorNextFrame turns them on again, so
			// a second page change cannot start mid-animation.
			_leftArrow.ButtonEnabled = false;
			_rightArrow.ButtonEnabled = false;
			BackIsActive = false;
			// The incoming page is built in the hidden panel while the current page stays visible.
			_otherContent.Init(_starterPacks[_promoIndex]);
			_animator.SetTrigger(changeRight ? CHANGE_RIGHT : CHANGE_LEFT);
			_pageDots[_promoIndex].SetBool(SELECTED, true);
		}

		private void OnChangeAnimationEnd()
		{
			StarterPacksWindowContent tmp = _mainContent;
			_mainContent = _otherContent;
			_otherContent = tmp;
			// GameObject names are swapped as well, so animation clips, which address objects by
			// name, keep targeting the main and other slots.
			string name = _mainContent.name;
			_mainContent.name = _otherContent.name;
			_otherContent.name = name;

			// Destroys the old page's pack item, leaving the panel empty for its next Init.
			_otherContent.Clear();

			StartCoroutine(RebindAnimatorNextFrame());
		}

		private IEnumerator RebindAnimatorNextFrame()
		{
			yield return null;
			// Rebind makes the Animator resolve its bindings again against the renamed objects and
			// return to its default state.
			_animator.Rebind();
			_leftArrow.ButtonEnabled = true;
			_rightArrow.ButtonEnabled = true;
			BackIsActive = true;
		}

		#region vlfw listeners
		private void OnMakePurchaseResponce(object arg)
		{
			// Any payment response closes the window.
			Close();
		}
		#endregion
	}
}
