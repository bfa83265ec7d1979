/*
 * Drives an in-game debug panel whose collapsed main button expands it. When expanded, it shows a
 * time-scale slider, a reset/step button, a next-frame button and four toggles that other code
 * reads through the Is... getters. The slider sets Time.timeScale and remembers that value in
 * _speedHistory. Step mode is entered by OnClickNext and depends on the caller passing frame
 * numbers to UpdateStepDebug on every update, which freezes time once playback moves past the
 * recorded frame. Collapsing the panel or pressing the 100% button leaves step mode and restores
 * the remembered speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugPanel : MonoBehaviour
{
    [SerializeField] private Slider _speedScale;
    [SerializeField] private Text _text;

    [SerializeField] private RectTransform _debugPanel;
    [SerializeField] private Button _mainButton;

    [SerializeField] private GameObject _button100;
    [SerializeField] private GameObject _buttonNextFrame;

    [SerializeField] private Toggle _rootMotion;
    [SerializeField] private Toggle _modelsDirections;
    [SerializeField] private Toggle _debugBall;
    [SerializeField] private Toggle _drawSegments;

    private float _speedHistory;

    private int _prevFrame = 0;
    private int _cashedFrame = 0;
    private bool _isStepDebug = false;

    public void OnClick()
    {
        // The slider's visibility serves as the expanded/collapsed flag. Collapsing also ends step
        // mode, so time is not left frozen.
        if (_speedScale.gameObject.activeSelf)
        {
            _isStepDebug = false;
            Time.timeScale = _speedHistory;
            ShowPanel(false);
        }
        else
        {
            ShowPanel(true);
        }
    }

    private void ShowPanel(bool enable)
    {
        var colors = _mainButton.colors;
        var normalColor = colors.normalColor;
        var highlightedColor = colors.highlightedColor;
        colors.normalColor = new Color(normalColor.r, normalColor.g, normalColor.b, enable ? 1.0f : 0.0f);
        colors.highlightedColor = new Color(highlightedColor.r, highlightedColor.g, highlightedColor.b, enable ? 0.8f : 0.0f);
        _mainButton.colors = colors;
        _speedScale.gameObject.SetActive(enable);
        _button100.SetActive(enable);
        _buttonNextFrame.SetActive(enable);
        // The panel is 600 wide when expanded and 100 wide when collapsed, leaving room only for
        // the main button.
        _debugPanel.sizeDelta = new Vector2(enable ? 600.0f : 100.0f, 100.0f);
        _rootMotion.gameObject.SetActive(enable);
        _modelsDirections.gameObject.SetActive(enable);
        _debugBall.gameObject.SetActive(enable);
        _drawSegments.gameObject.SetActive(enable);
    }

    public void OnClick100()
    {
        // In step mode this button reads "NFoff" and only leaves step mode, restoring the slider
        // speed. Otherwise it resets the speed to 100%.
        if (_isStepDebug)
        {
            _isStepDebug = false;
            Time.timeScale = _speedHistory;

            _button100.GetComponentInChildren<Text>().text = "100%";
        }
        else
        {
            SetDefaultSpeed();
        }
    }

    public void OnClickNext()
    {
        _isStepDebug = true;
        // Records the frame shown now. UpdateStepDebug lets time run while playback stays on this
        // frame and sets the scale to 0 once it leaves.
        _prevFrame = _cashedFrame;

        _button100.GetComponentInChildren<Text>().text = "NFoff";
    }

    public void OnSlider(float value)
    {
        _speedHistory = value / 100.0f;
        Time.timeScale = value / 100.0f;
        // Truncates the label to one decimal, e.g. 57.46 becomes 57.4%.
        _text.text = (int)(value * 10.0f) / 10.0f + "%";
    }

    private void Start()
    {
        _debugPanel.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        _debugPanel.anchoredPosition = new Vector2(0.0f, 0.0f);

        ShowPanel(false);
        SetDefaultSpeed();
    }

    private void SetDefaultSpeed()
    {
        _isStepDebug = false;
        _speedScale.value = 100.0f;
        _text.text = "100%";
        Time.timeScale = 1.0f;
        _speedHistory = 1.0f;

        _button100.GetComponentInChildren<Text>().text = "100%";
    }

    public bool IsFixRootMotion()
    {
        return _rootMotion.isOn;
    }

    public bool IsDebugBall()
    {
        return _debugBall.isOn;
    }

    public bool IsDrawDirections()
    {
        return _modelsDirections.isOn;
    }

    public bool IsDrawSegments()
    {
        return _drawSegments.isOn;
    }

    public void UpdateStepDebug(int frameInt, float frameFloat)
    {
        _cashedFrame = frameInt;
        if (_isStepDebug)
        {
            // Example: a step requested at frame 120 lets time run at the saved speed while
            // frameInt stays 120. Once frameInt reaches 121, the scale drops to 0 and stays there
            // until the next step request.
            if (_prevFrame == frameInt && frameFloat < (frameInt + 1))
            {
                Time.timeScale = _speedHistory;
            }
            else
            {
                Time.timeScale = 0.0f;
            }
        }
    }

}
