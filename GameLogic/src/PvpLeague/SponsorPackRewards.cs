/*
 * Fills seven reward labels for a sponsor pack in one league. Setup finds the reward whose League
 * equals leagueId and writes each range as min-max, hiding any label whose range is empty.
 */
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace PvpLeague
{
    public class SponsorPackRewards : MonoBehaviour
    {
        [SerializeField] private SelravexUIText _xpGuaranteedReward;
        [SerializeField] private SelravexUIText _moneyGuaranteedReward;
        [SerializeField] private SelravexUIText _boostersPossibleReward;
        [SerializeField] private SelravexUIText _proPointsPossibleReward;
        [SerializeField] private SelravexUIText _rareContractsPossibleReward;
        [SerializeField] private SelravexUIText _uniqueContractsPossibleReward;
        [SerializeField] private SelravexUIText _legendaryContractsPossibleReward;

        public void Setup(GameLogic.SponsorPack packParam, int leagueId)
        {
            // leagueId must match some reward's League, since the reads below use the found entry.
            GameLogic.SponsorPacksReward reward = packParam.Rewards.Find((r) => r.League == leagueId);
            SetRewardLabel(_xpGuaranteedReward, reward.XPRange, selrizo.ResourceType.Xp);
            SetRewardLabel(_moneyGuaranteedReward, reward.MoneyRange, selrizo.ResourceType.Money);
            SetRewardLabel(_boostersPossibleReward, reward.BoostersRange, selrizo.ResourceType.Boosters);
            SetRewardLabel(_proPointsPossibleReward, reward.ProPointsRange, selrizo.ResourceType.ProPoints);
            SetRewardLabel(_rareContractsPossibleReward, reward.RareContractsRange, selrizo.ResourceType.RareContract);
            SetRewardLabel(_uniqueContractsPossibleReward, reward.UniqueContractsRange, selrizo.ResourceType.UniqueContract);
            SetRewardLabel(_legendaryContractsPossibleReward, reward.LegendaryContractsRange, selrizo.ResourceType.LegendaryContract);
        }

        private void SetRewardLabel(SelravexUIText label, GameLogic.Range rewardRange, selrizo.ResourceType resourceType)
        {
            // Both branches set visibility, so a reused label never keeps an old range showing.
            if (!rewardRange.IsEmpty())
            {
                // A range with min 5 and max 20 shows as 5-20.
                label.text = string.Format("{0}-{1}", rewardRange.min, rewardRange.max);
                label.gameObject.SetActive(true);
            }
            else label.gameObject.SetActive(false);
        }
    }
}
