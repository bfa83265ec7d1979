/*
 * Shows a beta-test banner only when three things hold: the tutorial is complete, the manager
 * level is below the old-players gift's required level, and no window is open. Clicking it opens
 * the beta test popup. Listeners for manager level changes and for the old-user gift server event
 * are added in Awake and removed in OnDestroy. Gift updates choose between the logo and the
 * old-user image. Level changes and enabling decide whether the banner is shown.
 */
using UnityEngine;

[RequireComponent(typeof (SelravexUIButton))]
public class BetaTestBanner : MonoBehaviour
{
    [SerializeField]
    private Animator _animator = default;
    [SerializeField]
    private GameObject _imageLogo = default;
    [SerializeField]
    private GameObject _imageOldUser = default;

    private const string ACTIVE = "Active";

    private void Awake()
    {
        GameLogic.EventManager.AddEventListener(GameLogic.InGameEvent.ManagerLevelChange, OnManagerLevelChange);
        Game.ServerEventSystem.Add(ServerEvent.OldUserGiftEvent, OnGiftUpdate, ServerConnection.ServerEventPriority.Default);
        // Called once directly so the images match the current gift state before any server event
        // arrives.
        OnGiftUpdate();
    }

    private void OnEnable()
    {
        RefreshState();
    }

    private void OnDestroy()
    {
        GameLogic.EventManager.RemoveEventListener(GameLogic.InGameEvent.ManagerLevelChange, OnManagerLevelChange);
        Game.ServerEventSystem.Remove(ServerEvent.OldUserGiftEvent, OnGiftUpdate);
    }

    public void OnBannerClick()
    {
        Game.WindowsManager.OpenWindow(PrefabNames.BetaTestPopup);
    }

    private void OnManagerLevelChange(ExtentionBehaviour.CallEventArgs obj)
    {
        RefreshState();
    }

    /// <summary>
    /// The optional argument lets Awake call it with none while still matching the server event
    /// callback.
    /// </summary>
    private void OnGiftUpdate(object obj = null)
    {
        _imageLogo.SetActive(!Game.State.OldUserGiftManager.IsOldUser);
        _imageOldUser.SetActive(Game.State.OldUserGiftManager.IsOldUser);
    }

    private void RefreshState()
    {
        // The Active animator bool is only set when the banner stays visible; hiding it does not
        // reset the bool.
        gameObject.SetActive(ShowBanner());
        if (ShowBanner())
        {
            _animator.SetBool(ACTIVE, true);
        }
    }

    private bool ShowBanner()
    {
        return Game.TutorController.IsTutorialComplete && PlayerLevelMatch() && !Game.WindowsManager.HasOpenedWindow();
    }

    private bool PlayerLevelMatch()
    {
        // Strict comparison: with a required level of 10, level 9 shows the banner and level 10
        // hides it.
        return Game.ClubInfo.ManagerLevel < Game.Parameters.OldPlayersGiftParams.Options.RequiredLevel;
    }
}
