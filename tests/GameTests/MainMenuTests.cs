/*
 * Checks the main menu's support and wiki entries and the beta-test banner's popup. Each check
 * compares the Helpshift FAQ counter or the list of opened URLs with its value from before the
 * tap.
 */
using System.Linq;
using Helpshift;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
    public MainMenuTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void TheSupportButtonShowsTheFaqAndClosesTheMenu()
    {
        // The counter is read first so that the check sees only the increase the tap causes.
        int shown = HelpshiftSdk.GetInstance().FaqShownCount;

        TestGame.TapMainMenu("MenuSupport");
        Assert.Equal(shown + 1, HelpshiftSdk.GetInstance().FaqShownCount);
        Assert.True(HelpshiftSdk.GetInstance().IsInstalled);
        Assert.False(Object.FindObjectOfType<MainMenu>().Opened);
    }

    [Fact]
    public void TheWikiButtonOpensTheWikiAddressOfTheSettings()
    {
        int opened = Application.OpenedURLs.Count;

        TestGame.TapMainMenu("MenuWiki");
        // Skip drops the URLs opened earlier, so exactly one new address, the wiki's, must follow
        // the tap.
        Assert.Equal(new[] { Game.InternalSettings.Paths.Wiki }, Application.OpenedURLs.Skip(opened));
        Assert.False(Object.FindObjectOfType<MainMenu>().Opened);
    }

    [Fact]
    public void TheBetaTestBannersPopupLeadsToTheFaqAndTheGamesPages()
    {
        int shown = HelpshiftSdk.GetInstance().FaqShownCount, opened = Application.OpenedURLs.Count;

        TestGame.Tap(Object.FindObjectOfType<BetaTestBanner>());
        var popup = Game.WindowsManager.GetActiveWindow<BetaTestPopup>(PrefabNames.BetaTestPopup);
        TestGame.Tap(popup, "OpenHelpShift");
        Assert.Equal(shown + 1, HelpshiftSdk.GetInstance().FaqShownCount);
        // The taps follow the same order as the expected list of addresses at the end.
        foreach (string method in new[] { "OnTelegramClick", "OnVKClick", "OnFacebookClick" })
        {
            TestGame.Tap(popup, method);
        }
        var paths = Game.InternalSettings.Paths;
        Assert.Equal(new[] { paths.Telegram, paths.PageVK, paths.PageFB }, Application.OpenedURLs.Skip(opened));
        Game.WindowsManager.CloseWindows();
    }
}
