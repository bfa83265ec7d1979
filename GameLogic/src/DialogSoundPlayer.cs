/*
 * Plays a sound when the Window on the same GameObject closes or goes back. OnEnable binds to that
 * Window, and SetWindow subscribes exactly one of three window events chosen by the flags: OnBack
 * when back-only, otherwise OnBeginClosing when animated close is set, otherwise OnClose.
 */
using UIManager;
using UnityEngine;

[RequireComponent(typeof(Window))]
public class DialogSoundPlayer : SoundPlayer
{
    [SerializeField] private bool _animatedClose;

    [SerializeField] [Tooltip("Required for fullscreen windows which can be closed with sound only by clicking Back button (or back on Android)")]
    private bool _soundOnBackOnly;

    private Window _window;

    public bool SoundOnBackOnly
    {
        get { return _soundOnBackOnly; }
        set
        {
            _soundOnBackOnly = value;
            SetWindow(_window);
        }
    }

    private void OnEnable()
    {
        SetWindow(GetComponent<Window>());
    }

    public void SetWindow(Window window)
    {
        // All three handlers are removed first, so rebinding or changing the mode never leaves an
        // earlier subscription playing a second sound.
        ClearSubscriptions();

        _window = window;
        if (_soundOnBackOnly)
        {
            _window.OnBack += OnWindowBack;
        }
        else if (_animatedClose)
        {
            _window.OnBeginClosing += OnWindowClose;
        }
        else
        {
            _window.OnClose += OnWindowClose;
        }

    }

    private void ClearSubscriptions()
    {
        if (_window != null)
        {
            _window.OnBack -= OnWindowBack;
            _window.OnBeginClosing -= OnWindowClose;
            _window.OnClose -= OnWindowClose;
        }
    }


    private void OnWindowClose(Window window)
    {
        PlaySound();
    }

    private void OnWindowBack()
    {
        PlaySound();
    }

    /// <summary>
    /// The overload that gets subscribed to each event is picked by that event's delegate type.
    /// </summary>
    private void OnWindowClose(UIManager.Window window, bool removeFromStack)
    {
        PlaySound();
    }
}
