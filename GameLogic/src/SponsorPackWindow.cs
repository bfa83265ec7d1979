/*
 * Popup that shows one sponsor pack: its type image, rarity styling, rewards and status, and a
 * right button that either starts opening the pack or pays boosters to finish it at once. Open
 * takes the runtime pack and its parameter entry from args, then checks whether another pack is
 * opening. That flag decides the button text, the status labels and what a click does. While a
 * timer listener is registered, OnTimerTick refreshes the countdown and the boost cost, and closes
 * the window when the state changes. OnPackBoost tells subscribers that a boost was confirmed.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Selravex.UI;
using UIManager;
using UnityEngine;
using selrizo;

// ReSharper disable once CheckNamespace

public class SponsorPackWindow : PopupDialogWindow
{
    /// <summary>
    /// Raised inside the booster confirmation callback, just before the boost request is sent.
    /// </summary>
    public event Action OnPackBoost;

    [Header("Sponsor pack window specific fields"), SerializeField] private SelravexUIText _rarLabel;

    [Space]
    [SerializeField] private UIColorStyle _headerColorStyle;
    [SerializeField] private SelravexUIText _statusLabel;
    [SerializeField] private UIPackRewards _rewardsContent;
    [SerializeField] private UIColorStyle _rarLblStyle;

    [Space]
    [SerializeField] private List<SelravexUIImage> _images;

    [SerializeField] private ResourceNames _rightClickSound;

    [SerializeField] private GameObject _timerGO;
    [SerializeField] private GameObject _durationGO;
    [SerializeField] private GameObject _bewareGO;

    /// <summary>
    /// Runtime pack from args[0]; its Type indexes the type names in _packParameters, and it
    /// supplies the pack's state and time left.
    /// </summary>
    private SponsorPack _sponsorPack;
    /// <summary>
    /// Parameter entry from args[1]; source of the type names, the full opening Timer and the
    /// rewards.
    /// </summary>
    private GameLogic.SponsorPack _packParameters;
    /// <summary>
    /// Cached result of IsAnotherPackOpening, set in Open and refreshed on each tick while it is
    /// true.
    /// </summary>
    private bool _isAnotherPackOpening;

    /// <summary>
    /// Prefixed to PackId to build the localization alias for the rarity label.
    /// </summary>
    private const string PACK_DESC_ALIAS = "sponsor_pack_";

    private void OnDisable()
    {
        // The listener is removed whenever the window is disabled, so ticks stop once it is
        // hidden.
        Game.Timer.RemoveEventListener(0, OnTimerTick);
    }

    public override void Open(object[] args)
    {
        base.Open(args);
        _sponsorPack = args[0] as SponsorPack;
        _packParameters = args[1] as GameLogic.SponsorPack;
        // On bad args the error is logged and setup stops; base.Open has already run.
        if (_sponsorPack == null || _packParameters == null)
        {
            Debug.LogException(new ArgumentNullException("args", "Invalid arguments!"));
            return;
        }

        // The pack's Type is an index into the parameter's type names; the resulting name sets the
        // header alias and picks the image.
        string packTypeName = _packParameters.Type[_sponsorPack.Type];

        PopupHeader.Alias = packTypeName;
        int rarity = _sponsorPack.GetRarity();
        _rarLabel.Alias = PACK_DESC_ALIAS + _sponsorPack.PackId;

        SetupImage(packTypeName);
        _headerColorStyle.UpdateStyle(rarity);
        _rarLblStyle.UpdateStyle(rarity);

        UpdateIsAnotherPackOpening();
        // The tick listener is added only when something can change while the window is open:
        // another pack's opening, or this pack's own countdown.
        if (_isAnotherPackOpening || _sponsorPack.GetPackState() == PackState.OpeningInProgress)
            Game.Timer.AddEventListener(0, OnTimerTick);

        SetupRightButtonText();
        SetupUnlockTimeLabels();

        _rewardsContent.Setup(_packParameters, _sponsorPack.LeagueId);
    }

    public override void RightButtonClick()
    {
        // While another pack is opening, the boost is priced from this pack's full Timer rather
        // than from a remaining time.
        if (Game.State.SponsorPacksManager.IsAnotherPackOpening(_sponsorPack))
        {
            int boosterCost = Game.State.GetSponsorPackBoostCost(_packParameters.Timer);
            // The boost event and the request run only in the callback, after the boosters have
            // been confirmed and spent.
            GameLogic.Utils.TryToSpendBoostersWithConfirmation(boosterCost, false, () =>
                                                                                   {
                                                                                       RaiseOnPackBoost();
                                                                                       Game.State.SponsorPacksManager
                                                                                             .RequestPackBoost(_sponsorPack);
                                                                                   });
        }
        else
        {
            // A complete pack has no case here, so the click runs only the base action.
            switch (_sponsorPack.GetPackState())
            {
                case PackState.OpeningNotStarted:
                    Game.SoundManager.PlaySound(_rightClickSound);
                    Game.State.SponsorPacksManager.RequestPackOpen(_sponsorPack);
                    break;
                case PackState.OpeningInProgress:
                    int boosterCost = Game.State.GetSponsorPackBoostCost(_sponsorPack.GetOpenTimeLeft());
                    GameLogic.Utils.TryToSpendBoostersWithConfirmation(boosterCost, false, () =>
                                                                                           {
                                                                                               RaiseOnPackBoost();
                                                                                               Game.State
                                                                                                     .SponsorPacksManager
                                                                                                     .RequestPackBoost(_sponsorPack);
                                                                                           });
                    break;
            }
        }

        // The base action runs after every branch, following the open or boost request.
        base.RightButtonClick();
    }

    private void SetupImage(string packTypeName)
    {
        // The image whose GameObject name equals the type name is shown; the other images are left
        // as they are.
        var image = _images.Find(i => i.gameObject.name == packTypeName);
        if (image != null)
            image.gameObject.SetActive(true);
        else
            Debug.LogError($"SponsorPackWindow error - no image found for type {packTypeName}");
    }

    private void SetupRightButtonText()
    {
        if (_isAnotherPackOpening)
        {
            // Uses the same cost that RightButtonClick charges in this case, so the label matches
            // the price.
            _rightButtonText.Alias = "open_now";
            _rightButtonText.Format(GameLogic.Utils.GetResourceIconNormal(ResourceType.Boosters),
                                    Game.State.GetSponsorPackBoostCost(_packParameters.Timer));
        }
        else
        {
            switch (_sponsorPack.GetPackState())
            {
                case PackState.OpeningNotStarted:
                    _rightButtonText.Alias = "open_pack";
                    break;
                case PackState.OpeningInProgress:
                    _rightButtonText.Alias = "open_now";

                    long openTimeLeft = _sponsorPack.GetOpenTimeLeft();

                    _rightButtonText.Format(GameLogic.Utils.GetResourceIconNormal(ResourceType.Boosters),
                                            Game.State.GetSponsorPackBoostCost(openTimeLeft));
                    break;
            }
        }
    }

    /// <summary>
    /// All three indicator objects are hidden first, so for each handled state exactly one ends up
    /// active.
    /// </summary>
    private void SetupUnlockTimeLabels()
    {
        _bewareGO.SetActive(false);
        _durationGO.SetActive(false);
        _timerGO.SetActive(false);

        if (_isAnotherPackOpening)
        {
            _bewareGO.SetActive(true);
            _statusLabel.Alias = "another_contract_sponsor";
        }
        else
        {
            switch (_sponsorPack.GetPackState())
            {
                case PackState.OpeningNotStarted:
                    _statusLabel.Alias = "duration";
                    _statusLabel.Format(GameLogic.Utils.FormatTime(_packParameters.Timer));
                    _durationGO.SetActive(true);
                    break;
                case PackState.OpeningInProgress:
                    _statusLabel.Alias = "until_completion_time";
                    long openTimeLeft = _sponsorPack.GetOpenTimeLeft();
                    _statusLabel.Format(GameLogic.Utils.FormatTime(openTimeLeft));
                    _timerGO.SetActive(true);
                    break;
                // Any other state, including OpeningComplete, throws ArgumentOutOfRangeException.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }

    /// <summary>
    /// Called by Game.Timer while registered; the argument is not used.
    /// </summary>
    private void OnTimerTick(ExtentionBehaviour.CallEventArgs args = null)
    {
        // When the other pack stops opening, the listener is removed and the window closes instead
        // of switching its layout.
        if (_isAnotherPackOpening)
        {
            UpdateIsAnotherPackOpening();
            if (!_isAnotherPackOpening)
            {
                Game.Timer.RemoveEventListener(0, OnTimerTick);
                Close(true);
            }
        }

        if (!_isAnotherPackOpening)
        {
            if (_sponsorPack.GetPackState() == PackState.OpeningComplete)
            {
                Close(true);
            }
            else
            {
                // Cost is recomputed from the time left, so the price shown drops as the countdown
                // runs.
                long openTimeLeft = _sponsorPack.GetOpenTimeLeft();
                _rightButtonText.Format(GameLogic.Utils.GetResourceIconNormal(ResourceType.Boosters),
                                        Game.State.GetSponsorPackBoostCost(openTimeLeft));
                _statusLabel.Format(GameLogic.Utils.FormatTime(openTimeLeft));
            }
        }
    }

    private void UpdateIsAnotherPackOpening() { _isAnotherPackOpening = Game.State.SponsorPacksManager.IsAnotherPackOpening(_sponsorPack); }

    private void RaiseOnPackBoost() { OnPackBoost?.Invoke(); }
}
