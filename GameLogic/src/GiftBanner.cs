/*
 * Shows a gift banner with a countdown only when four things hold: the tutorial is complete, no
 * window is open, the player is an old user, and gift time remains. Clicking it queues the
 * get-gift popup. The state is refreshed on enable, on the old-user gift server event and on the
 * gift-time-end event. While the banner is visible, it subscribes to Game.Timer under key 0 to
 * update the timer text. Every listener, including the timer one, is removed in OnDestroy.
 */
using UnityEngine;
using Selravex.UI;

[RequireComponent(typeof(SelravexUIButton))]
public class GiftBanner : MonoBehaviour
{
    [SerializeField]
    private Animator _animator = default;
    [SerializeField]
    protected SelravexUIText _timer = default;
    [SerializeField]
    protected Animator _timerAnimator = default;

    private const string ACTIVE = "Active";
    private const string PLAY = "play";

    private void Awake()
    {
        Game.ServerEventSystem.Add(ServerEvent.OldUserGiftEvent, OnGiftUpdate, ServerConnection.ServerEventPriority.Default);
        GameLogic.EventManager.AddEventListener(GameLogic.InGameEvent.GiftTimeEnd, OnTimeEnd);
    }

    private void OnEnable()
    {
        RefreshState();
    }

    private void OnDestroy()
    {
        Game.ServerEventSystem.Remove(ServerEvent.OldUserGiftEvent, OnGiftUpdate);
        GameLogic.EventManager.RemoveEventListener(GameLogic.InGameEvent.GiftTimeEnd, OnTimeEnd);
        // The timer listener may still be registered if the banner was visible when destroyed.
        Game.Timer.RemoveEventListener(0, OnTimerTick);
    }

    public void OnBannerClick()
    {
        Game.WindowsQueue.AddWindow(PrefabNames.GetGiftPopup, true);
    }

    private void OnGiftUpdate(object obj)
    {
        RefreshState();
    }

    private void OnTimeEnd(ExtentionBehaviour.CallEventArgs obj)
    {
        RefreshState();
    }

    private void RefreshState()
    {
        gameObject.SetActive(ShowBanner());
        // Reads activeSelf, which was just set from ShowBanner, so the condition is not evaluated
        // a second time.
        if (gameObject.activeSelf)
        {
            _animator.SetBool(ACTIVE, true);
            _timerAnimator.SetBool(PLAY, true);

            // Updates the text right away instead of waiting for the first timer tick.
            OnTimerTick();
            // Removing before adding keeps a single subscription however often RefreshState runs.
            Game.Timer.RemoveEventListener(0, OnTimerTick);
            Game.Timer.AddEventListener(0, OnTimerTick);
        }
        else
        {
            Game.Timer.RemoveEventListener(0, OnTimerTick);
        }
    }

    private static bool ShowBanner()
    {
        return Game.TutorController.IsTutorialComplete && !Game.WindowsManager.HasOpenedWindow()
                && Game.State.OldUserGiftManager.IsOldUser && Game.State.OldUserGiftManager.TimeLeft > 0;
    }

    private void OnTimerTick(ExtentionBehaviour.CallEventArgs args = null)
    {
        // The text updates only after RefreshState has set the Active bool.
        if (_animator.GetBool(ACTIVE))
        {
            GameLogic.Utils.FormatTime(Game.State.OldUserGiftManager.TimeLeft, _timer, "time");
        }
    }
}
