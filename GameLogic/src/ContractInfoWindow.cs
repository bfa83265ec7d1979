/*
 * Popup that explains one contract type. It is opened with a ResourceType in args[0], and the
 * rarity id derived from that type selects the visible image, background style, header and info
 * aliases, colour and contract cap. Open compares the owned contracts with the cap and stores the
 * result, which OnButtonClick later uses to either sign a contracted player or open the PvP league
 * window. OnDisable hides every contract image, so each Open starts from a blank set.
 */
using GameLogic;
using selrizo;
using Selravex;
using Selravex.UI;
using System.Collections.Generic;
using UnityEngine;
using UIManager;

public class ContractInfoWindow : BasePopupWindow
{
    [SerializeField]
    private SelravexUIText _header;

    [SerializeField]
    private SelravexUIText _countContractsLbl;

    [SerializeField]
    private SelravexUIText _contractsInfoLbl;

    [SerializeField]
    private ColorStyle _contractsInfoStyle;

    [SerializeField]
    private TalentItem _minTalentItem;

    [SerializeField]
    private TalentItem _maxTalentItem;

    [SerializeField]
    private SelravexUIText _descriptionText;

    [SerializeField]
    private SelravexUIText _buttonText;

    [SerializeField]
    private UIColorStyle _bgStyle;

    [SerializeField]
    private List<SelravexUIImage> _contractImages;

    private ResourceType _contractType;

    private bool _isEnoughContracts;

    [SerializeField]
    private ResourceNames _goToPvPSound = ResourceNames.Click2Sound;

    [SerializeField]
    private ResourceNames _signSound = ResourceNames.NoSound;

    private void OnDisable()
    {
        foreach (var image in _contractImages)
        {
            if (image != null)
            {
                image.gameObject.SetActive(false);
            }
        }
    }

    public override void Open(object[] args)
    {
        base.Open(args);

        // args[0] must hold a boxed ResourceType; the unboxing cast throws for any other type.
        _contractType = (ResourceType)args[0];

        int currentRarity = Game.Parameters.PlayersProgress.GetPlayerRarityByContractType(_contractType).Id;

        // List indices line up with rarity ids. For rarity 2, only _contractImages[2] is switched
        // on and every other entry is switched off. Null entries are skipped.
        for(int i = 0; i < _contractImages.Count; ++i)
        {
            if (_contractImages[i] != null)
            {
                _contractImages[i].gameObject.SetActive(i == currentRarity);
            }
        }

        _bgStyle.UpdateStyle(currentRarity);

        _header.Alias = $"contract_header_{currentRarity}";

        long currentContracts = Game.State.GetResourceCount(_contractType);
        // CapContracts is indexed by rarity id, so it needs an entry for each rarity this window
        // can be opened with.
        int contractCap = Game.Parameters.PacksParameters.CapContracts[currentRarity];

        _countContractsLbl.Format(currentContracts, contractCap);

        _contractsInfoLbl.Alias = $"contract_player_info_rarity_{currentRarity}";
        // The info text receives the rarity's colour as a hex string plus the cap, in that order.
        _contractsInfoLbl.Format(SelravexUtils.ColorToHex(_contractsInfoStyle.GetColorByIndex(currentRarity)), contractCap);

        _minTalentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMinTalent(-1);

        _maxTalentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMaxTalent(-1);

        // The best rarity gets its own description text; all other rarities share one.
        _descriptionText.Alias = currentRarity == Game.Parameters.PlayersProgress.Limits.BestRarity
                                    ? "contract_player_info_text_4"
                                    : "contract_player_info_text_2";

        // For example, 12 contracts against a cap of 10 gives "sign", while 7 against 10 gives the
        // PvP button with the arrow sprite formatted into its text.
        _isEnoughContracts = currentContracts >= contractCap;

        if (_isEnoughContracts)
        {
            _buttonText.Alias = "sign";
        }
        else
        {
            _buttonText.Alias = "go_to_pvp_arrow";
            _buttonText.Format(Game.AssetsManager.GetResource<Sprite>(ResourceNames.RoundedArrow, string.Empty));
        }
    }

    public void OnButtonClick()
    {
        // The window closes first. The branch then uses the _isEnoughContracts value stored by
        // Open rather than re-reading the count.
        Close();

        if (_isEnoughContracts)
        {
            // The sign sound plays only when a contracted player was actually obtained.
            if (PlayerUtils.TryGetContractedPlayer(_contractType))
            {
                Game.SoundManager.PlaySound(_signSound);
            }
        }
        else
        {
            Game.SoundManager.PlaySound(_goToPvPSound);
            Game.WindowsManager.OpenWindow(PrefabNames.PvpLeagueWindow);
        }
    }
}
