/*
 * Holds the starter-pack promo settings. PromoParameters wraps PromoParam, whose StarterPack.Items
 * lists each pack with its display aliases, UI style names and a Prize made of player templates
 * and resource amounts. GetStarterPackItemParam returns the first item with a matching
 * PromoPackID, or null. PositionWeights converts its Position string into a Library11x11.Positions
 * value.
 */
using System;
using System.Collections.Generic;

namespace GameLogic
{
    public class PromoParameters
    {
        public PromoParam Promo;

        /// <summary>
        /// StarterPackPromo calls this with the server pack id; it returns null when no item has
        /// that id.
        /// </summary>
        public StarterPackItemParam GetStarterPackItemParam(int promoPackId)
        {
            return Promo.StarterPack.Items.Find(p => p.PromoPackID == promoPackId);
        }
    }

    [Serializable]
    public class PromoParam
    {
        public StarterPackPromosParam StarterPack;
    }

    [Serializable]
    public class StarterPackPromosParam
    {
        public List<StarterPackItemParam> Items;
    }

    [Serializable]
    public class StarterPackItemParam
    {
        public int PromoPackID;
        public int Pagination;
        public int League;
        public int ViewPosition;
        public float Value;
        public string AliasHeader;
        public string AliasDescription;
        public string AliasBanner;
		public bool Infinite;
		public string PrefabName;
		public string UIStyle;
		public string UIStyleWithPosition;
        public StarterPackPrizeParam Prize;
    }

    [Serializable]
    public class StarterPackPrizeParam
    {
        public List<PrizePlayerTemplateParam> PlayersTemplate;
		public List<PrizeResourcesParam> Resources;
	}

    [Serializable]
    public class PositionWeights
    {
        public string Position;
        public int Weight;

        /// <summary>
        /// Parses again on every call, with no caching; an unknown name throws ArgumentException.
        /// </summary>
        public Library11x11.Positions GetLibrary11X11Position()
        {
            return (Library11x11.Positions)Enum.Parse(typeof(Library11x11.Positions), Position);
        }
		
    }

    [Serializable]
    public class PrizeResourcesParam
    {
        public int Money;
        public int Xp;
        public int ProPoints;
        public int Boosters;
    }
}
