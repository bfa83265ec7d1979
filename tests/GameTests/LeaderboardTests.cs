/*
 * Drives the running game through its UI to check the rating leaderboard and the manager profile
 * window. The first test sets up two clubs on the server with different ratings and countries and
 * reloads the client. It then walks the global and local boards and opens the top row's profile
 * and its line-up tab. The second test opens the player's own profile from the HUD and its rename
 * button. Widgets are read through Prefabs.Get by serialized field name, so renaming such a field
 * breaks these tests.
 */
using System.Collections.Generic;
using System.Linq;
using ManagerInfo;
using Selravex.UI;
using UI;
using UIManager;
using UnityEngine;
using Xunit;

public class LeaderboardTests
{
    public LeaderboardTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void TheTop100RanksTheManagersByRatingAndARowOpensThatManagersProfile()
    {
        // This profile is captured before the restart, so it still refers to the rival once a new
        // account is made for the test's own club.
        var rival = TestGame.Server.FindProfile(TestGame.Login);
        TestGame.Restart(newAccount: true);
        TestGame.GenerateTeam("Leaders");
        var rivalClub = rival.Data.DetailedProfile;
        // The rival's rating of 90000 is above the club's 80000, so it should rank first; their
        // countries differ, so the local board can leave it out.
        rivalClub.PvpLeague.Elo = 90000;
        rivalClub.ClubInfo.CountryId = 3;
        var club = BuildingTests.StoredClub();
        club.PvpLeague.Elo = 80000;
        club.ClubInfo.CountryId = 2;
        // The ratings and countries were edited in the server's stored profiles, so the client
        // restarts to load them.
        TestGame.Restart();

        TestGame.TapMainMenu("MenuRating");
        var window = Game.WindowsManager.GetActiveWindow<Top100Window>(PrefabNames.Top100Window);
        var top = Prefabs.Get<Top100Players>(window, "_top100Players");
        var rows = Prefabs.Get<List<TopPlayerElement>>(top, "_topPlayerElements");
        // Waits until the board's rows have been filled.
        TestGame.Require(() => rows.Count > 0, "the leaderboards");

        Assert.Equal(new[] { rivalClub.DisplayName, "Leaders" }, rows.Take(2).Select(r => Text(r, "_name")));
        Assert.Equal(new[] { "1", "2" }, rows.Take(2).Select(r => Text(r, "_pos")));
        Assert.Equal("80000", Text(Prefabs.Get<TopSelfPlayerElement>(top, "_playerElement"), "_elo"));

        // The local board holds the managers of the club's country only.
        TestGame.Tap(Prefabs.Get<SelravexUIToggle>(top, "_localToggle"));
        Assert.Equal("Leaders", Text(rows[0], "_name"));
        Assert.DoesNotContain(rows, r => Text(r, "_name") == rivalClub.DisplayName);

        TestGame.Tap(Prefabs.Get<SelravexUIToggle>(top, "_globalToggle"));
        Assert.Equal(rivalClub.DisplayName, Text(rows[0], "_name"));
        TestGame.Tap(rows[0], "OnClick");
        var profile = Profile();
        Assert.Equal(rivalClub.DisplayName, Text(profile, "_managerTeamName"));
        Assert.Equal("<b>ID</b> " + rival.Id, Text(profile, "_idText"));
        Assert.Equal("minutes_ago", Prefabs.Get<SelravexUIText>(profile, "_onlineStateText").Alias);
        // Spaces are removed so that any digit grouping in the shown rating still compares equal
        // to 90000.
        Assert.Equal("90000", Text(profile, "_ratingValueText").Replace(" ", ""));
        // Another manager's profile hides the rename control, unlike the own profile opened in the
        // next test.
        Assert.False(Prefabs.Get<GameObject>(profile, "_changeNameObj").activeSelf);

        // The line-up tab shows the manager's squad in place of the profile.
        TestGame.Tap(Prefabs.Get<List<ManagerInfoTabButton>>(profile, "_tabButtons")[1]);
        Assert.True(Prefabs.Get<GameObject>(profile, "_teamPanel").activeSelf);
        Assert.False(Prefabs.Get<GameObject>(profile, "_profilePanel").activeSelf);
        // The panel holds one cell per kicker in the rival's stored squad.
        Assert.Equal(rivalClub.Kickers.Count, Prefabs.Get<List<PlayerCellPoolComponent>>(profile, "_cells").Count);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheClubsNameInTheHudOpensTheManagersOwnProfileWhoseButtonRenamesTheClub()
    {
        TestGame.Tap("OnTeamInfoClick");
        var profile = Profile();
        Assert.Equal(Game.DetailedProfile.DisplayName, Text(profile, "_managerTeamName"));
        Assert.Equal("<b>ID</b> " + Game.DetailedProfile.ProfileId, Text(profile, "_idText"));
        Assert.True(Prefabs.Get<GameObject>(profile, "_profilePanel").activeSelf);
        Assert.False(Prefabs.Get<GameObject>(profile, "_teamPanel").activeSelf);
        // The squad's cells are built even though the team panel is hidden.
        Assert.Equal(Game.State.Team.PlayersCount, Prefabs.Get<List<PlayerCellPoolComponent>>(profile, "_cells").Count);

        TestGame.Tap(profile, "OnChangeNameClick");
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<TeamRenameWindow>(PrefabNames.TeamRenameWindow));
        Game.WindowsManager.CloseWindows();
    }

    /// <summary>The manager's profile, once the server has sent it.</summary>
    static ManagerInfoWindow Profile()
    {
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow(PrefabNames.ManagerInfo) != null, "the manager's profile");
        return Game.WindowsManager.GetActiveWindow<ManagerInfoWindow>(PrefabNames.ManagerInfo);
    }

    /// <summary>
    /// Finds the SelravexUIText held in the named field of the component and returns its current
    /// text.
    /// </summary>
    static string Text(Component owner, string field)
    {
        return Prefabs.Get<SelravexUIText>(owner, field).text;
    }
}
