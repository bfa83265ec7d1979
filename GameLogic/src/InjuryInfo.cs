using GameLogic;
using selrizo;
using Selravex.UI;
using UnityEngine;

/// <summary>
/// Injury panel of the player profile: the kind of injury, the time left to heal and a button that
/// opens the heal window. Hidden while the player is healthy.
/// </summary>
public class InjuryInfo : MonoBehaviour
{
    [SerializeField] private SelravexUIText _header;
    [SerializeField] private SelravexUIText _timeText;
    [SerializeField] private SelravexUIImage _icon;
    [SerializeField] private SelravexUIButton _healButton;

    private Player _player;

    private void Awake()
    {
        _healButton.onClick.AddListener(OnHealClick);
    }

    public void Init(Player player)
    {
        DisablePanel();
        _player = player;

        gameObject.SetActive(_player.IsInjured);
        if (!_player.IsInjured)
        {
            return;
        }

        UpdateInjury();
        Game.Timer.AddEventListener(0, OnTimerTick);
        Game.ServerEventSystem.Add(ServerEvent.UpdateInjury, OnInjuryUpdate);
    }

    /// <summary>
    /// Stops the timer and server updates; called before the profile shows another player.
    /// </summary>
    public void DisablePanel()
    {
        Game.Timer.RemoveEventListener(0, OnTimerTick);
        Game.ServerEventSystem.Remove(ServerEvent.UpdateInjury, OnInjuryUpdate);
        _player = null;
    }

    public void OnHealClick()
    {
        if (_player != null)
        {
            Game.WindowsManager.OpenWindow(PrefabNames.HealPlayerWindow, _player);
        }
    }

    private void OnDisable()
    {
        Game.Timer.RemoveEventListener(0, OnTimerTick);
    }

    private void UpdateInjury()
    {
        bool heavy = _player.Injury == InjuryType.Heavy;
        _header.Alias = heavy ? "hard_injury_text" : "light_injury_text";
        _icon.sprite = Game.AssetsManager.GetResource<Sprite>(heavy ? ResourceNames.IconTraumaHard : ResourceNames.IconTraumaLight);
        OnTimerTick();
    }

    /// <summary>
    /// Only updates for the shown player count; a healed player hides the panel.
    /// </summary>
    private void OnInjuryUpdate(object arg)
    {
        var injuryKicker = arg as InjuryKicker;
        if (_player == null || (injuryKicker != null && injuryKicker.KickerId != _player.PlayerId))
        {
            return;
        }

        if (!_player.IsInjured)
        {
            DisablePanel();
            gameObject.SetActive(false);
            return;
        }
        UpdateInjury();
    }

    private void OnTimerTick(ExtentionBehaviour.CallEventArgs args = null)
    {
        if (_player == null)
        {
            return;
        }
        long time = (long)_player.InjuryTime;
        Utils.FormatTime(time > 0 ? time : 0, _timeText, "time");
    }
}
