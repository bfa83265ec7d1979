/*
 * Plays construction sounds on the main scene and starts its background audio. Two in-game events
 * decide when server build events are heard: MainScreenShown subscribes to four server events and
 * MainScreenHide unsubscribes from them. Start events play a sound only when the next level takes
 * time to build, and completion events always play one. OnDestroy removes both layers of
 * listeners.
 */
using GameLogic;
using selrizo;
using UnityEngine;

public class MainSceneSoundManager : MonoBehaviour
{
    [SerializeField]
    private ResourceNames _constructionStartSound;
    [SerializeField]
    private ResourceNames _constructionCompleteSound;

    private void Awake()
    {
        EventManager.AddEventListener(InGameEvent.MainScreenShown, OnMainScreenShown);
        EventManager.AddEventListener(InGameEvent.MainScreenHide, OnMainScreenHide);

        // This subscribes right away, so build events that arrive before the first MainScreenShown
        // event are still heard. The handler's optional argument allows this direct call.
        OnMainScreenShown();

        // Ambient volume is set to full (1) and music starts once, when the component wakes. Later
        // show and hide events only toggle the server subscriptions, not this audio.
        Game.SoundManager.PlayBgSound(true);
        Game.SoundManager.SetAmbientVolume(1);
        Game.SoundManager.PlayMusic();
    }

    private void OnMainScreenHide(ExtentionBehaviour.CallEventArgs obj = null)
    {
        Game.ServerEventSystem.Remove(ServerEvent.BuildingLevelChange, OnConstructionComplete);
        Game.ServerEventSystem.Remove(ServerEvent.ComplexPartLevelChange, OnConstructionComplete);
        Game.ServerEventSystem.Remove(ServerEvent.BuildBuilding, OnBuildingConstructionStarted);
        Game.ServerEventSystem.Remove(ServerEvent.BuildComplexPart, OnComplexPartConstructionStarted);
    }

    private void OnMainScreenShown(ExtentionBehaviour.CallEventArgs obj = null)
    {
        Game.ServerEventSystem.Add(ServerEvent.BuildingLevelChange, OnConstructionComplete, ServerConnection.ServerEventPriority.Default);
        Game.ServerEventSystem.Add(ServerEvent.ComplexPartLevelChange, OnConstructionComplete, ServerConnection.ServerEventPriority.Default);
        Game.ServerEventSystem.Add(ServerEvent.BuildBuilding, OnBuildingConstructionStarted, ServerConnection.ServerEventPriority.Default);
        Game.ServerEventSystem.Add(ServerEvent.BuildComplexPart, OnComplexPartConstructionStarted, ServerConnection.ServerEventPriority.Default);
    }

    private void OnBuildingConstructionStarted(object arg)
    {
        UpgradeBuildingResponse response   = arg as UpgradeBuildingResponse;
        GameLogic.Building     building    = Game.State.BuildingsManager.GetBuildingByID(response.Id);

        // The check reads the upgrade after the current level. An upgrade with ConstructionTime 0
        // finishes instantly and plays no start sound. It still plays the completion sound through
        // the level-change event.
        if (building.GetNextLevelUpgrade().ConstructionTime > 0)
        {
            Game.SoundManager.PlaySound(_constructionStartSound, gameObject);
        }
    }

    private void OnComplexPartConstructionStarted(object arg)
    {
        ComplexUpgradeResponse response   = arg as ComplexUpgradeResponse;
        // Complex parts are looked up by both the owning building id and the part id.
        ComplexPart            complexPart = Game.State.BuildingsManager.GetComplexPartByID(response.BuildingId, response.Id);

        if (complexPart.GetNextLevelUpgrade().ConstructionTime > 0)
        {
            Game.SoundManager.PlaySound(_constructionStartSound, gameObject);
        }
    }

    /// <summary>
    /// Buildings and complex parts both use this handler, so each level change plays the same
    /// completion sound.
    /// </summary>
    private void OnConstructionComplete(object arg)
    {
        Game.SoundManager.PlaySound(_constructionCompleteSound, gameObject);
    }

    private void OnDestroy()
    {
        // Server subscriptions are dropped first, the same way as on a hide event. Afterwards the
        // component stops listening for show and hide events, so nothing can subscribe again after
        // it is destroyed.
        OnMainScreenHide();

        EventManager.RemoveEventListener(InGameEvent.MainScreenShown, OnMainScreenShown);
        EventManager.RemoveEventListener(InGameEvent.MainScreenHide, OnMainScreenHide);
    }
}
