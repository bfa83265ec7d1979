/*
 * Listens for the manager level change event for this object's lifetime and, one frame after each
 * event, queues the manager level-up animation window.
 */
using static ExtentionBehaviour;
using System.Collections;
using UnityEngine;

public class ManagerLevelUpHandler : MonoBehaviour
{
    private void Awake()
    {
        GameLogic.EventManager.AddEventListener(GameLogic.InGameEvent.ManagerLevelChange, OnManagerLevelChange);
    }

    private void OnDestroy()
    {
        GameLogic.EventManager.RemoveEventListener(GameLogic.InGameEvent.ManagerLevelChange, OnManagerLevelChange);
    }

    void OnManagerLevelChange(CallEventArgs obj)
    {
        StartCoroutine(ShowLevelUpWindow());
    }

    IEnumerator ShowLevelUpWindow()
    {
        // Waiting one frame moves the window request to after the event handler has returned.
        yield return null;
        
        Game.WindowsQueue.AddWindow(PrefabNames.ManagerLevelUpAnimationWindow, true);
    }
}
