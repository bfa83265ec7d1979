/*
 * Shop tile for a resource pack paid for with boosters. A buy tap opens a confirmation popup and
 * waits for the server's BuyResourcePack event, after which the reward window opens.
 */
using selrizo;
using UnityEngine;
using UnityEngine.UI;

namespace Shop
{
    public class ResourcePackItem : BaseResourcePackItem
    {
        [SerializeField]
        [Header("Purchase Sound")]
        private ResourceNames _purchaseSound;

        private GameLogic.ResourcePackParam _resourcePackParam;

        /// <summary>
        /// Parameters and price are taken only on the first Init; later calls just refresh the
        /// current amount.
        /// </summary>
        private bool _firstInit = true;

        /// <summary>
        /// Shared by all instances, so only the most recently tapped tile stays subscribed to the
        /// purchase event.
        /// </summary>
        private static ResourcePackItem _pendingItem;
    
        private void OnDisable()
        {
            Game.ServerEventSystem.Remove(ServerEvent.BuyResourcePack, OnBuyResourcePack);
        }

        public void Init(GameLogic.ResourcePackParam packParam)
        {
            if (_firstInit)
            {
                _resourcePackParam = packParam;
                BaseInit(packParam);

                _buttonText.text = packParam.Price.ToStringNumber();
                _firstInit = false;
            }

        
            _amountText.text = _resourcePackParam.GetCurrentAmount().ToStringNumber();
        }

        public override void OnButtonClick()
        {
            // An equal count is enough: 50 boosters buy a pack priced 50.
            if (Game.State.GetResourceCount(ResourceType.Boosters) >= _resourcePackParam.Price)
            {
                Game.SoundManager.PlaySound(_purchaseSound);
                
                // Moves the subscription off the previously tapped tile before adding this one.
                if (_pendingItem != null)
                    Game.ServerEventSystem.Remove(ServerEvent.BuyResourcePack, _pendingItem.OnBuyResourcePack);
                _pendingItem = this;
                Game.ServerEventSystem.Add(ServerEvent.BuyResourcePack, OnBuyResourcePack);

                var wnd = Game.WindowsManager.OpenWindow<ResourcesConfirmPopUp>(PrefabNames.ResourcesConfirmPopUp);
                wnd.Pack = _resourcePackParam;
            }
            else
            {
                Game.WindowsManager.OpenWindow(PrefabNames.NotEnoughBoosters);
            }
        }
    
        private void OnBuyResourcePack(object obj)
        {
            // Unsubscribes first, so one server event opens one reward window.
            Game.ServerEventSystem.Remove(ServerEvent.BuyResourcePack, OnBuyResourcePack);
            Game.Preloader.Hide();
            Game.WindowsManager.OpenWindow(PrefabNames.ResourcePackRewardWindow, new object[] { _resourcePackParam });
        }
    }
}
