/*
 * Shows a tournament shop pack reward, or hides itself when the pack is null. For a pack it sets
 * the rarity style, the name and the minimum generated talent, and fills the tooltip with the pack
 * id and the current league.
 */
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;
using GameLogic;
using Tooltips;
using UIManager;

public class TournamentShopPackRewardItem : MonoBehaviour
{
	[SerializeField] protected SelravexUIText _NameText;
	
	[SerializeField] protected TalentItem _talentItem;
	[SerializeField] protected UIColorStyle _colorStyleItem;
	
	[SerializeField] private RewardsHintCreator _hintCreator;

	public void Init(GameLogic.ShopPack pack)
	{
		if(pack != null)
		{
			_colorStyleItem.UpdateStyle(pack.MinRarity);
			
			_talentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMinTalent();
			
			_NameText.Alias = pack.Name;

			gameObject.SetActive(true);
			
			_hintCreator.Data.PackID = pack.Id;
			_hintCreator.Data.LeagueID = Game.State.LeagueManager.CurrentLeague;

		}
		else
			gameObject.SetActive(false);
	}
}
