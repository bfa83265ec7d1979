/*
 * Shows queued windows one at a time. Each item is either a prefab name with arguments or a
 * factory that returns a window; both kinds sit in one non-generic Queue and are told apart on
 * dequeue. Each opened window's OnClose is wired to open the next one, and when the queue runs dry
 * OnQueueCompleted is raised.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class WindowsQueue
{
    public event Action OnQueueCompleted;

    private UIManager.Window _currentWindow;

    private class WindowData
    {
        public PrefabNames WindowName;
        public object[] Params = null;
    }

    private Queue _windowsQueue = new Queue();

    public void AddShowWindowFunc(Func<UIManager.Window> func, bool showIfEmptyQueue = true)
    {
        _windowsQueue.Enqueue(func);
        ShowOneWindow(showIfEmptyQueue);
    }

    public void AddWindow(PrefabNames windowName, bool showIfEmptyQueue = true)
    {
        this.AddWindow(windowName, showIfEmptyQueue, null);
    }

    public void AddWindow(PrefabNames windowName, bool showIfEmptyQueue, params object[] args)
    {
        _windowsQueue.Enqueue(new WindowData()
        {
            WindowName = windowName,
            Params = args
        });
        ShowOneWindow(showIfEmptyQueue);
    }

    public void ShowWindows()
    {
        if (_currentWindow == null)
        {
            ShowNextWindow();
        }
    }

    public void StopShowingWindows()
    {
        if (_currentWindow != null)
        {
            _currentWindow.OnClose -= ShowNextWindow;
            _currentWindow = null;
        }

        // Stopping also removes every OnQueueCompleted subscriber.
        OnQueueCompleted = null;
    }

    public void Clear()
    {
        this.StopShowingWindows();
        _windowsQueue.Clear();
    }

    private void ShowOneWindow(bool show)
    {
        // A count of 1 means the queue was empty before this add. Even then, ShowWindows does
        // nothing while a window is open.
        if (show && _windowsQueue.Count == 1)
        {
            this.ShowWindows();
        }
    }

    /// <summary>
    /// The parameters match the OnClose handler, so this method can be chained to it directly.
    /// </summary>
    private void ShowNextWindow(UIManager.Window closedWindow = null, bool removeFromStack = true)
    {
        if (_windowsQueue.Count > 0)
        {
            object item = _windowsQueue.Dequeue();

            WindowData data = item as WindowData;
            if (data != null)
            {
                _currentWindow = Game.WindowsManager.OpenWindow(data.WindowName, data.Params);
            }
            else
            {
                _currentWindow = (item as Func<UIManager.Window>)();
            }

            _currentWindow.OnClose += ShowNextWindow;

            // These animation window types get their animator reset right after being opened from
            // the queue.
            if (_currentWindow is Animations.ResourcePackRewardWindow || _currentWindow is FootballerAnimationWindow || _currentWindow is Animations.ManagerLevelUpAnimationWindow)
            {
                (_currentWindow as Animations.AnimationWindow).ResetAnimator();
            }
        }
        else
        {
            // Clearing the current window lets the next add start showing windows again.
            _currentWindow = null;
            OnQueueCompleted.InvokeSafe();
        }
    }
}
