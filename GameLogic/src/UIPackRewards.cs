/*
 * Fills a pack's reward panel with reward ranges and, for shop packs, the player rarity and the
 * talent spread. Sponsor and manager packs show XP and money as guaranteed rewards plus a boosters
 * range, while shop packs show them as possible rewards. The hint variants first toggle which
 * labels and blocks are visible and set the rewards title alias, then run the matching Setup.
 * Every range label goes through SetRewardLabel, which hides it when its range is empty. Awake
 * must have cached the rarity transforms and the talent x position before a shop pack is set up.
 */
using System;
using GameLogic;
using UnityEngine;
using UnityEngine.UI;
using Selravex;
using Selravex.UI;

public class UIPackRewards : MonoBehaviour
{
	[SerializeField] SelravexUIText _playerTxt = null;
	[SerializeField] ColorStyle _playerTxtRarityStyle = null;
	
	[SerializeField] RarityItem _minRarityItem = null;
	[SerializeField] RarityItem _maxRarityItem = null;

	[SerializeField] SelravexUIText _minRarityTxt = null;
	[SerializeField] UIColorStyle _minRarityStyle = null;
	[SerializeField] TalentItem _minTalentItem = null;
	[SerializeField] SelravexUIText _maxRarityTxt = null;
	[SerializeField] UIColorStyle _maxRarityStyle = null;
	[SerializeField] TalentItem _maxTalentItem = null;

    [SerializeField] GameObject _guaranteedRewardsObj = null;

	[SerializeField] SelravexUIText _rewardsTxt = null;

	[SerializeField] SelravexUIText _xpGuaranteedReward = null;
	[SerializeField] SelravexUIText _moneyGuaranteedReward = null;

	[SerializeField] SelravexUIText _boostersPossibleReward = null;
	[SerializeField] SelravexUIText _proPointsPossibleReward = null;
	[SerializeField] SelravexUIText _rareContractsPossibleReward = null;
	[SerializeField] SelravexUIText _uniqueContractsPossibleReward = null;
	[SerializeField] SelravexUIText _legendaryContractsPossibleReward = null;
	[SerializeField] SelravexUIText _xpPossibleReward = null;
	[SerializeField] SelravexUIText _moneyPossibleReward = null;

    /// <summary>
    /// Whichever widget shows each rarity bound: the RarityItem when one is assigned, otherwise the
    /// text label.
    /// </summary>
    Transform _minRarity;
    Transform _maxRarity;
	/// <summary>
	/// Starting x of the talent items, restored when a shop pack spans several rarities.
	/// </summary>
	float _talentItemPosX;

	void Awake()
	{
        if (_minTalentItem != null)
        {
            _talentItemPosX = _minTalentItem.transform.localPosition.x;
            _minRarity = (_minRarityItem != null) ? _minRarityItem.transform : 
                _minRarityTxt.transform;
            _maxRarity = (_maxRarityItem != null) ? _maxRarityItem.transform : 
                _maxRarityTxt.transform;
        }
    }

    public void Setup(SponsorPack packParam, int leagueId)
    {
		// Picks the first reward entry for this league; XP and money go to the guaranteed labels.
		var rewards = packParam.Rewards.Find(r => r.League == leagueId);
		SetRewards(rewards, true);
	}

	public void SetupForHint(SponsorPack packParam, int leagueId)
	{
		// Possible XP and money are hidden here because the sponsor path writes to the guaranteed
		// labels and never re-enables them.
		_playerTxt.gameObject.SetActive(false);

		_guaranteedRewardsObj.SetActive(true);
		_xpPossibleReward.gameObject.SetActive(false);
		_moneyPossibleReward.gameObject.SetActive(false);

		_rewardsTxt.Alias = "possible_rewards";
		Setup(packParam, leagueId);
	}

    public void Setup(ShopPack packParam, int leagueId)
    {
		// Example: MinRarity 2 and MaxRarity 2 hide both rarity widgets, move the talent items to
		// the min rarity's x, and write the colored rarity name into the player text.
		bool isOneRarity = packParam.MinRarity == packParam.MaxRarity;
        _playerTxt.Alias = isOneRarity ? "one_player_rarity" : "one_player";
        _minRarity.gameObject.SetActive(!isOneRarity);
        _maxRarity.gameObject.SetActive(!isOneRarity);

        float talentsPosX = isOneRarity ? _minRarity.localPosition.x : _talentItemPosX;
        var pos = _minTalentItem.transform.localPosition;
        pos.x = talentsPosX;
        _minTalentItem.transform.localPosition = pos;
        pos = _maxTalentItem.transform.localPosition;
        pos.x = talentsPosX;
        _maxTalentItem.transform.localPosition = pos;

        PlayersProgress.RarePlayer rarity = Game.Parameters.PlayersProgress.GetPlayerRarityById(packParam.MinRarity);

        // Three layouts: one rarity inline in the player text, two RarityItem widgets, or two text
        // labels tinted through UIColorStyle.
        if (isOneRarity)
        {
            // The rarity id doubles as the color list index; an id past the end of the list gets
            // the first color.
            Color rarityColor = _playerTxtRarityStyle.GetColorByIndex(packParam.MinRarity);
            string result = string.Format(
                "<color=#{0}>{1}</color>", 
                SelravexUtils.ColorToHex(rarityColor),
                Localization.Get(rarity.Alias).String.ToLower());

            _playerTxt.Format(result);
        }
        else if (_minRarityItem != null)
        {
            _minRarityItem.Rarity = packParam.MinRarity;
            _maxRarityItem.Rarity = packParam.MaxRarity;
        }
        else
        {
            _minRarityTxt.Alias = rarity.Alias;
            _minRarityStyle.UpdateStyle(packParam.MinRarity);
            
            rarity = Game.Parameters.PlayersProgress.GetPlayerRarityById(packParam.MaxRarity);
            _maxRarityTxt.Alias = rarity.Alias;
            _maxRarityStyle.UpdateStyle(packParam.MaxRarity);
        }

        _minTalentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMinTalent(leagueId);
        _maxTalentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMaxTalent(leagueId);

        // Shop packs use the possible XP and money labels and set no boosters range.
        SetBaseRewards(packParam.GetReward(leagueId), false);
    }

	public void SetupForHint(ShopPack packParam, int leagueId)
	{
		_playerTxt.gameObject.SetActive(true);
		_guaranteedRewardsObj.SetActive(false);
		// The boosters label is hidden because the shop pack path never writes to it or shows it.
		_boostersPossibleReward.gameObject.SetActive(false);

		_rewardsTxt.Alias = "resources_lower";
		Setup(packParam, leagueId);
	}

	public void SetupManagerPack()
    {
        var reward = Game.Parameters.PacksParameters.ManagerPacks.GetReward(Game.ClubInfo.ManagerLevel);
        SetRewards(reward, true);
    }

	public void SetupManagerPackForHint()
    {
		_playerTxt.gameObject.SetActive(false);
		_guaranteedRewardsObj.SetActive(true);
		_xpPossibleReward.gameObject.SetActive(false);
		_moneyPossibleReward.gameObject.SetActive(false);

		_rewardsTxt.Alias = "possible_rewards";
		SetupManagerPack();
    }

    void SetRewards(PacksParameters.BaseRewardWithBoosters reward, bool useGuaranteedRewards)
    {
		SetBaseRewards(reward, useGuaranteedRewards);

        SetRewardLabel(_boostersPossibleReward, reward.BoostersRange);
    }

    void SetBaseRewards(PacksParameters.BaseReward reward, bool useGuaranteedRewards)
    {
		// Only XP and money switch between guaranteed and possible labels; pro points and contract
		// counts always use the possible ones.
		SetRewardLabel(useGuaranteedRewards ? _xpGuaranteedReward : _xpPossibleReward, reward.XPRange);
		SetRewardLabel(useGuaranteedRewards ? _moneyGuaranteedReward : _moneyPossibleReward, reward.MoneyRange);
        SetRewardLabel(_proPointsPossibleReward, reward.ProPointsRange);

        SetRewardLabel(_rareContractsPossibleReward, reward.RareContractsRange);
        SetRewardLabel(_uniqueContractsPossibleReward, reward.UniqueContractsRange);
        SetRewardLabel(_legendaryContractsPossibleReward, reward.LegendaryContractsRange);
    }

    void SetRewardLabel(SelravexUIText label, GameLogic.Range rewardRange)
    {
        // A non-empty range is shown as min-max, with each bound formatted by ToStringNumber, for
        // example 100-250; an empty range hides the label.
        if (!rewardRange.IsEmpty())
        {
            label.text = string.Format("{0}-{1}", rewardRange.min.ToStringNumber(), rewardRange.max.ToStringNumber());
            label.gameObject.SetActive(true);
        }
        else
        {
            label.gameObject.SetActive(false);
        }
    }
}
