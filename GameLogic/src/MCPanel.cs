/*
 * Base behaviour for a panel that starts and finishes one kind of master class for a player.
 * Subclasses choose the kind by overriding McType and supply CompleteMc. SetPlayer and the start,
 * complete and time-end notifications all go through UpdateState. UpdateState derives a panel
 * state from the player and the availability status, then refreshes the price, toggles the buttons
 * for that state, shows the mastered or blocked layouts and finally calls the UpdateUI hook.
 * CheckAvailability also writes the block label and locked-button texts, so these are only current
 * after an UpdateState. A player must be set before any update, because every check reads _player.
 */
using Library11x11;
using selrizo;
using Selravex.UI;
using UIManager;
using UnityEngine;
using UnityEngine.UI;

public abstract class MCPanel : MonoBehaviour
{
    /// <summary>
    /// Switched to style index 1 while the mastered layout is visible and to index 0 otherwise, in
    /// UpdateLocked.
    /// </summary>
    [SerializeField] protected UIColorStyle _panelColorStyle;
    /// <summary>
    /// Visible for every availability status except Available and BlockedByBuilding, for example
    /// MaxForRarity or TotalMax.
    /// </summary>
    [SerializeField] protected GameObject _masteredLayout;
    [SerializeField] protected SelravexUIButton _startButton;
    [SerializeField] protected SelravexUIText _startButtonText;
    [SerializeField] protected SelravexUIButton _completeButton;
    [SerializeField] protected SelravexUIButton _lockedButton;
    [SerializeField] protected SelravexUIText _lockedButtonText;
    [SerializeField] protected SelravexUIText _blockLabel;
    [SerializeField] protected UITextStyle _blockLabelTextStyle;
    /// <summary>
    /// Overlay shown while IsLocked holds: the player is training, or is on or awaiting the reward
    /// of a different master class.
    /// </summary>
    [SerializeField] protected GameObject _blockedLayout;
    
    protected GameLogic.Player _player;
    /// <summary>
    /// Either the last status read by CheckAvailability, or Available when the player is already on
    /// this panel's master class; UpdateLocked and the state choice both read it.
    /// </summary>
    protected GameLogic.McAvailabilityStatus _availabilityStatus;

    /// <summary>
    /// Starts as Undefined, the enum's zero value, and UpdateState never produces Undefined, so the
    /// first SetState always applies a layout even without forceUpdate.
    /// </summary>
    private MCPanelState _currentState;

    /// <summary>
    /// Every availability query, price lookup and start request on this panel uses this value, so a
    /// subclass must override it.
    /// </summary>
    protected virtual MasterClassType McType => MasterClassType.UndefinedMasterClassType;

    #region Sounds

    [Header("Sounds")] [SerializeField] protected ResourceNames _startSound = ResourceNames.Click2Sound;
    [SerializeField] protected ResourceNames _completeSound = ResourceNames.Click2Sound;

    #endregion

    /// <summary>
    /// OnSetPlayer runs before the refresh so a subclass can react to the new player first; forcing
    /// the update reapplies button visibility even when the state equals the one left by a previous
    /// player.
    /// </summary>
    public void SetPlayer(GameLogic.Player player)
    {
        this._player = player;
        OnSetPlayer();
        UpdateState(true);
    }

    protected virtual void OnSetPlayer() { }

    public void OnMcStart()
    {
        UpdateState();
    }

    /// <summary>
    /// The base version ignores mcType and simply re-evaluates state, lock overlay and price for
    /// this panel.
    /// </summary>
    public virtual void OnMcComplete(MasterClassType mcType)
    {
        UpdateState();
    }

    /// <summary>
    /// Empty hook; PerkMCPanel overrides it to open the perk choice window.
    /// </summary>
    public virtual void OnMcResult()
    {
    }

    public void OnMcTimeEnd()
    {
        UpdateState();
    }

    public void OnStartClick()
    {
        OnStartClickInternal();
    }

    /// <summary>
    /// The sound and the disabled start button happen only when the start request succeeds; on
    /// failure the panel is left as it was. SetState re-enables the button when the panel returns
    /// to Opened.
    /// </summary>
    protected virtual void OnStartClickInternal()
    {
        if (!GameLogic.PlayerUtils.TryStartMasterClassPlayer(_player, McType))
            return;

        Game.SoundManager.PlaySound(_startSound, null);
        _startButton.ButtonEnabled = false;
    }

    public void OnCompleteClick()
    {
        OnCompleteClickInternal();
    }

    /// <summary>
    /// The completion sound plays before the subclass's CompleteMc does the actual work.
    /// </summary>
    protected virtual void OnCompleteClickInternal()
    {
        Game.SoundManager.PlaySound(_completeSound, null);
        CompleteMc();
    }

    public abstract void CompleteMc();
    
    /// <summary>
    /// Reuses the popup's timer label to show the required building's localized name and level, and
    /// makes its right button close all windows and focus that building in the world view.
    /// </summary>
    public void OnLockedButtonClick()
    {
        var skipPopup = GameLogic.Utils.ShowBuildingSkipPopup("building_required", "mc_need_descr",
            "later", "go_to_building", "building_lvl");
        var neededBonusType = GameLogic.Utils.GetBuildingBonusTypeForMC(McType);
        var building = Game.State.BuildingsManager.GetBuildingByBonus(neededBonusType);
        // The level shown is the one of the building's next upgrade that grants the bonus this
        // master class needs.
        var requiredLevel = building.GetUpgradeForNextBonus(neededBonusType).Level;
        skipPopup.TimerLbl.Format(Localization.Get(building.Parameters.Name).String, requiredLevel);
        skipPopup.TimerLblStyle.UpdateStyle((int) UITextStyleLight.Default);
        skipPopup.RightButton.onClick.AddListener(() =>
        {
            Game.WindowsManager.CloseWindows(true);
            BuildingWorldView.Focus(building.Id, true);
        });
    }
    
    /// <summary>
    /// Opened is the default. When the player's current master class is this panel's type, the
    /// state is InProgress while the player is on it and TrainComplete otherwise, and availability
    /// is set to Available without a query. Otherwise a failed CheckAvailability selects
    /// BlockedByBuilding or Blocked. Example: a perk panel for a player whose MasterClassType is
    /// PerkTraining and IsOnMasterClass is false gives TrainComplete, so only the complete button
    /// shows.
    /// </summary>
    public void UpdateState(bool forceUpdate = false)
    {
        var newState = MCPanelState.Opened;
        if (_player.MasterClassType == McType)
        {
            newState = _player.IsOnMasterClass ? MCPanelState.InProgress : MCPanelState.TrainComplete;
            _availabilityStatus = GameLogic.McAvailabilityStatus.Available;
        }
        else if(!CheckAvailability())
        {
            newState = _availabilityStatus == GameLogic.McAvailabilityStatus.BlockedByBuilding
                ? MCPanelState.BlockedByBuilding
                : MCPanelState.Blocked;
        }

        // Order matters: UpdateLocked reads the status set above, and UpdateUI runs last so a
        // subclass sees the final state.
        UpdateTrainPrice();
        SetState(newState, forceUpdate);
        UpdateLocked();
        UpdateUI();
    }

    public void UpdateTrainPrice()
    {
        // Queries the status again instead of reading _availabilityStatus; when it is not
        // Available the previous price text is left unchanged.
        if (Game.Parameters.MasterClassParameters.GetMcAvailabilityStatus(McType, _player) !=
            GameLogic.McAvailabilityStatus.Available)
            return;

        _startButtonText.text =
            Game.Parameters.MasterClassParameters.GetTrainPrice(McType, _player).ToStringNumber();
    }
    
    /// <summary>
    /// After this, SetPlayer must be called again before any update, since every state check
    /// dereferences _player.
    /// </summary>
    public virtual void DisablePanel()
    {
        _player = null;
    }
    
    private enum MCPanelState
    {
        Undefined,
        Opened,
        InProgress,
        TrainComplete,
        Blocked,
        BlockedByBuilding
    }

    protected virtual void UpdateUI(){}
    
    #region Utility

    /// <summary>
    /// Stores the status and prepares text for the blocked cases. MaxForRarity writes the localized
    /// rarity name, coloured with the palette entry keyed by RarityId + 1; for example, RarityId 2
    /// reads "3-square". TotalMax switches the block label to the mastered text, and
    /// BlockedByBuilding writes the lock icon, building name and required level into the locked
    /// button. Other statuses write no text. The method returns true only for Available.
    /// </summary>
    private bool CheckAvailability()
    {
        _availabilityStatus = Game.Parameters.MasterClassParameters.GetMcAvailabilityStatus(McType, _player);

        switch (_availabilityStatus)
        {
            case GameLogic.McAvailabilityStatus.MaxForRarity:
                var rarityName = Localization.Get(Game.Parameters.PlayersProgress.GetPlayerRarityById(_player.RarityId).Alias).String;
                var currentColor = ScriptableSingleton<GameColorPalette>.Instance.GetColor($"{_player.RarityId + 1}-square").Value;
                var coloredRarityName = $"<color=#{Selravex.SelravexUtils.ColorToHex(currentColor)}>{rarityName}</color>";
                _blockLabel.Alias = "master_class_max_for_rarity";
                _blockLabel.Format(coloredRarityName);
                // The text style is optional, so it is restyled only when assigned.
                if (_blockLabelTextStyle != null)
                    _blockLabelTextStyle.UpdateStyle((int) UITextStyleLight.Default);
                break;
            case GameLogic.McAvailabilityStatus.TotalMax:
                _blockLabel.Alias = "master_class_mastered";
                if (_blockLabelTextStyle != null)
                    _blockLabelTextStyle.UpdateStyle((int) UITextStyleLight.White);
                break;
            case GameLogic.McAvailabilityStatus.BlockedByBuilding:
                var neededBonusType = GameLogic.Utils.GetBuildingBonusTypeForMC(McType);
                var building = Game.State.BuildingsManager.GetBuildingByBonus(neededBonusType);
                var requiredLevel = building.GetUpgradeForNextBonus(neededBonusType).Level;
                _lockedButtonText.Alias = "building_lvl_lock";
                _lockedButtonText.Format(Game.AssetsManager.GetResource<Sprite>(ResourceNames.IconLock), Localization.Get(building.Parameters.Name).String, requiredLevel);
                break;
        }

        return _availabilityStatus == GameLogic.McAvailabilityStatus.Available;
    }

    private void UpdateLocked()
    {
        _masteredLayout.SetActive(_availabilityStatus != GameLogic.McAvailabilityStatus.Available
                                  && _availabilityStatus != GameLogic.McAvailabilityStatus.BlockedByBuilding);
        _panelColorStyle.UpdateStyle(_masteredLayout.activeSelf ? 1 : 0);
        _blockedLayout.SetActive(IsLocked());
    }

    /// <summary>
    /// The panel's own master class never locks it; only training, or a running or reward-pending
    /// master class of another type, does.
    /// </summary>
    private bool IsLocked()
    {
        return _player.IsOnTraining || IsOnMasterClass() || IsMasterClassRewardPending();
    }

    private bool IsOnMasterClass()
    {
        return _player.IsOnMasterClass && !(_player.MasterClassType == McType);
    }

    private bool IsMasterClassRewardPending()
    {
        return _player.IsMasterClassRewardPending && !(_player.MasterClassType == McType);
    }

    /// <summary>
    /// Without forceUpdate, an unchanged state is skipped. Opened shows and re-enables the start
    /// button; Blocked shows only the block label; BlockedByBuilding shows only the locked button;
    /// InProgress hides all four controls; TrainComplete shows only the complete button.
    /// </summary>
    private void SetState(MCPanelState state, bool forceUpdate)
    {
        if (!forceUpdate && _currentState == state)
            return;

        _currentState = state;

        switch (_currentState)
        {
            case MCPanelState.Opened:
                _startButton.gameObject.SetActive(true);
                _startButton.ButtonEnabled = true;
                _completeButton.gameObject.SetActive(false);
                _lockedButton.gameObject.SetActive(false);
                _blockLabel.gameObject.SetActive(false);
                break;
            case MCPanelState.Blocked:
                _startButton.gameObject.SetActive(false);
                _completeButton.gameObject.SetActive(false);
                _lockedButton.gameObject.SetActive(false);
                _blockLabel.gameObject.SetActive(true);
                break;
            case MCPanelState.BlockedByBuilding:
                _startButton.gameObject.SetActive(false);
                _completeButton.gameObject.SetActive(false);
                _lockedButton.gameObject.SetActive(true);
                _blockLabel.gameObject.SetActive(false);
                break;
            case MCPanelState.InProgress:
                _startButton.gameObject.SetActive(false);
                _completeButton.gameObject.SetActive(false);
                _lockedButton.gameObject.SetActive(false);
                _blockLabel.gameObject.SetActive(false);
                break;
            case MCPanelState.TrainComplete:
                _startButton.gameObject.SetActive(false);
                _completeButton.gameObject.SetActive(true);
                _lockedButton.gameObject.SetActive(false);
                _blockLabel.gameObject.SetActive(false);
                break;
        }
    }

    #endregion
}
