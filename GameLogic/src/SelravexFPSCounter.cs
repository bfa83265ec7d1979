/*
 * Shows the average frame rate of each UpdateInterval window, together with the lowest and highest
 * window averages seen, and restarts those extremes every ResetMinMaxValuesTime seconds. Update
 * adds frame time and frame count each frame. When a window ends, it divides frames by elapsed
 * time, updates the extremes, writes all three labels and starts a new window.
 */
using Selravex.UI;
using UnityEngine;

public class SelravexFPSCounter : MonoBehaviour
{
    public float UpdateInterval = 0.5f;
    public float ResetMinMaxValuesTime = 30.0f;

    [SerializeField] private SelravexUIText _fpsLbl;
    [SerializeField] private SelravexUIText _minFpsLbl;
    [SerializeField] private SelravexUIText _maxFpsLbl;

    private float _deltaFps;
    private int _frames;
    private float _timeLeft;

    /// <summary>
    /// These start at opposite extremes so the first window's average becomes both min and max.
    /// </summary>
    private float _minFps = float.MaxValue;
    private float _maxFps = float.MinValue;
    private float _resetTimeLeft;

    private void Start()
    {
        _timeLeft = UpdateInterval;
        _resetTimeLeft = ResetMinMaxValuesTime;
    }

    private void Update()
    {
        float dt = Time.deltaTime;
        _timeLeft -= dt;
        _resetTimeLeft -= dt;

        _deltaFps += dt;
        _frames++;

        if (_resetTimeLeft <= 0.0f)
        {
            // A reset seeds min and max with the current partial-window average rather than
            // clearing them; for example, 12 frames over 0.2 s seeds 60.
            _minFps = _maxFps = _frames/_deltaFps;
            _resetTimeLeft = ResetMinMaxValuesTime;
        }
        
        if (_timeLeft <= 0.0f)
        {
            // For example, 30 frames over 0.5 s gives 60.0.
            float fps = _frames/_deltaFps;

            if (fps < _minFps)
            {
                _minFps = fps;
            }
            if (fps > _maxFps)
            {
                _maxFps = fps;
            }

            _fpsLbl.text = fps.ToString("f1") + " FPS";
            _minFpsLbl.text = _minFps.ToString("f1") + " MIN";
            _maxFpsLbl.text = _maxFps.ToString("f1") + " MAX";

            _timeLeft = UpdateInterval;
            _deltaFps = 0.0f;
            _frames = 0;
        }
    }
}
