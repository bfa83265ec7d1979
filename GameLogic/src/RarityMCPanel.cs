/*
 * Runs the rarity-training master-class panel. UpdateUI shows the player's rarity and sizes the
 * title. When the class is available, it fills the contracts row and enables or greys out start by
 * comparing owned contracts with the training price. When the rarity is mastered or unavailable,
 * it sets a block label instead, and then the base panel finishes the update. Completing sends a
 * request, and the talent window opens only when the matching completion comes back. A private
 * started flag, seeded from the player's pending reward, pairs each start click with one complete
 * click.
 */
using UnityEngine;
using UnityEngine.UI;
using Selravex.UI;
using GameLogic;
using Library11x11;
using selrizo;

public sealed class RarityMCPanel : MCPanel 
{
	[SerializeField]
	private RarityItem _rarityItem;
	[SerializeField]
	private RectTransform _mcNameRect;
	[SerializeField]
	private GameObject _contractsInfoObj;
    [SerializeField]
    private SelravexUIImage _myContractsIcon;
    [SerializeField]
    private SelravexUIText _myContractsCount;
    [SerializeField]
    private SelravexUIImage _contractsPriceIcon;

    private const int MC_AVAILABLE_TITLE_HEIGHT = 45;
	private const int MC_UNAVAILABLE_TITLE_HEIGHT = 97;
    /// <summary>
    /// True between an accepted start click and the next accepted complete click.
    /// </summary>
    private bool _masterClassStarted;

    protected override MasterClassType McType
    {
        get { return MasterClassType.RarityTraining; }
    }

    protected override void UpdateUI()
    {
        _rarityItem.Rarity = _player.RarityId;

        // Title height shrinks when the contracts info row is shown, 45 against 97.
        bool available = _availabilityStatus == McAvailabilityStatus.Available;

        // Only the height of sizeDelta is changed; the width stays as the layout set it.
        var anchoredPos = _mcNameRect.sizeDelta;
        anchoredPos.y = available ? MC_AVAILABLE_TITLE_HEIGHT : MC_UNAVAILABLE_TITLE_HEIGHT;
        _mcNameRect.sizeDelta = anchoredPos;
        _contractsInfoObj.SetActive(available);

        if (available)
        {
            MasterClassParameters.Training trainParams = Game.Parameters.MasterClassParameters.GetRarityParams(_player.RarityId);
            _myContractsIcon.sprite = Utils.GetResourceIconBig(trainParams.ContractResourceType);
            long currentPossessedAmount = Game.State.GetResourceCount(trainParams.ContractResourceType);
            // The int price is widened to long for the comparison; with 3 contracts owned and a
            // price of 5, start is greyed out.
            int requiredAmount = Game.Parameters.MasterClassParameters.GetTrainPrice(McType, _player);

            _myContractsCount.text = currentPossessedAmount.ToString();

            // The price is paid in the same contract resource, so the owned-amount sprite is
            // reused.
            _contractsPriceIcon.sprite = _myContractsIcon.sprite;

            // Start stays visible but disabled when owned contracts are below the price.
            if (currentPossessedAmount >= requiredAmount)
            {
                _startButton.ButtonEnabled = true;
            }
            else
            {
                _startButton.SetDisabledInteractable();
            }
        }
        else if (_availabilityStatus == McAvailabilityStatus.MasteredRarity || _availabilityStatus == McAvailabilityStatus.Unavailable)
        {
            // Any other status leaves the block label unchanged.
            _blockLabel.Alias = _availabilityStatus == McAvailabilityStatus.MasteredRarity ? "mc_rarity_upgrade_max" : "mc_rarity_upgrade_navbl";
            if (_blockLabelTextStyle != null)
            {
                _blockLabelTextStyle.UpdateStyle(0);
            }
        }

        base.UpdateUI();
    }

	public override void CompleteMc()
    {
        // No window opens here; the talent window waits for the server's completion to reach
        // OnMcComplete.
        Game.ServerEventSystem.Request(ServerEvent.McComplete, Game.ServerEventSystem.Protocol.GetInt32Value(_player.PlayerId));
    }

	public override void OnMcComplete(MasterClassType mcType)
    {
        if (McType == mcType)
        {
            UIManager.TalentWindow window = Game.WindowsManager.OpenWindow<UIManager.TalentWindow>(PrefabNames.TalentWindow);
            window.InitRarity(_player);
        }
        // Completions of other class types skip the talent window but still reach the base
        // handler.
        base.OnMcComplete(mcType);
    }

    /// <summary>
    /// Flag guards against repeat start clicks; complete clicks are accepted only after a start.
    /// </summary>
    protected override void OnStartClickInternal()
    {
        if (_masterClassStarted)
        {
            return;
        }

        _masterClassStarted = true;

        base.OnStartClickInternal();
    }

    protected override void OnCompleteClickInternal()
    {
        if (!_masterClassStarted)
        {
            return;
        }

        _masterClassStarted = false;

        base.OnCompleteClickInternal();
    }

    /// <summary>
    /// Restores the flag from the server state so a pending reward can still be completed after
    /// reopening.
    /// </summary>
    protected override void OnSetPlayer()
    {
        _masterClassStarted = _player.IsMasterClassRewardPending;
    }
}
