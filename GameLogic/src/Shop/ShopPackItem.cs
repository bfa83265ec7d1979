/*
 * Shop entry for a booster-priced pack looked up by its serialized id. Init loads the pack
 * parameters, sets the button text and subscribes to the server's pack-purchase event, whose
 * handler re-enables the buy button. A successful buy, or a buy request sent from the info window,
 * disables the button until that event arrives.
 */
using DG.Tweening;
using GameLogic;
using selrizo;
using UnityEngine;

namespace Shop
{
	public class ShopPackItem : BaseShopPackItem
	{
		[SerializeField] protected int _id;

		[SerializeField] protected TalentItem _talentItem;

		[SerializeField] private ResourceNames _purchaseSound = ResourceNames.Click2Sound;
		protected GameLogic.ShopPack _shopPackParam;

		public override void Init()
		{
			_shopPackParam = Game.Parameters.PacksParameters.GetShopPack(_id);
			// While the tutorial is incomplete, pack id 1 shows the free label instead of a price.
			if (!Game.TutorController.IsTutorialComplete && _id == 1)
			{
				_buttonText.Alias = "free";
			}
			else
			{
				_buttonText.Format(GameLogic.Utils.GetResourceIconNormal(ResourceType.Boosters),
					_shopPackParam.GetCurrentPrice());
			}

			_talentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMinTalent();

			Game.ServerEventSystem.Add(ServerEvent.PurchaseShopPack, OnPurchasePack);

			OnPurchasePack();
		}

		public override void InitForOpenPack()
		{
			_talentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMinTalent();
			base.InitForOpenPack();
		}

		protected override void OnEnable()
		{
			base.OnEnable();

			if (_buttonText == null) return;

			if (!Game.TutorController.IsTutorialComplete && _id == 1)
			{
				_buttonText.Alias = "free";
			}
			else
			{
				// Before Init has run the pack parameters are null, so the price text is left as
				// it is.
				if (_shopPackParam == null) return;
				_buttonText.TextForFormat = "{image0:92}{1}";
				_buttonText.Format(GameLogic.Utils.GetResourceIconNormal(ResourceType.Boosters),
					_shopPackParam.GetCurrentPrice());
			}
		}

		public override void OnInfoClick()
		{
			var wnd = Game.WindowsManager.OpenWindow(PrefabNames.ShopPackWindow, _shopPackParam);
			wnd.OnClose += OnInfoWndClose;
		}

		private void OnInfoWndClose(UIManager.Window obj, bool removeFromStack)
		{
			obj.OnClose -= OnInfoWndClose;
			// The button is disabled only when the window recorded a buy request; the purchase
			// event turns it back on.
			if (((ShopPackWindow)obj).BuyRequestSent) _button.ButtonEnabled = false;
		}

		public override void OnButtonClick()
		{
			if (GameLogic.Utils.TryBuyShopPack(_shopPackParam))
			{
				Game.SoundManager.PlaySound(_purchaseSound);
				_button.ButtonEnabled = false;
			}
		}

		private void OnPurchasePack(object obj = null)
		{
			_button.ButtonEnabled = true;
		}

		protected void OnDisable()
		{
			Game.ServerEventSystem.Remove(ServerEvent.PurchaseShopPack, OnPurchasePack);
		}
	}
}
