using Library11x11;
using UnityEngine;
using Viewer;
using Viewer.UI;

/// <summary>
/// The match player's bar: the timeline with the teams' shirts and the pause and skip
/// buttons, which act on the match viewer. A tap on the match shows or hides the bar.
/// </summary>
public class ViewerPlayerController : MonoBehaviour
{
    [SerializeField] private TimelineController _timeline;
    [SerializeField] private GameObject _panel;
    [SerializeField] private GameObject _pauseIcon;
    [SerializeField] private GameObject _playIcon;

    private bool _paused;
    private ViewerController _viewer;

    /// <summary>
    /// Shows the play icon while paused and the pause icon while playing.
    /// </summary>
    public bool Paused
    {
        get { return _paused; }
        set
        {
            _paused = value;
            _playIcon.SetActive(value);
            _pauseIcon.SetActive(!value);
        }
    }

    private ViewerController Viewer
    {
        get
        {
            if (_viewer == null)
            {
                _viewer = FindObjectOfType<ViewerController>();
            }
            return _viewer;
        }
    }

    public void SetupTimeline(int totalFrameCount, TimeRecord timeRecord)
    {
        _timeline.SetupTimeline(totalFrameCount, timeRecord);
    }

    public void UpdateTimeline(int frame)
    {
        _timeline.UpdateTimeline(frame);
    }

    public void SetupShirt(selrizo.Tshirt player, selrizo.Tshirt opponent)
    {
        _timeline.SetupShirt(player, opponent);
    }

    public void FlipFlopShow()
    {
        _panel.SetActive(!_panel.activeSelf);
    }

    public void Hide()
    {
        _panel.SetActive(false);
    }

    public void OnPauseClick()
    {
        if (Viewer != null)
        {
            Viewer.FlipPause();
        }
    }

    public void OnSkipClick()
    {
        if (Viewer != null)
        {
            Viewer.Skip();
        }
    }
}
