using Selravex.UI;
using System;
using UIManager;
using UnityEngine;

/// <summary>
/// Dialog that counts down the remaining time once a second.
/// </summary>
public class CoachesAreBusyWindow : PopupDialogWindow
{
    [SerializeField, Space(10)] private SelravexUIText _willBeFee;
    [SerializeField] private SelravexUIText _hire;

    private TimeSpan _remainingTime;

    public void Init(TimeSpan remainingTime)
    {
        _remainingTime = remainingTime;
    }

    public void OnHireClick()
    {
        Close();
        Debug.Log("OnHireClick");
    }

    /// <summary>
    /// The text is formatted in Awake, so Init must run before the object is activated, or the
    /// first text shows zero time.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        Game.Timer.OnTimerTick += OnTimerTick;
        _willBeFee.Format(GameLogic.Utils.FormatTime((int)_remainingTime.TotalSeconds));
        _hire.Format(Game.AssetsManager.GetResource<Sprite>(ResourceNames.WhiteTriangleOnGreen));
    }

    private void OnTimerTick(DateTime obj)
    {
        // Subtracts one second per tick. Nothing stops the count at zero, so it continues into
        // negative values.
        _remainingTime = _remainingTime.Add(new TimeSpan(0, 0, -1));
        _willBeFee.Format(GameLogic.Utils.FormatTime((int)_remainingTime.TotalSeconds));
    }

    /// <summary>
    /// Adds the tick handler again when the dialog is re-enabled, without adding it twice.
    /// </summary>
    protected void OnEnable()
    {
        Game.Timer.OnTimerTick -= OnTimerTick;
        Game.Timer.OnTimerTick += OnTimerTick;
    }

    /// <summary>
    /// The tick handler is removed here and added back in OnEnable when the dialog is re-enabled.
    /// </summary>
    protected void OnDisable()
    {
        Game.Timer.OnTimerTick -= OnTimerTick;
    }
}
