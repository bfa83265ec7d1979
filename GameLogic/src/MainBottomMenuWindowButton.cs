/*
 * Bottom-bar button bound to one window prefab set in the inspector. A click opens that window and
 * then raises the click event inherited from MainBottomMenuButton.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using Quests;
// ReSharper disable once RedundantUsingDirective
using UnityEngine.UI;

public class MainBottomMenuWindowButton : MainBottomMenuButton
{
    #region Serialize fields
    [SerializeField]
    private PrefabNames _windowName;
    #endregion

    #region Properties
    public PrefabNames WindowName
    {
        get { return _windowName; }
    }
    #endregion

    #region Public methods
    public override void OnPointerClick(PointerEventData eventData)
    {
        // Clicks are dropped while this window is already active or the camera animation is
        // running, and then no click event is raised.
        if (Game.WindowsManager.GetActiveWindow(_windowName) != null || PointCamera.AnimationProcess)
            return;

        switch (WindowName)
        {
            case PrefabNames.QuestsWindow:
                RefreshQuestWindow();
                break;
            default:
                Game.WindowsManager.OpenWindow(_windowName);
                break;
        }

        RaiseOnClick();
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Passes 1 only when there are no daily quests and at least one achievement is not completed.
    /// For example, zero daily quests and two open achievements give 1, while any daily quest gives
    /// 0.
    /// </summary>
    private static void RefreshQuestWindow()
    {
        int completeQuestExist = 0;
        List<Quest> completedAchivQuest = Game.State.Quests.ActiveQuests.FindAll(q =>
            q.Info.EnumQuestType == QuestPanelType.Achievement && q.Completed == false);
        List<Quest> completedDailyQuest =
            Game.State.Quests.ActiveQuests.FindAll(q => q.Info.EnumQuestType == QuestPanelType.Daily);
        if (completedDailyQuest.Count == 0 && completedAchivQuest.Count > 0)
        {
            completeQuestExist = 1;
        }

        Game.WindowsManager.OpenWindow(PrefabNames.QuestsWindow, completeQuestExist);
    }
    #endregion
}
