/*
 * Checks that the league window, the leagues carousel and the main menu's VIP and manager-level
 * bars show the values stored in the server profile. LogInWith builds each case: it makes a fresh
 * account, writes the league, rating, VIP and manager fields straight into the server's stored
 * profile, then restarts so the client's login loads them. PromoTests also uses LogInWith. The
 * Text and OpenMainMenu helpers read label strings and find the menu after the HUD's tap.
 */
using PvpLeague;
using Selravex.UI;
using UIManager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RankTests
{
    public RankTests()
    {
        TestGame.Start();
    }

    /// <summary>A new club whose stored league, rating, VIP points and manager level are these, logged in again.</summary>
    public static void LogInWith(int league, int elo, int vipPoints, int vipLevel, int managerLevel, int managerXp)
    {
        // A new account first, so no state from earlier tests reaches the profile being edited.
        TestGame.Restart(newAccount: true);
        TestGame.GenerateTeam("Rank Club");
        // The stored profile is edited after the team exists and before the second Restart, so the
        // login in that restart is what brings these values to the client.
        var stored = TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile;
        stored.PvpLeague.LeagueLevel = league;
        stored.PvpLeague.Elo = elo;
        stored.ClubInfo.VipPoints = vipPoints;
        stored.ClubInfo.VipLevel = vipLevel;
        stored.ClubInfo.ManagerLevel = managerLevel;
        stored.ClubInfo.ManagerXp = managerXp;
        TestGame.Restart();
    }

    /// <summary>The main menu, opened by the HUD's menu button.</summary>
    static MainMenu OpenMainMenu()
    {
        TestGame.Tap("OnMainMenuClick");
        // The menu is looked up in the scene after the tap rather than kept from an earlier one.
        return Object.FindObjectOfType<MainMenu>();
    }

    /// <summary>
    /// Reads the string of a named Text field on the given component.
    /// </summary>
    static string Text(Component part, string field)
    {
        return Prefabs.Get<Text>(part, field).text;
    }

    [Fact]
    public void TheLeagueWindowsAndTheRankBarsShowTheProfile()
    {
        LogInWith(league: 2, elo: 450, vipPoints: 600, vipLevel: 2, managerLevel: 3, managerXp: 120);

        TestGame.TapBottomMenu(PrefabNames.PvpLeagueWindow);
        var league = Game.WindowsManager.GetActiveWindow<PvpLeagueWindow>(PrefabNames.PvpLeagueWindow);
        Assert.Equal("upper_league_2", Prefabs.Get<SelravexUIText>(league, "_leagueInfoText").Alias);
        Assert.Equal("<color=orange>450</color> / 900", Text(league, "_points"));

        // The leagues' window starts at the club's and goes round them all.
        TestGame.Tap(league, "LeagueInfoOnClick");
        var leagues = Game.WindowsManager.GetActiveWindow<PvpLeagueInfoWindow>(PrefabNames.PvpLeagueInfoWindow);
        Assert.Equal("league_2", Prefabs.Get<SelravexUIText>(leagues, "_leagueName").Alias);
        Assert.Equal("400+", Text(leagues, "_leagueRatingText"));
        // Traced from league 2: two Prev taps reach league 0, whose rating label shows the
        // tutorial_league alias. A third Prev wraps to league_5, and Next wraps back to league_0.
        TestGame.Tap(leagues, "OnPrevClick");
        TestGame.Tap(leagues, "OnPrevClick");
        Assert.Equal("tutorial_league", Prefabs.Get<SelravexUIText>(leagues, "_leagueRatingText").Alias);
        TestGame.Tap(leagues, "OnPrevClick");
        Assert.Equal("league_5", Prefabs.Get<SelravexUIText>(leagues, "_leagueName").Alias);
        TestGame.Tap(leagues, "OnNextClick");
        Assert.Equal("league_0", Prefabs.Get<SelravexUIText>(leagues, "_leagueName").Alias);
        Game.WindowsManager.CloseWindows();

        var menu = OpenMainMenu();
        var vip = menu.GetComponentInChildren<VipRankBar>();
        Assert.Equal("VIP 2", Text(vip, "_rankLabel"));
        Assert.Equal("600 / 1500", Text(vip, "_rankScoresLabel"));
        var level = menu.GetComponentInChildren<ManagerLevelBar>();
        Assert.Equal("3", Text(level, "_rankLabel"));
        Assert.Equal("120 / 500", Text(level, "_rankScoresLabel"));
        // The manager bar's fill is the ratio of the two label numbers: 120 / 500 = 0.24, checked
        // to 3 decimal places.
        Assert.Equal(0.24f, Prefabs.Get<SelravexUIImage>(level, "_bar").fillAmount, 3);
    }

    [Fact]
    public void TheTopLeagueShowsTheRatingAlone()
    {
        LogInWith(league: 5, elo: 2600, vipPoints: 0, vipLevel: 0, managerLevel: 1, managerXp: 0);

        TestGame.TapBottomMenu(PrefabNames.PvpLeagueWindow);
        var league = Game.WindowsManager.GetActiveWindow<PvpLeagueWindow>(PrefabNames.PvpLeagueWindow);
        Assert.Equal("upper_league_5", Prefabs.Get<SelravexUIText>(league, "_leagueInfoText").Alias);
        Assert.Equal("<color=orange>2600</color>", Text(league, "_points"));
        Game.WindowsManager.CloseWindows();
        Assert.Equal("VIP 0", Text(OpenMainMenu().GetComponentInChildren<VipRankBar>(), "_rankLabel"));
    }
}
