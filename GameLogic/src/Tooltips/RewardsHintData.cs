using System;
using UnityEngine;

namespace Tooltips
{
    /// <summary>
    /// A hint of what the pack PackID gives in the league LeagueID: a sponsor pack's or a shop
    /// pack's rewards, or else the manager pack's.
    /// </summary>
    [Serializable]
    public class RewardsHintData : HintData
    {
        public int PackID;
        public int LeagueID;

        public override GameObject Show(Transform parent)
        {
            var rewards = Game.AssetsManager.AddObject<UIPackRewards>(PrefabNames.RewardsHint, parent);
            var packs = Game.Parameters.PacksParameters;
            var sponsorPack = packs.GetSponsorPack(PackID);
            var shopPack = packs.GetShopPack(PackID);
            if (sponsorPack != null)
            {
                rewards.SetupForHint(sponsorPack, LeagueID);
            }
            else if (shopPack != null)
            {
                rewards.SetupForHint(shopPack, LeagueID);
            }
            else
            {
                rewards.SetupManagerPackForHint();
            }
            return rewards.gameObject;
        }
    }
}
