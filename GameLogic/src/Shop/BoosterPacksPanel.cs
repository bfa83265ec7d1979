/*
 * Horizontal list of booster pack tiles, plus a Tapjoy tile. The tiles are built once from the
 * booster pack parameters, and a hook starts the promo animation on all of them.
 */
using System.Collections.Generic;
using selrizo;
using UnityEngine;
using UnityEngine.UI;

namespace Shop
{
    public class BoosterPacksPanel:MonoBehaviour
    {
        [SerializeField]
        private ScrollRect _scrollRect;
        
        [SerializeField] 
        private TapjoyPackItem _tapjoyPack;

        private List<BoosterPackItem> _boosterPacks;

        public void Init()
        {
            // The list also serves as a built-once flag: later calls only scroll back to the left
            // end instead of creating duplicate tiles.
            if (_boosterPacks == null)
            {
                _boosterPacks = new List<BoosterPackItem>();
                _tapjoyPack.Init();
                foreach (var packParam in Game.Parameters.InAppPacksParameters.BoosterPacks)
                {
                    var pack = Game.AssetsManager.AddObject<BoosterPackItem>(PrefabNames.BoosterPackItem, _scrollRect.content);                    
                    pack.Init(packParam);
                    _boosterPacks.Add(pack);
                }
            }
            else
            {
                _scrollRect.horizontalNormalizedPosition = 0.0f;
            }
        }
        
        public void PlayAnimationOnItems()
        {
            // Before the first Init there are no tiles, so this does nothing.
            if (_boosterPacks != null)
            {
                foreach (var boosterPackItem in _boosterPacks)
                {
                    boosterPackItem.PlayAnimation();
                }
            }
        }
    }
}
