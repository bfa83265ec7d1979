/*
 * Checks how the program starts and how it recovers. It covers the logged-in Main scene, a new
 * account naming its club, each menu and HUD button opening its window, and the popups for a
 * refused login, a kick and a lost connection. The failure tests point the game at a second test
 * server, then point it back at the main one in a finally block, so the retry from each popup can
 * reach Main again. The assembly attribute turns off parallel runs, because the tests drive one
 * game through shared static objects such as Game and TestGame.
 */
using Selravex.UI;
using UIManager;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    public StartTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void TheProgramStartsInMainLoggedIn()
    {
        Assert.Equal(Scenes.Main, SceneManager.GetActiveScene().name);
        Assert.NotNull(Game.Profile);
        // The server lists the test login's profile as online.
        Assert.True(TestGame.Server.FindProfile(TestGame.Login).Online);
    }

    [Fact]
    public void ANewManagerNamesTheClubAndGetsTheGeneratedSquad()
    {
        // A new account has no players, so Main opens the team generation window by itself.
        TestGame.Restart(newAccount: true);
        Assert.Equal(0, Game.State.Team.PlayersCount);
        // Main opens it by itself for a club with no players.
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow));

        TestGame.GenerateTeam("Rovers");

        // The profile stored on the server for the test login.
        var stored = TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile;
        Assert.Equal("Rovers", Game.State.Team.Name);
        Assert.Equal(stored.Kickers.Count, Game.State.Team.PlayersCount);
        // The generated squad holds two goalkeepers.
        Assert.Equal(2, Game.State.Team.GKCount);
        Assert.Null(Game.WindowsManager.GetActiveWindow<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow));
    }

    [Fact]
    public void EachButtonOfMainOpensItsWindow()
    {
        foreach (var window in new[] { PrefabNames.TeamWindow, PrefabNames.TransferWindow, PrefabNames.QuestsWindow, PrefabNames.MatchCentre, PrefabNames.PvpLeagueWindow })
        {
            TestGame.TapBottomMenu(window);
            TestGame.Require(() => Game.WindowsManager.GetActiveWindow(window) != null, window + " from the bottom menu");
            Game.WindowsManager.CloseWindows();
            TestGame.RunFrames(1);
        }
        foreach (var (window, button) in new[] { (PrefabNames.ManagerInfo, "MenuProfile"), (PrefabNames.SettingsWindow, "MenuSettings"), (PrefabNames.Top100Window, "MenuRating") })
        {
            TestGame.TapMainMenu(button);
            // The wait also needs the preloader hidden before the window counts as opened.
            TestGame.Require(() => Game.WindowsManager.GetActiveWindow(window) != null && !Game.Preloader.IsShowed, window + " from the main menu");
            Game.WindowsManager.CloseWindows();
            TestGame.RunFrames(1);
        }
        foreach (var (window, handler) in new[] { (PrefabNames.ManagerInfo, "OnTeamInfoClick"), (PrefabNames.Shop, "OnMoneyClick"), (PrefabNames.Shop, "OnExpClick"), (PrefabNames.Shop, "OnProClick"), (PrefabNames.Shop, "OnBoosterClick"), (PrefabNames.Shop, "OnShopClick") })
        {
            TestGame.Tap(handler);
            TestGame.Require(() => Game.WindowsManager.GetActiveWindow(window) != null && !Game.Preloader.IsShowed, window + " from the HUD's " + handler);
            Game.WindowsManager.CloseWindows();
            TestGame.RunFrames(1);
        }
    }

    [Fact]
    public void AnEmptyTeamNameIsRefusedAndTheClubNamedAfterIsNotAskedForAgain()
    {
        TestGame.Restart(newAccount: true);
        var window = Game.WindowsManager.GetActiveWindow<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow);
        // A name made of spaces only.
        window.GetComponentInChildren<SelravexUIInput>(true).text = "  ";

        TestGame.Tap(window, "OnSaveClick");
        TestGame.RunFrames(10);

        // The popup refuses the name, and neither the client nor the server has any players.
        Assert.Equal("command_name_empty", TestGame.Popup.UiText.Alias);
        Assert.Equal(0, Game.State.Team.PlayersCount);
        Assert.Empty(TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile.Kickers);

        // The popup's button brings the window back; once the club is named there, it closes.
        TestGame.Tap(TestGame.Popup, "RightButtonClick");
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow));
        TestGame.GenerateTeam("Second Thoughts");
        Assert.Null(Game.WindowsManager.GetActiveWindow<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow));
    }

    [Fact]
    public void ALoginThatTheServerRefusesEndsInTheLoginError()
    {
        // A server started with "closed"; the using block disposes of it when the block ends.
        using (var closed = TestGame.StartServer("closed"))
        {
            TestGame.PointAt(closed.Port);
            try
            {
                // Starting over makes the game log in against the closed server.
                Game.Reinit.StartReinit();
                TestGame.Require(() => TestGame.Popup != null && TestGame.Popup.UiText.Alias == "login_error", "the login error");
                Assert.Equal(Scenes.Login, SceneManager.GetActiveScene().name);
                Assert.Null(Game.Profile);
            }
            finally
            {
                // The game is pointed back at the main server in any case, so the popup's retry
                // and the later tests reach it.
                TestGame.PointAt(TestGame.Server.Port);
            }
        }

        // Its button starts the game over.
        TestGame.Tap(TestGame.Popup, "RightButtonClick");
        TestGame.Require(TestGame.InMain, "the Main scene after the retry");
    }

    [Fact]
    public void AKickEndsInItsPopupAndTheGameStartsOver()
    {
        // The server ends the session with the reason that another session has logged in.
        TestGame.Server.Kick(TestGame.Server.FindProfile(TestGame.Login), common.KickReason.AnotherSessionLogin);

        TestGame.Require(() => TestGame.Popup != null && TestGame.Popup.UiText.Alias == "login_another_session", "the kick popup");
        // The kick leaves the game disconnected until the popup's button starts it over.
        Assert.False(Game.SFS11X11Connection.IsConnected);
        TestGame.Tap(TestGame.Popup, "RightButtonClick");
        TestGame.Require(TestGame.InMain, "the Main scene after the kick");
    }

    [Fact]
    public void ALostConnectionEndsInThePingErrorAndTheGameStartsOver()
    {
        using (var lost = TestGame.StartServer())
        {
            TestGame.PointAt(lost.Port);
            try
            {
                // The restart goes to a second server, which the using block then disposes of. The
                // ping error awaited below follows the loss of that server.
                TestGame.Restart();
            }
            finally
            {
                TestGame.PointAt(TestGame.Server.Port);
            }
        }

        TestGame.Require(() => TestGame.Popup != null && TestGame.Popup.UiText.Alias == "ping_error", "the ping error");
        TestGame.Tap(TestGame.Popup, "RightButtonClick");
        TestGame.Require(TestGame.InMain, "the Main scene after the lost connection");
    }
}
