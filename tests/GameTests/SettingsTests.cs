/*
 * Drives the settings window through its own controls and checks what each change does elsewhere:
 * the muted audio sources, the values saved in PlayerPrefs, the local notifications scheduled when
 * the game pauses, and the text of the quests window after a language change. Windows are opened
 * by tapping the game's buttons, and private fields are read through Prefabs.Get. Each test ends
 * in a finally block that switches everything back on or back to English, because the later tests
 * run in the same game and expect those settings.
 */
using System.Linq;
using SelravexNotifications;
using UIManager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests
{
    public SettingsTests()
    {
        TestGame.Start();
    }

    /// <summary>Opens the settings by the main menu's button.</summary>
    static SettingsWindow OpenSettings()
    {
        TestGame.TapMainMenu("MenuSettings");
        return Game.WindowsManager.GetActiveWindow<SettingsWindow>(PrefabNames.SettingsWindow);
    }

    /// <summary>
    /// Reads the toggle held in the window's private field of that name, so a test can both read
    /// its isOn state and tap it.
    /// </summary>
    static SelravexUIToggle Toggle(SettingsWindow window, string field)
    {
        return Prefabs.Get<SelravexUIToggle>(window, field);
    }

    /// <summary>What the device has scheduled once the game goes to the background; it comes back at once.</summary>
    static string[] ScheduledOnPause()
    {
        // The notification manager's private device object, whose Scheduled keys are the
        // notifications it holds.
        var device = Prefabs.Get<SelravexLocalPushStandalone>(Game.LocalNotifications, "_localNotification");
        // Pausing is what makes the game schedule its notifications. The keys are copied to an
        // array before resuming, and resuming leaves the game in the foreground for the steps that
        // follow.
        EngineLoop.SendApplicationMessage("OnApplicationPause", true);
        var scheduled = device.Scheduled.Keys.ToArray();
        EngineLoop.SendApplicationMessage("OnApplicationPause", false);
        return scheduled;
    }

    [Fact]
    public void SoundsAndNotificationsAreSwitchedAndKept()
    {
        var window = OpenSettings();
        try
        {
            Assert.True(Toggle(window, "_soundToggle").isOn);
            // With notifications on, pausing schedules at least the notification keyed
            // "push_3_day".
            Assert.Contains("push_3_day", ScheduledOnPause());

            TestGame.Tap(Toggle(window, "_soundToggle"));
            TestGame.Tap(Toggle(window, "_musicToggle"));
            TestGame.Tap(Toggle(window, "_notificationsToggle"));

            // The sound manager's first two audio sources are both muted, and both settings are
            // saved as 0 in PlayerPrefs.
            var sources = Game.SoundManager.GetComponents<AudioSource>();
            Assert.True(sources[0].mute);
            Assert.True(sources[1].mute);
            Assert.Equal(0, PlayerPrefs.GetInt("SoundOn"));
            Assert.Equal(0, PlayerPrefs.GetInt("MusicOn"));
            // With notifications off, pausing schedules nothing at all.
            Assert.Empty(ScheduledOnPause());

            // Opened again, the window shows what was kept.
            Game.WindowsManager.CloseWindows();
            window = OpenSettings();
            Assert.False(Toggle(window, "_soundToggle").isOn);
            Assert.False(Toggle(window, "_musicToggle").isOn);
            Assert.False(Toggle(window, "_notificationsToggle").isOn);
        }
        finally
        {
            // Switched on again for the tests after this one.
            foreach (var field in new[] { "_soundToggle", "_musicToggle", "_notificationsToggle" })
            {
                // Only toggles that are off are tapped, so a toggle that is already on is not
                // switched off again.
                if (!Toggle(window, field).isOn)
                {
                    TestGame.Tap(Toggle(window, field));
                }
            }
            Game.WindowsManager.CloseWindows();
        }
        // Checked after the window has closed: the sound stays on once the settings are put back.
        Assert.False(Game.SoundManager.GetComponents<AudioSource>()[0].mute);
    }

    [Fact]
    public void TheLanguageChosenIsShownAndKept()
    {
        // The daily progress text is read in English first, to compare it with the German one
        // later.
        var quests = QuestTests.OpenQuests();
        var progress = Prefabs.Get<Text>(Prefabs.Get<QuestsPanel>(quests, "_dailyTasksPanel"), "_packProgressTxt");
        string english = progress.text;
        Assert.StartsWith("Daily quests: ", english);
        try
        {
            var settings = OpenSettings();
            TestGame.Tap(Prefabs.Get<SelravexUIButton>(settings, "_languageButton"));
            var languages = (LanguageWindow)Game.WindowsManager.GetCurrentPopup();
            var boxes = languages.GetComponentsInChildren<LanguageBox>();
            Assert.Equal(10, boxes.Length);

            // A choice cancelled changes nothing.
            TestGame.Tap(boxes.First(b => b.Language == SystemLanguage.Russian), "OnClick");
            TestGame.Tap(languages, "CancelClick");
            Assert.Equal(SystemLanguage.English, Localization.Language);

            TestGame.Tap(Prefabs.Get<SelravexUIButton>(settings, "_languageButton"));
            languages = (LanguageWindow)Game.WindowsManager.GetCurrentPopup();
            // After the cancel, the check mark is still on English.
            Assert.True(languages.GetComponentsInChildren<LanguageBox>().First(b => b.Language == SystemLanguage.English).IconCheckIsActive);
            TestGame.Tap(languages.GetComponentsInChildren<LanguageBox>().First(b => b.Language == SystemLanguage.German), "OnClick");
            TestGame.Tap(languages, "OkClick");

            Assert.Equal(SystemLanguage.German, Localization.Language);
            // The choice is saved in PlayerPrefs as the SystemLanguage value cast to int.
            Assert.Equal((int)SystemLanguage.German, PlayerPrefs.GetInt("Language"));
            // The menu's button closed the quests, which show the new language when opened again.
            Game.WindowsManager.CloseWindows();
            quests = QuestTests.OpenQuests();
            progress = Prefabs.Get<Text>(Prefabs.Get<QuestsPanel>(quests, "_dailyTasksPanel"), "_packProgressTxt");
            // Only the prefix is translated, so the rest of the text, such as the progress count,
            // is the same as in English.
            Assert.Equal(english.Replace("Daily quests: ", "Tägliche Aufgaben: "), progress.text);
        }
        finally
        {
            // English is set back directly, wherever the test stopped, so the tests after this one
            // see English.
            Localization.SetLanguage(SystemLanguage.English);
            Game.WindowsManager.CloseWindows();
        }
    }
}
