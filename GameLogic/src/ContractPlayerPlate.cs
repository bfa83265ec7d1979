/*
 * Plate for the single contract type set in the inspector. It shows the owned count against the
 * cap and offers a sign button and an info button. It listens for ContractsCountChange while
 * enabled, adding the listener in Init (run from OnEnable) and removing it in OnDisable, and
 * refreshes only for its own type.
 */
using GameLogic;
using selrizo;
using Selravex.UI;
using UnityEngine;
using static ExtentionBehaviour;

public class ContractPlayerPlate : MonoBehaviour
{
    [SerializeField]
    private TalentItem _talentItem;

    [SerializeField]
    private SelravexUIText _contractsCount;

    [SerializeField]
    private WindowButton _signButton;

    [SerializeField]
    private ResourceType _contractType;

    private void OnEnable()
    {
        Init();
    }

    public void Init()
    {
        EventManager.AddEventListener(InGameEvent.ContractsCountChange, OnContractsCountChange);

        _talentItem.Talent = Game.Parameters.PlayersGenerationParams.GetMinTalent(-1);

        UpdateContractsCount();
    }

    private void UpdateContractsCount()
    {
        long contractsCount = Game.State.GetResourceCount(_contractType);
        int contractCap = Game.Parameters.PacksParameters.GetContractCap(_contractType);
        _contractsCount.Format(contractsCount.ToStringNumber(), contractCap.ToStringNumber());
        // ButtonEnabled shows whether the cap is reached, but the button stays interactable so a
        // click below the cap still reaches OnButtonClick and shows a hint.
        _signButton.ButtonEnabled = contractsCount >= contractCap;
        _signButton.interactable = true;
    }

    public void OnButtonClick()
    {
        // The live count is checked again rather than the button state. Below the cap, the best
        // rarity gets a different hint.
        if (Game.State.GetResourceCount(_contractType) >= Game.Parameters.PacksParameters.GetContractCap(_contractType))
        {
            PlayerUtils.TryGetContractedPlayer(_contractType);
        }
        else
        {
            int rarity = Game.Parameters.PlayersProgress.GetPlayerRarityByContractType(_contractType).Id;

            Game.TooltipsController.ShowTooltip(
                rarity == Game.Parameters.PlayersProgress.Limits.BestRarity
                    ? "hint_contracts_2"
                    : "hint_contracts");
        }
    }

    public void OnInfoClick()
    {
        Game.WindowsManager.OpenWindow(PrefabNames.ContractInfoWindow, _contractType);
    }

    private void OnContractsCountChange(CallEventArgs obj)
    {
        // The event content carries the ResourceType whose count changed; changes to other types
        // are ignored.
        if((ResourceType)obj.Content == _contractType)
        {
            UpdateContractsCount();
        }
    }

    private void OnDisable()
    {
        EventManager.RemoveEventListener(InGameEvent.ContractsCountChange, OnContractsCountChange);
    }
}
