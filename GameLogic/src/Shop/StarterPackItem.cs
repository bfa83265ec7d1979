/*
 * Card for a time-limited starter pack promo, used both in the shop and in the starter pack
 * window. Init stores the promo, fills the top badge and, with forShop set, the old and new
 * prices, and starts a timer listener that shows the remaining time; OnDisable removes it. Layout
 * callbacks on the two timer texts resize the time badge whenever either text changes.
 * InitForOpenPack hides extra objects and centres the anchors for the pack-opening view.
 */
using DG.Tweening;
using GameLogic;
using selrizo;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Shop
{
	public class StarterPackItem : BasePackItem
	{
		[SerializeField] private SelravexUIButton _packButton;

		[SerializeField] private SelravexUIText _topBadgeText;
		[SerializeField] private TalentItem _talentItem;

		[SerializeField] protected SelravexUIImage _timeBadgeImage;
		[SerializeField] private SelravexUIText _timeLeftText;
		[SerializeField] private SelravexUIText _timerValueText;
		[SerializeField] private float _badgeTimePadding = 62;

		[SerializeField]
		private SelravexUIButton _bottomButton;

		[SerializeField] private SelravexUIText _oldPriceText;
		[SerializeField] private SelravexUIText _newPriceText;

		[SerializeField] private GameObject[] _disableForStarterPackWindow;
		[SerializeField] private GameObject[] _disableForPackOpenAnimation;
		private static readonly Vector2 ANCHOR_CENTER = new Vector2(0.5f, 0.5f);

		private GameLogic.StarterPackPromo _packPromo;
		public int PackID => _packPromo.PackID;
		public GameLogic.StarterPackPromo PackPromo => _packPromo;

		protected override void OnEnable()
		{
			base.OnEnable();
			_timeLeftText.RegisterDirtyLayoutCallback(OnChangeText);
		}

		void OnDisable()
		{
			_timeLeftText.UnregisterDirtyLayoutCallback(OnChangeText);
			_timerValueText.UnregisterDirtyLayoutCallback(OnChangeText);
			Game.Timer.RemoveEventListener(0, OnTimer);
		}

		public void Init(GameLogic.StarterPackPromo packPromo, bool forShop = true)
		{
			_packPromo = packPromo;
			if (!string.IsNullOrEmpty(packPromo.InappPackParam.Label))
				_topBadgeText.Alias = packPromo.InappPackParam.Label;
			else
			{
				_topBadgeText.Alias = "profit_value";
				_topBadgeText.Format(packPromo.PackParam.Value * 100);
			}
			
			if (_talentItem != null)
				_talentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMinTalent();

			_timerValueText.RegisterDirtyLayoutCallback(OnChangeText);
			// Called once right away so the time shows before the first timer tick; a negative
			// time left is shown as zero.
			OnTimer();
			Game.Timer.AddEventListener(0, OnTimer);

			if (forShop)
			{
				string sym;
				var price = GameLogic.Utils.GetInAppPrice(packPromo.InappPackParam, out sym);
				// The crossed-out old price is the real price plus the profit share: 4.99 with Value 1
				// shows 9.98.
				_oldPriceText.text = GameLogic.Utils.FormatInAppPrice(price * (1 + packPromo.PackParam.Value), sym);
				_newPriceText.text = GameLogic.Utils.FormatInAppPrice(price, sym);
			}

			// With forShop false the idle animation and the pack button are off, and the objects
			// listed for the starter pack window are hidden.
			IdleAnimationActive = forShop;
			_packButton.interactable = forShop;
			
			foreach (var go in _disableForStarterPackWindow)
			{
				go.SetActive(forShop);
			}
		}

		public void InitForOpenPack(GameLogic.StarterPackItemParam packParam)
		{
			if (_talentItem != null)
				_talentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMinTalent();

			foreach (var go in _disableForPackOpenAnimation)
			{
				go.SetActive(false);
			}

			var rt = transform as RectTransform;
			// Both anchors go to the centre so the card's position is relative to its parent's
			// centre.
			rt.anchorMin = rt.anchorMax = ANCHOR_CENTER;
			InitForOpenPack();
		}

		public void OnInfoClick()
		{
			GameLogic.Utils.ShowStarterPacksWindow(_packPromo, false);
		}

		public void OnButtonClick()
		{
			GameLogic.Utils.ShowStarterPacksWindow(_packPromo, false);
		}

		private void OnTimer(ExtentionBehaviour.CallEventArgs args = null)
		{
			var time = _packPromo.TimeLeft;
			GameLogic.Utils.FormatTime(time < 0 ? 0 : time, _timerValueText, 
				"time", false, null);
		}

		private void OnChangeText()
		{
			var size = _timeBadgeImage.rectTransform.sizeDelta;
			// Badge width is the label width plus the timer's x offset, the timer width and the
			// padding: 80 + 10 + 60 + 62 gives 212.
			size.x = _timeLeftText.preferredWidth + _timerValueText.rectTransform.anchoredPosition.x +
					 _timerValueText.preferredWidth + _badgeTimePadding;
			_timeBadgeImage.rectTransform.sizeDelta = size;
		}
	}
}
