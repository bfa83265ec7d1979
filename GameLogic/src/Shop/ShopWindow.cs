/*
 * Main shop window with booster pack, shop pack and resource pack panels behind a tab menu. Open
 * picks a tab, then BaseInit initialises every panel and subscribes to server and in-game events;
 * Close removes all subscriptions and hides the starter items. Purchase events show the reward
 * queue or hide a bought one-time starter pack.
 */
using System;
using GameLogic;
using selrizo;
using UnityEngine;
using UIManager;

namespace Shop
{
	public class ShopWindow : Window
	{
		[Header("Panels")][SerializeField] private BoosterPacksPanel _boosterPacksPanel;
		[SerializeField] private ShopPacksPanel _shopPacksPanel;
		[SerializeField] private ResourcePacksPanel _resourcePacksPanel;

		[Space] [SerializeField] private TabsMenu _menu;

		public void Start()
		{
			_menu.OnTabMoveComplete += OnTabComleteMove;
		}

		public override void Open()
		{
			base.Open();
			BaseInit(0);
		}
		
		public override void Open(object[] args)
		{
			if (args.Length == 0)
			{
				Debug.LogWarning("[ShopWindow] Open( args.Length == 0) !! Use default Open function.");
				Open();
				return;
			}
			base.Open(args);
			// A ShopTabType is used as the menu index, a ResourceType opens the Resources tab with
			// that group, and any other argument closes the window and throws.
			if (args[0] is ShopTabType)
				BaseInit((int)args[0]);
			else if (args[0] is ResourceType)
				BaseInit((int)ShopTabType.Resources, (ResourceType) args[0]);
			else
			{
				Close();
				throw new ArgumentException($"ShopWindow wrong argument type - {args[0].GetType()}");
			}
		}

		public override void ReOpen(object[] args)
		{
			base.ReOpen(args);
			_menu.ResizeItems(RectTransform.rect.size.x);
			_shopPacksPanel.Init();
			// Close removed these subscriptions, so ReOpen adds them again; the promo-change
			// subscription is not restored here.
			Game.ServerEventSystem.Add(ServerEvent.PurchaseShopPack, OnPurchaseShopPack);
			EventManager.AddEventListener(InGameEvent.InappPurchaseSucceeded, OnInappPurchaseSucceeded);
		}

		public void OnBenefitsClick()
		{
			SelectTab(ShopTabType.Vip);	
		}

		public void SelectTab(ShopTabType tab)
		{
			_menu.SelectMenu((int)tab, false);
			// The tab-move handler is also called directly, which starts the booster item
			// animation when the selected content has a BoosterPacksPanel.
			OnTabComleteMove(_menu.Contents[(int)tab].gameObject);
		}

		public void SelectResourceGroup(ResourceType resType)
		{
			// The second argument is true only when the Resources tab is not already the current
			// one.
			_resourcePacksPanel.SelectGroup(resType, _menu.CurrentIndex != (int)ShopTabType.Resources);
			_menu.SelectMenu((int)ShopTabType.Resources, false);
		}

		public override void Close(bool removeFromStack = true)
		{
			Game.ServerEventSystem.Remove(ServerEvent.PurchaseShopPack, OnPurchaseShopPack);
			Game.ServerEventSystem.Remove(ServerEvent.PromoChange, OnWCPacksChange);
			EventManager.RemoveEventListener(InGameEvent.InappPurchaseSucceeded, OnInappPurchaseSucceeded);
			_shopPacksPanel.OnClose();
			base.Close(removeFromStack);
		}

		private void BaseInit(int menuIndex, ResourceType resType = ResourceType.Money)
		{
			_menu.ResizeItems(RectTransform.rect.size.x);
			_menu.SelectMenu(menuIndex, true);
			_boosterPacksPanel.Init();
			_shopPacksPanel.Init();
			_resourcePacksPanel.Init(resType);
			OnTabComleteMove(_menu.Contents[menuIndex].gameObject);
			Game.ServerEventSystem.Add(ServerEvent.PurchaseShopPack, OnPurchaseShopPack);
			// Promo changes are watched only while the world cup is active and its pack is not yet
			// bought; OnWCPacksChange drops the subscription once it is bought.
			if (!Game.WorldCup.IsPackWasBought && Game.WorldCup.Active)
				Game.ServerEventSystem.Add(ServerEvent.PromoChange, OnWCPacksChange);
			EventManager.AddEventListener(InGameEvent.InappPurchaseSucceeded, OnInappPurchaseSucceeded);
		}

		private void OnPurchaseShopPack(object obj)
		{
			var pack = obj as selrizo.ShopPack;
			GameLogic.Utils.ShowShopPackRewardsQueue(pack);
		}

		private void OnInappPurchaseSucceeded(ExtentionBehaviour.CallEventArgs args)
		{
			var param = args.Content as GameLogic.InAppPackParam;
			var starterPack = _shopPacksPanel.StarterPacks.Find(p => p.PackID == param.Id);
			// Infinite starter packs stay visible after a successful in-app purchase.
			if (starterPack != null && !starterPack.PackPromo.PackParam.Infinite)
				starterPack.gameObject.SetActive(false);
		}

		private void OnWCPacksChange(object arg)
		{
			if (Game.WorldCup.IsPackWasBought)
			{
				Game.ServerEventSystem.Remove(ServerEvent.PromoChange, OnWCPacksChange);
				_shopPacksPanel.UpdateStarterPacks();
			}
		}

		private void OnTabComleteMove(GameObject obj)
		{
			var panel = obj.GetComponent<BoosterPacksPanel>();
			if (panel != null) panel.PlayAnimationOnItems();
		}
	}
}
