/*
 * Displays one shop pack in the league info window. The ShopPack setter fixes the background
 * style, rarity name and hint pack id from the pack's MinRarity and Id, and Init refreshes the
 * minimum talent and hint league for the league being viewed.
 */
using GameLogic;
using Selravex.UI;
using Tooltips;
using UnityEngine;

namespace PvpLeague
{
  public class PvpLeaguePlayerPackItem : MonoBehaviour
  {
    [SerializeField] private SelravexUIText _rarityName;
    [SerializeField] private TalentItem _talentItem;
    [SerializeField] private UIColorStyle _bgStyle;
    [SerializeField] private RewardsHintCreator _hintCreator;
    private ShopPack _shopPack;

    public ShopPack ShopPack
    {
      set
      {
        _shopPack = value;
        _bgStyle.UpdateStyle(_shopPack.MinRarity);
        _rarityName.Alias = Game.Parameters.PlayersProgress.GetPlayerRarityById(_shopPack.MinRarity).Alias;
        _hintCreator.Data.PackID = _shopPack.Id;
      }
    }

    public void Init(LeaguesParameters.League leagueParam)
    {
      _talentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMinTalent(leagueParam.LeagueNumber);
      _hintCreator.Data.LeagueID = leagueParam.LeagueNumber;
    }
  }
}
