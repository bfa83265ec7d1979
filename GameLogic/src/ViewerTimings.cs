using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Timings of the match viewer, in seconds: how long each kind of on-screen event stays, how the
/// crowd sound ducks around a sound event, and how the screen fades between scenes.
/// </summary>
[CreateAssetMenu(fileName = "ViewerTimings", menuName = "Viewer/Timings")]
public class ViewerTimings : ScriptableObject
{
    /// <summary>
    /// The ambient volume ramps down to Volume over InOut, stays for Plato and ramps back up.
    /// </summary>
    [Serializable]
    public class ViewerSoundTiming
    {
        public string SoundType;
        public float InOut = 0.5f;
        public float Plato = 1f;
        public float Volume = 0.4f;
    }

    /// <summary>
    /// The screen darkens over InOut, starting Shift before the event, stays dark for Plato and
    /// clears again.
    /// </summary>
    [Serializable]
    public class ViewerFadeTiming
    {
        public float Shift = 0.5f;
        public float InOut = 0.5f;
        public float Plato = 0.5f;
    }

    [Serializable]
    public class ViewerEventTiming
    {
        public GameFrameEventType Type;
        public float Time = 3f;
    }

    [SerializeField]
    private List<ViewerSoundTiming> _soundTimings = new List<ViewerSoundTiming>();
    [SerializeField]
    private ViewerFadeTiming _fadeTiming = new ViewerFadeTiming();
    [SerializeField]
    private List<ViewerEventTiming> _eventTimings = new List<ViewerEventTiming>();
    [SerializeField]
    private float _defaultEventTime = 3f;

    /// <summary>
    /// Null for a sound that does not duck the crowd.
    /// </summary>
    public ViewerSoundTiming GetSoundTiming(string soundType)
    {
        return _soundTimings.Find(t => t.SoundType == soundType);
    }

    public ViewerFadeTiming GetFadeTiming()
    {
        return _fadeTiming;
    }

    public float GetTime(GameFrameEventType type)
    {
        var timing = _eventTimings.Find(t => t.Type == type);
        return timing != null ? timing.Time : _defaultEventTime;
    }
}
