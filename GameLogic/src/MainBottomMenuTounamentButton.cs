/*
 * Tournament tab of the bottom bar that adds a help badge and picks its window at click time. The
 * badge is recomputed on Start, on every enable, and on building, complex-part and
 * tutorial-progress server events. While a tour help step is pending it takes over the icon, and
 * otherwise it hands the icon back to normal updates.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MainBottomMenuTounamentButton : MainBottomMenuWindowButton
{
    #region SerializeFields
    [SerializeField]
    private GameObject _helpNotifIcon;
    #endregion

    private void Start()
    {
        Game.ServerEventSystem.Add(ServerEvent.BuildingLevelChange, UpdateHelpNotification, ServerConnection.ServerEventPriority.Default);
        Game.ServerEventSystem.Add(ServerEvent.ComplexPartLevelChange, UpdateHelpNotification, ServerConnection.ServerEventPriority.Default);
        Game.ServerEventSystem.Add(ServerEvent.UpdateTutorialProgress, UpdateHelpNotification, ServerConnection.ServerEventPriority.Default);

        UpdateHelpNotification(null);
    }

    private void OnEnable()
    {
        UpdateHelpNotification(null);
    }

    /// <summary>
    /// Unregisters the three handlers added in Start.
    /// </summary>
    private void OnDisable()
    {
        Game.ServerEventSystem.Remove(ServerEvent.BuildingLevelChange, UpdateHelpNotification);
        Game.ServerEventSystem.Remove(ServerEvent.ComplexPartLevelChange, UpdateHelpNotification);
        Game.ServerEventSystem.Remove(ServerEvent.UpdateTutorialProgress, UpdateHelpNotification);
    }

    /// <summary>
    /// Stadium level gates which help counts. For example, level 2 with "World Tour Help"
    /// unfinished shows the bold "!", and level 3 with world tour done but "PVP Tour Help"
    /// unfinished shows it too. Any other case turns ManualUpdate off and refreshes normally.
    /// </summary>
    private void UpdateHelpNotification(object obj)
    {
        int tournamentLevel = Game.State.BuildingsManager.GetBuildingByID(GameLogic.Building.STADIUM_ID).Level;
        if (tournamentLevel >= 2 && !Game.TutorController.GetHelpStateInfo("World Tour Help").Complete)
        {
            NotificationIcon.ManualUpdate = true;
            NotificationIcon.SetValue(1, 0, "<b>!</b>");
        }
        else if (tournamentLevel >= 3 && !Game.TutorController.GetHelpStateInfo("PVP Tour Help").Complete)
        {
            NotificationIcon.ManualUpdate = true;
            NotificationIcon.SetValue(1, 0, "<b>!</b>");
        }
        else
        {
            NotificationIcon.ManualUpdate = false;
            NotificationIcon.UpdateValues(null);
        }
    }

    #region Public methods
    /// <summary>
    /// Unlike the base button, it opens without checking for an active window or camera animation,
    /// and it picks the schedule window over MatchCentre while a PvP tournament runs.
    /// </summary>
    public override void OnPointerClick(PointerEventData eventData)
    {
        if (Game.State.PvPTournamentManager.IsInTournament)
        {
            Game.WindowsManager.OpenWindow(PrefabNames.TournamentScheduleWindow);
        }
        else
        {
            Game.WindowsManager.OpenWindow(PrefabNames.MatchCentre);
        }

        RaiseOnClick();
    }
    #endregion
}
