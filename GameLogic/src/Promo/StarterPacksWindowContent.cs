/*
 * Fills one page of the starter packs window for a single promo. Init instantiates the pack prefab
 * under this object and sets the header, description, rarity, per-league rewards, price, optional
 * position badge and style colours. OnButtonClick first checks that the window is ready. It then
 * shows a message for an expired promo or a tooltip when the squad is full; otherwise it starts
 * the purchase. Clear destroys the instantiated pack item.
 */
using UIManager;
using UnityEngine;
using UnityEngine.UI;

namespace Promo
{
	public class StarterPacksWindowContent : MonoBehaviour
	{
		[SerializeField]
		private BasePopupWindow _starterPacksWindow;
		[SerializeField]
		private Selravex.UI.SelravexUIText _headerText;
		[SerializeField]
		private Selravex.UI.SelravexUIText _descriptionText;
		[SerializeField]
		private RarityItem _rarityItem;
		[SerializeField]
		private TalentItem _talentItem;
		[SerializeField]
		private Selravex.UI.SelravexUIText _xpRewardText;
		[SerializeField]
		private Selravex.UI.SelravexUIText _moneyRewardText;
		[SerializeField]
		private Selravex.UI.SelravexUIText _proRewardText;
		[SerializeField]
		private Selravex.UI.SelravexUIText _boosterRewardText;
		[SerializeField]
		private Selravex.UI.SelravexUIText _priceText;
		[SerializeField]
		private GameObject _positionsGo;
		[SerializeField]
		private Selravex.UI.SelravexUIText _mainPosText;

		[Header("For styles")]
		[SerializeField]
		private ParticleSystem _smallParticles;
		[SerializeField]
		private ColorStyle _particlesMinColor;

		[SerializeField]
		private UIColorStyle _glowStyle;
		[SerializeField]
		private UIColorStyle _headerStyle;
		[SerializeField]
		private UIColorStyle _descriptionStyle;
		[SerializeField]
		private Image _mainPosStyle;

		private GameLogic.StarterPackPromo _promo;
		/// <summary>
		/// The prefab instance created by Init; Clear destroys it.
		/// </summary>
		private Shop.StarterPackItem _packItem;
		[SerializeField]
		private Vector2 _packPosition = new Vector2(422, -554);

		public void Init(GameLogic.StarterPackPromo promo)
		{
			_promo = promo;
			// Init does not destroy an earlier item, so the window clears a panel before
			// initialising it again.
			_packItem = Game.AssetsManager.AddObject<Shop.StarterPackItem>(ResourceNames.ShopPackDir, promo.PackParam.PrefabName, transform); 
			_packItem.Init(promo, false);
			_packItem.GetRectTransform().anchoredPosition = _packPosition;

			_headerText.Alias = promo.PackParam.AliasHeader;
			_descriptionText.Alias = promo.PackParam.AliasDescription;

			// The rarity shown is taken from the first player template of the prize.
			_rarityItem.Rarity = promo.PackParam.Prize.PlayersTemplate[0].PlayerRarity;
			_talentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMinTalent();

			// Reward amounts are read from the entry for the player's current league.
			SetResourceReward(_xpRewardText, promo.PackParam.Prize.Resources[Game.State.LeagueManager.CurrentLeague].Xp);
			SetResourceReward(_moneyRewardText, promo.PackParam.Prize.Resources[Game.State.LeagueManager.CurrentLeague].Money);
			SetResourceReward(_proRewardText, promo.PackParam.Prize.Resources[Game.State.LeagueManager.CurrentLeague].ProPoints);
			SetResourceReward(_boosterRewardText, promo.PackParam.Prize.Resources[Game.State.LeagueManager.CurrentLeague].Boosters);
			string priceCurrency;
			float price = GameLogic.Utils.GetInAppPrice(promo.InappPackParam, out priceCurrency);
			_priceText.Format(GameLogic.Utils.FormatInAppPrice(price, priceCurrency));

			string universalStyle;
			// Packs with a ViewPosition above zero show the main position of the first player
			// template and use the position-specific style name.
			if (promo.PackParam.ViewPosition > 0)
			{
				_positionsGo.SetActive(true);

				Library11x11.Positions mainPosition = promo.PackParam.Prize.PlayersTemplate[0].PositionWeights[0].GetLibrary11X11Position();
				_mainPosText.text = mainPosition.ToString();
				Color? mainPosColor = ScriptableSingleton<GameColorPalette>.Instance.GetColor(mainPosition.ToString());
				// Falls back to black when the palette has no colour for the position name.
				_mainPosStyle.color = mainPosColor.HasValue ? mainPosColor.Value : Color.black;

				universalStyle = _promo.PackParam.UIStyleWithPosition;
			}
			else
			{
				_positionsGo.SetActive(false);

				universalStyle = _promo.PackParam.UIStyle; 
			}

			_headerStyle.UpdateStyle(Extensions.EnumIntValue(universalStyle, typeof(SpecialOfferPackHeader), true));
			_descriptionStyle.UpdateStyle(Extensions.EnumIntValue(universalStyle, typeof(SpecialOfferPackSubHeader), true));
			_glowStyle.UpdateStyle(Extensions.EnumIntValue(universalStyle, typeof(SpecialOfferPackGlow), true));
			ParticleSystem.MainModule main = _smallParticles.main;
			// Both ends of the particle gradient come from the same ColorStyle, each picked
			// through a different enum lookup on the style name.
			main.startColor = new ParticleSystem.MinMaxGradient(_particlesMinColor.GetColorByIndex(Extensions.EnumIntValue(universalStyle, typeof(SpecialOfferPackParticle1), true)),
				_particlesMinColor.GetColorByIndex(Extensions.EnumIntValue(universalStyle, typeof(SpecialOfferPackParticle2), true)));
		}

		#region public methods
		public void OnButtonClick()
		{
            // Clicks are ignored while the window is not active or is in the middle of a page
            // change.
            if (!_starterPacksWindow.BackIsActive || !_starterPacksWindow.IsActive)
                return;
            // An expired promo shows an info popup instead of starting a purchase.
            if (_promo.TimeLeft <= 0)
            {
                WindowsManager.OpenPopup<PopupInfoWindow>("promo_finished_message", null, true, false, ResourceNames.NoSound); 
            }
			else if (Game.State.Team.PlayersCount >= Game.Parameters.PlayersGenerationParams.Options.PlayersTransferLimit)
			{
				// The purchase is refused when the squad is at or above the transfer limit. With a
				// limit of 30 and 30 players, the tooltip is shown.
				GameLogic.Utils.ShowPlayersLimitTooltip();
			}
			else
			{
				Game.PaymentManager.InitiatePurchase(_promo.InappPackParam.ProductId);
			}
		}

		public void Clear()
		{
			_promo = null;
			if (_packItem != null)
			{
				Destroy(_packItem.gameObject);
			}
			_packItem = null;
		}
		#endregion

		private static void SetResourceReward(Text resourceText, int value)
		{
			// A zero or negative reward hides its label and leaves the old text unchanged.
			if (value > 0)
			{
				resourceText.text = value.ToStringNumber();
			}
			resourceText.gameObject.SetActive(value > 0);
		}
	}
}
