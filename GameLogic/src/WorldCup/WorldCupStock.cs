/*
 * Derives World Cup promo state from the promo manager on each read. The form is visible only once
 * the World Cup promo has been bought. The promo pack is the first starter pack whose type is
 * WorldCup, and Active holds only while such a pack exists.
 */
using GameLogic;
using selrizo;
using Newtonsoft.Json;
using UnityEngine;

namespace WorldCup
{
    public class WorldCupStock
    {
        public bool isSendUpdateTshirtServerRequest = false;

        public bool IsPackWasBought
        {
            get => Game.State.PromoManager.BoughtWorldCupPromo;
        }
        
        public bool FormVisibility
        {
            get => IsPackWasBought;
        }

        public StarterPackPromo WorldCupPromoPack
        {
            get =>
                Game.State.PromoManager.StarterPackPromos.Find(p =>
                    p.InappPackParam.PackType == PackType.WorldCup);
        }

        /// <summary>
        /// Active runs the pack search again on every read.
        /// </summary>
        public bool Active => WorldCupPromoPack != null;
    }
}
