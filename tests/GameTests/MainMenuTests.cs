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
        Assert.Equal(new[] { Game.InternalSettings.Paths.Wiki }, Application.OpenedURLs.Skip(opened));
        Assert.False(Object.FindObjectOfType<MainMenu>().Opened);
    }
}
