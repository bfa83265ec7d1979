/*
 * Popup that wires its four switches and the language button once in Awake, and on every Open sets
 * the switches from Game.Settings without firing their listeners. Turning a switch writes the new
 * value at once; sound and music also apply it through Game.SoundManager.
 */
using UIManager;
using UnityEngine;

/// <summary>
/// The game's settings: sound, music, notifications and the 3D match view as switches, and the
/// language choice. Each switch applies and stores its setting at once.
/// </summary>
public class SettingsWindow : BasePopupWindow
{
    [SerializeField] private SelravexUIToggle _soundToggle;
    [SerializeField] private SelravexUIToggle _musicToggle;
    [SerializeField] private SelravexUIToggle _notificationsToggle;
    [SerializeField] private SelravexUIToggle _matchView3DToggle;
    [SerializeField] private SelravexUIButton _languageButton;

    /// <summary>
    /// Awake runs once per window object, so reopening the window does not add duplicate handlers.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        _soundToggle.onValueChanged.AddListener(OnSoundToggle);
        _musicToggle.onValueChanged.AddListener(OnMusicToggle);
        _notificationsToggle.onValueChanged.AddListener(OnNotificationsToggle);
        _matchView3DToggle.onValueChanged.AddListener(OnMatchView3DToggle);
        _languageButton.onClick.AddListener(OnLanguageClick);
    }

    /// <summary>
    /// Both Open overloads refresh the switches after the base opening, so changes made elsewhere
    /// show each time the window opens.
    /// </summary>
    public override void Open()
    {
        base.Open();
        ShowSettings();
    }

    public override void Open(params object[] args)
    {
        base.Open(args);
        ShowSettings();
    }

    /// <summary>
    /// The flag is set before ApplySoundSettings is called, and the music switch follows the same
    /// order.
    /// </summary>
    public void OnSoundToggle(bool isOn)
    {
        Game.SoundManager.SoundOn = isOn;
        Game.SoundManager.ApplySoundSettings();
    }

    public void OnMusicToggle(bool isOn)
    {
        Game.SoundManager.MusicOn = isOn;
        Game.SoundManager.ApplySoundSettings();
    }

    /// <summary>
    /// Only stores the choice; this window neither schedules nor clears any notification.
    /// </summary>
    public void OnNotificationsToggle(bool isOn)
    {
        Game.Settings.NotificationsOn = isOn;
    }

    public void OnMatchView3DToggle(bool isOn)
    {
        Game.Settings.MatchView3D = isOn;
    }

    public void OnLanguageClick()
    {
        // The language choice has its own window, opened through the WindowsManager by its prefab
        // name.
        Game.WindowsManager.OpenWindow(PrefabNames.LanguageWindow);
    }

    /// <summary>
    /// The switches show the stored settings without applying them again.
    /// </summary>
    private void ShowSettings()
    {
        _soundToggle.SetIsOnWithoutNotify(Game.Settings.SoundOn);
        _musicToggle.SetIsOnWithoutNotify(Game.Settings.MusicOn);
        _notificationsToggle.SetIsOnWithoutNotify(Game.Settings.NotificationsOn);
        _matchView3DToggle.SetIsOnWithoutNotify(Game.Settings.MatchView3D);
    }
}
