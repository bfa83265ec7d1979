/*
 * Runs the achievements tab of the quests window. Init sets up the shop pack preview from the
 * current achievement pack info: the name alias, the minimum talent, rarity styles and hint data.
 * The shared progress bar then shows how many rewarded achievements count toward that pack.
 * Clicking the pack either shows the player-limit tooltip or requests a free shop pack.
 */
using GameLogic;
using Selravex.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class AchievementsQuestsPanel : QuestsPanel
{
	#region Inspector
	[SerializeField] private UIColorStyle[] _packStyles;
	[SerializeField] private UIColorStyle[] _packGlowStyles;
	[SerializeField] private TalentItem _packTalent;
	[SerializeField] private SelravexUIText _packName;
	[SerializeField] private Tooltips.RewardsHintCreator _packHintCreator;
	#endregion

	#region Methods
	public override void Init()
	{
		_notificationIcon.gameObject.name = "AchievementsnotificationIcon";

		base.Init();

		// The same pack info is read again in UpdatePackProgress, so the preview and the bar
		// always describe one pack.
		var achievInfo = Game.Parameters.PacksParameters.GetCurrentAchievPackInfo();
		_packName.Alias = "achievement_shop_pack_" + achievInfo.Id;
		_packTalent.Talent = Game.Parameters.PlayersGenerationParams.GetMinTalent();

		var packRarity = Game.Parameters.PacksParameters.GetShopPack(achievInfo.Id).MinRarity;
		// Both style arrays are switched to the pack's minimum rarity, so the main and glow
		// visuals match.
		UpdateStyles(packRarity);

		_packHintCreator.Data.PackID = achievInfo.Id;
		_packHintCreator.Data.LeagueID = Game.State.LeagueManager.CurrentLeague;
	}

	private void UpdateStyles(int rarity)
	{
		_packStyles.ForEach(s => s.UpdateStyle(rarity));
		_packGlowStyles.ForEach(s => s.UpdateStyle(rarity));
	}

	public void GetPackClick()
	{
		// The bar is refreshed instantly before the team-limit check, so both branches start from
		// the current count.
		UpdatePackProgress(true);

		// When the team already holds at least the transfer limit, no pack request is sent.
		if (Game.State.Team.PlayersCount >= Game.Parameters.PlayersGenerationParams.Options.PlayersTransferLimit)
		{
			Utils.ShowPlayersLimitTooltip();
		}
		else
		{
			Game.State.ShopManager.GetFreeShopPack();
		}
	}

	public override void UpdatePackProgress(bool instantly = false)
	{
		var maxValue = Game.Parameters.PacksParameters.GetCurrentAchievPackMaxCount();
		// The pack's Count minus the max gives the offset already used by earlier packs. For
		// example, with Count 15, max 5 and 12 rewarded: 12 - (15 - 5) = 2, so the bar shows 2 of
		// 5.
		var curValue = Game.State.Quests.AchievementsRewardedCount - (Game.Parameters.PacksParameters.GetCurrentAchievPackInfo().Count - maxValue);
		UpdatePackProgress(curValue, maxValue, "achievements_progress", instantly);
	}

	protected override bool CanCollectReward()
	{
		return Game.State.Quests.AchievementPackAvailable;
	}
	#endregion
}
