/*
 * Drives the main bottom navigation bar. It hooks each button's notification icon to the game
 * state that refreshes it, and keeps the home, transfer and play-match badges current. It also
 * shows, hides and selects tabs through an Animator, whose OPENED bool is the only record of
 * whether the bar is open. Awake sets up the refresh actions and subscribes to home and transfer
 * clicks and to the game timer, and OnDestroy removes those subscriptions. While the bar is
 * closed, SetToggle and SelectHome do nothing, and ClearNotificationsCache resets the transfer
 * badge that is kept in PlayerPrefs.
 */
using System;
using Quests;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MainBottomMenu : MonoBehaviour
{
    #region Private fields
    /// <summary>
    /// Animator bool parameter; true means the bar is open, and both SetToggle and SelectHome skip
    /// all work while it reads false.
    /// </summary>
    private const string OPENED = "Opened";
    /// <summary>
    /// Animator trigger fired together with OPENED by FullState and reset by the animated show and
    /// hide methods.
    /// </summary>
    private const string INSTANTLY = "Instantly";

    /// <summary>
    /// PlayerPrefs key holding, as a decimal string, the transfer UpdateTime recorded on the last
    /// transfer button click.
    /// </summary>
    private const string NEXT_TRANSFER_UPDATE_KEY = "NEXT_TRANSFER_UPDATE_KEY";
    #endregion

    #region Serialize fields
    [SerializeField]
    private MainBottomMenuButton _homeButton;
    #endregion

    #region Private fields
    [SerializeField]
    private Animator _animator;
    [SerializeField]
    private MainBottomMenuWindowButton _teamButton;
    [SerializeField]
    private MainBottomMenuWindowButton _transferButton;
    [SerializeField]
    private MainBottomMenuWindowButton _tasksButton;
    [SerializeField]
    private MainBottomMenuWindowButton _tournamentsButton;
    [SerializeField]
    private MainBottomMenuWindowButton _playMatchButton;
    #endregion

    #region Unity API
    private void Awake()
    {
        // Tasks and team icons only get refresh actions and event lists here; unlike home and
        // transfer, no click handler is attached to them.
        _tasksButton.NotificationIcon.SetUpdateNotificationAction(Game.State.Quests.UpdateQuestsCount);
        _tasksButton.NotificationIcon.SetEvents(GameLogic.InGameEvent.QuestsUpdate,
            GameLogic.InGameEvent.NewOrCompletedQuestsCountUpdate);

        _tasksButton.NotificationIcon.SetServerEvents(ServerEvent.QuestReward,
            ServerEvent.CollectManagerPack);

        _teamButton.NotificationIcon.SetUpdateNotificationAction(UpdateTeamButtonNotificationIcon);
        _teamButton.NotificationIcon.SetEvents(GameLogic.InGameEvent.ContractsCountChange);

        _teamButton.NotificationIcon.SetServerEvents(ServerEvent.SellKicker,
            ServerEvent.Training, ServerEvent.KickerLvlChange,
            ServerEvent.McTimeEnd, ServerEvent.McComplete, ServerEvent.UpdateKicker);

        // Called before the click subscription so the home badge starts cleared.
        OnHomeButtonClick();

        _homeButton.OnClick += OnHomeButtonClick;
        _homeButton.NotificationIcon.SetUpdateNotificationAction(HomeButtonNotificationIcon);
        _homeButton.NotificationIcon.SetServerEvents(ServerEvent.BuildingLevelChange,
            ServerEvent.ComplexPartLevelChange);

        _transferButton.OnClick += OnTransferButtonClick;
        _transferButton.NotificationIcon.SetUpdateNotificationAction(TransferButtonNotificationIcon);
        _transferButton.NotificationIcon.SetServerEvents(ServerEvent.TransferChange);

        // Run once with a default DateTime so the play-match badge is set before the first timer
        // tick arrives.
        OnTimerTick();
        Game.Timer.OnTimerTick += OnTimerTick;
    }

    private void OnTimerTick(DateTime dateTime = new DateTime())
    {
        UpdatePlayMatchNotification();
    }

    /// <summary>
    /// Checks pack states in priority order: a pack that finished opening sets the first count to
    /// 1; otherwise a not-started pack with none in progress sets the second count; otherwise the
    /// badge is cleared. For example, one pack OpeningNotStarted plus one OpeningInProgress falls
    /// to the last branch.
    /// </summary>
    private void UpdatePlayMatchNotification()
    {
        Func<PackState, bool> anyPackState = Game.State.SponsorPacksManager.IsAnyPackState;
        if (anyPackState(PackState.OpeningComplete))
        {
            _playMatchButton.NotificationIcon.SetValue(1, 0, "!");
        }
        else if (anyPackState(PackState.OpeningNotStarted) && !anyPackState(PackState.OpeningInProgress))
        {
            _playMatchButton.NotificationIcon.SetValue(0, 1, "!");
        }
        else
        {
            _playMatchButton.NotificationIcon.SetValue(0, 0, string.Empty);
        }
    }

    /// <summary>
    /// Removes the three subscriptions made in Awake.
    /// </summary>
    private void OnDestroy()
    {
        _homeButton.OnClick -= OnHomeButtonClick;
        _transferButton.OnClick -= OnTransferButtonClick;
        Game.Timer.OnTimerTick -= OnTimerTick;
    }

    /// <summary>
    /// Stored value 0 when the key is missing, so any positive clock shows the badge. Example:
    /// stored 1000 and UpdateTime 1000 show nothing at time 900 but show the green "!" at 1100;
    /// stored 1000 with UpdateTime 2000 shows it at once.
    /// </summary>
    private static void TransferButtonNotificationIcon(out int red, out int green, out string str)
    {
        long lastUpdateTime = PlayerPrefs.HasKey(NEXT_TRANSFER_UPDATE_KEY)
            ? long.Parse(PlayerPrefs.GetString(NEXT_TRANSFER_UPDATE_KEY))
            : 0;
        if (Game.Timer.UnixTimeMs > lastUpdateTime || lastUpdateTime != Game.State.Transfer.UpdateTime)
        {
            red = 0;
            green = 1;
            str = "!";
        }
        else
        {
            red = 0;
            green = 0;
            str = string.Empty;
        }
    }

    /// <summary>
    /// Saving the current UpdateTime makes the stored value match it, so the badge stays off until
    /// the clock passes that time or UpdateTime changes.
    /// </summary>
    private void OnTransferButtonClick()
    {
        PlayerPrefs.SetString(NEXT_TRANSFER_UPDATE_KEY, Game.State.Transfer.UpdateTime.ToString());
        _transferButton.NotificationIcon.SetValue(0, 0, string.Empty);
    }

    /// <summary>
    /// Green badge whenever the home toggle is off, so the home tab stays marked until it is
    /// selected again.
    /// </summary>
    private void HomeButtonNotificationIcon(out int red, out int green, out string str)
    {
        if (_homeButton.Toggle.isOn)
        {
            red = 0;
            green = 0;
            str = string.Empty;
        }
        else
        {
            red = 0;
            green = 1;
            str = "!";
        }
    }

    private void OnHomeButtonClick()
    {
        _homeButton.NotificationIcon.SetValue(0, 0, string.Empty);
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Maps a window prefab to its tab toggle. A prefab with no tab selects home only when
    /// checkForHome is true; otherwise the current toggle is left as it is.
    /// </summary>
    public void SetToggle(PrefabNames prefabName, bool checkForHome = false)
    {
        if (_animator.GetBool(OPENED))
        {
            switch (prefabName)
            {
                case PrefabNames.TeamWindow:
                    _teamButton.Toggle.isOn = true;
                    break;
                case PrefabNames.TransferWindow:
                    _transferButton.Toggle.isOn = true;
                    break;
                case PrefabNames.QuestsWindow:
                    _tasksButton.Toggle.isOn = true;
                    break;
                case PrefabNames.MatchCentre:
                    _tournamentsButton.Toggle.isOn = true;
                    break;
                case PrefabNames.PvpLeagueWindow:
                    _playMatchButton.Toggle.isOn = true;
                    break;
                default:
                    if (checkForHome)
                    {
                        _homeButton.Toggle.isOn = true;
                    }
                    break;
            }
        }
    }

    public void SelectHome(bool select = true)
    {
        if (_animator.GetBool(OPENED))
        {
            _homeButton.Toggle.isOn = select;
        }
    }
    #endregion

    #region Properties
    /// <summary>
    /// Write-only switch that only acts when the value differs from OPENED. When closing, it
    /// disables the buttons first, then fires INSTANTLY and sets OPENED. Opening does not re-enable
    /// buttons here; OnAnimationEnd does that.
    /// </summary>
    public bool FullState
    {
        set
        {
            if (_animator.GetBoolSafe(OPENED) != value)
            {
                if (!value)
                {
                    SwitchButtonsState(false);
                }
                _animator.SetTriggerSafe(INSTANTLY);
                _animator.SetBoolSafe(OPENED, value);
            }
        }
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Resets any INSTANTLY trigger still pending from FullState before changing OPENED.
    /// </summary>
    public void HideWithAnimation()
    {
        _animator.ResetTrigger(INSTANTLY);
        _animator.SetBool(OPENED, false);
    }

    public void ShowWithAnimation()
    {
        _animator.ResetTrigger(INSTANTLY);
        _animator.SetBool(OPENED, true);
    }

    /// <summary>
    /// Applies the same state to all six buttons.
    /// </summary>
    private void SwitchButtonsState(bool value)
    {
        _homeButton.SetEnabledAndInteractable(value);
        _teamButton.SetEnabledAndInteractable(value);
        _transferButton.SetEnabledAndInteractable(value);
        _tasksButton.SetEnabledAndInteractable(value);
        _tournamentsButton.SetEnabledAndInteractable(value);
        _playMatchButton.SetEnabledAndInteractable(value);
    }

    /// <summary>
    /// Not called from this class; it undoes OnAnimationStart by enabling every button.
    /// </summary>
    private void OnAnimationEnd()
    {
        SwitchButtonsState(true);
    }

    private void OnAnimationStart()
    {
        SwitchButtonsState(false);
    }

    /// <summary>
    /// Training takes priority: while any player can train, the counts come from Team, otherwise
    /// from ShopManager's contracted players, and the out values pass straight through.
    /// </summary>
    private static void UpdateTeamButtonNotificationIcon(out int completedCount, out int newCount, out string str)
    {
        if (Game.State.Team.GetAvailableTrainingPlayersCount() > 0)
        {
            Game.State.Team.UpdateAvailableTrainingPlayersCount(out completedCount, out newCount, out str);
        } else
        {
            Game.State.ShopManager.UpdateAvailableContractedPlayersCount(out completedCount, out newCount, out str);
        }
    }
    #endregion
    
    #region Static methods
    /// <summary>
    /// Deleting the key makes the next transfer check read 0, so the badge appears again.
    /// </summary>
    public static void ClearNotificationsCache()
    {
        PlayerPrefs.DeleteKey(NEXT_TRANSFER_UPDATE_KEY);
    }
    #endregion
}
