/*
 * Fills a sell-confirmation popup for one player. Init shows the contract reward and the
 * pro-points price only when each is positive, and sets a caution text when the player is in one
 * or both best-eleven lineups.
 */
using GameLogic;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public class SellPlayerPopup : UIManager.PopupDialogWindow
{
    [SerializeField] private ContractResIcon _contractResIcon;
    [SerializeField] private SelravexUIText _contractsText;
    [SerializeField] private SelravexUIText _proPointsText;
    [SerializeField] private GameObject _proPointsItem;
    [SerializeField] private GameObject _contractsItem;

    public void Init(Player pl)
    {
        // The contract reward depends on the player's rarity. A zero or negative amount hides the
        // whole contracts item instead of showing the number.
        var contracts = Game.Parameters.PlayersProgress.GetPlayerRarityForTransferById(pl.RarityId);

        if (contracts.Amount > 0)
        {
            _contractsItem.SetActive(true);
            _contractResIcon.ResourceType = contracts.RarityToResRarity();
            _contractsText.text = contracts.Amount.ToString();
        }
        else
        {
            _contractsItem.SetActive(false);
        }

        var sellValue = Game.Parameters.PlayersProgress.SellPrice.GetProPointsPrice(pl);

        if (sellValue > 0)
        {
            _proPointsItem.SetActive(true);
            _proPointsText.text = sellValue.ToString();
        }
        else
        {
            _proPointsItem.SetActive(false);
        }

        // Passing true as the third argument selects the pro lineup check instead of the regular
        // one; null is passed for the second argument as it stands.
        bool best11 = Utils.ContainInBest11(pl.PlayerId);
        bool pro11 = Utils.ContainInBest11(pl.PlayerId, null, true);


        // Being in both lineups selects the general caution alias, being in one selects that
        // lineup's own alias, and being in neither hides the second description text.
        if (best11 || pro11)
        {
            DescText2.gameObject.SetActive(true);
            if (best11 && pro11)
            {
                DescText2.Alias = "caution_sell_player";
            }
            else if (best11)
            {
                DescText2.Alias = "caution_sell_player_top11";
            }
            else if (pro11)
            {
                DescText2.Alias = "caution_sell_player_pro11";
            }
            
        }
        else
        {
            DescText2.gameObject.SetActive(false);
        }
        
        

    }
}
