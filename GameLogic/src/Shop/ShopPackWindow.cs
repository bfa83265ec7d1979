/*
 * Popup showing one shop pack's details and selling it. Open takes the pack as its first argument,
 * shows only the image child named after the pack, styles the background by minimum rarity and
 * shows the booster price. A click that passes CheckBuyShopPack only records BuyRequestSent, and
 * TryBuyShopPack runs after the close animation ends.
 */
using GameLogic;
using selrizo;
using UnityEngine;
using UIManager;

namespace Shop
{
	public class ShopPackWindow : PopupDialogWindow
	{
		[SerializeField] private Transform _imagesContainer;
		[SerializeField] private UIColorStyle _bgStyle;

		[SerializeField] [Header("Purchase sound")]
		private ResourceNames _purchaseSound = ResourceNames.Click2Sound;

		[SerializeField] private UIPackRewards _rewardsContent;
		private GameLogic.ShopPack _packParam;
		public bool BuyRequestSent { get; protected set; }

		public override void Open(object[] args)
		{
			base.Open(args);
			_packParam = args[0] as GameLogic.ShopPack;
			// Reset on each open so a request from an earlier showing is not replayed when this
			// one closes.
			BuyRequestSent = false;

			PopupHeader.Alias = _packParam.Name;

			// Image children are matched by GameObject name against the pack name, so every other
			// child is hidden.
			for (var i = 0; i < _imagesContainer.childCount; i++)
			{
				var g = _imagesContainer.GetChild(i).gameObject;
				g.SetActive(g.name == _packParam.Name);
			}

			_bgStyle.UpdateStyle(_packParam.MinRarity);
			
			_rewardsContent.Setup(_packParam, Game.State.LeagueManager.CurrentLeague);

			RightButtonText.Alias = "buy_with_currency";
			RightButtonText.Format(GameLogic.Utils.GetResourceIconNormal(ResourceType.Boosters),
				_packParam.GetCurrentPrice().ToStringNumber());
			RightButton.ButtonEnabled = true;
		}

		public override void RightButtonClick()
		{
			if (GameLogic.Utils.CheckBuyShopPack(_packParam))
			{
				Game.SoundManager.PlaySound(_purchaseSound);
				BuyRequestSent = true;
				RightButton.ButtonEnabled = false;
			}
			base.RightButtonClick();
		}

		protected override void OnCloseAnimationEnd()
		{
			base.OnCloseAnimationEnd();

			if (BuyRequestSent)
			{
				GameLogic.Utils.TryBuyShopPack(_packParam);
			}
		}
	}
}
