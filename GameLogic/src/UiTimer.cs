/*
 * Countdown label: Init sets the remaining time, and from Start on, each global timer tick
 * subtracts one second and rewrites the text.
 */
using System;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public class UiTimer : MonoBehaviour
{
    [SerializeField] private SelravexUIText _text;

    private TimeSpan _remainingTime;

    public void Init(TimeSpan remainingTime)
    {
        _remainingTime = remainingTime;
    }

    private void Start()
    {
        Game.Timer.OnTimerTick += GlobalTimerOnTimerTick;
        SetText();
    }

    private void OnDestroy()
    {
        Game.Timer.OnTimerTick -= GlobalTimerOnTimerTick;
    }

    private void GlobalTimerOnTimerTick(DateTime obj)
    {
        _remainingTime = _remainingTime.Add(new TimeSpan(0, 0, -1));
        SetText();
    }

    private void SetText()
    {
        _text.text = string.Empty;
        // Zero hours and zero minutes are left out, but seconds are always shown: 1h 0m 5s gives
        // "1h 5s", and zero gives "0s". Hours is the 0–23 component of the span, so whole days are
        // not shown.
        if (_remainingTime.Hours > 0)
            _text.text += _remainingTime.Hours + "h ";
        if (_remainingTime.Minutes > 0)
            _text.text += _remainingTime.Minutes + "m ";
        _text.text += _remainingTime.Seconds + "s";
    }
}
