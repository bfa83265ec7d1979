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
        var rival = TestGame.Server.FindProfile(TestGame.Login);
        TestGame.Restart(newAccount: true);
        TestGame.GenerateTeam("Leaders");
        var rivalClub = rival.Data.DetailedProfile;
        rivalClub.PvpLeague.Elo = 90000;
        rivalClub.ClubInfo.CountryId = 3;
        var club = BuildingTests.StoredClub();
        club.PvpLeague.Elo = 80000;
        club.ClubInfo.CountryId = 2;
        TestGame.Restart();

        var window = TestGame.Open<Top100Window>(PrefabNames.Top100Window);
        var top = MatchCentreTests.Field<Top100Players>(window, "_top100Players");
        var rows = MatchCentreTests.Field<List<TopPlayerElement>>(top, "_topPlayerElements");
        TestGame.Require(() => rows.Count > 0, "the leaderboards");

        Assert.Equal(new[] { rivalClub.DisplayName, "Leaders" }, rows.Take(2).Select(r => Text(r, "_name")));
        Assert.Equal(new[] { "1", "2" }, rows.Take(2).Select(r => Text(r, "_pos")));
        Assert.Equal("80000", Text(MatchCentreTests.Field<TopSelfPlayerElement>(top, "_playerElement"), "_elo"));

        // The local board holds the managers of the club's country only.
        MatchCentreTests.Field<SelravexUIToggle>(top, "_globalToggle").isOn = false;
        top.OnToggleChange();
        Assert.Equal("Leaders", Text(rows[0], "_name"));
        Assert.DoesNotContain(rows, r => Text(r, "_name") == rivalClub.DisplayName);

        MatchCentreTests.Field<SelravexUIToggle>(top, "_globalToggle").isOn = true;
        top.OnToggleChange();
        WireProfile();
        rows[0].OnClick();
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow(PrefabNames.ManagerInfo) != null, "the manager's profile");

        var profile = Game.WindowsManager.GetActiveWindow<ManagerInfoWindow>(PrefabNames.ManagerInfo);
        Assert.Equal(rivalClub.DisplayName, Text(profile, "_managerTeamName"));
        Assert.Equal("<b>ID</b> " + rival.Id, Text(profile, "_idText"));
        Assert.Equal("minutes_ago", MatchCentreTests.Field<SelravexUIText>(profile, "_onlineStateText").Alias);
        Assert.Equal("90000", Text(profile, "_ratingValueText").Replace(" ", ""));
        Assert.Equal(rivalClub.Kickers.Count, MatchCentreTests.Field<List<PlayerCellPoolComponent>>(profile, "_cells").Count);
        Game.WindowsManager.CloseWindows();
    }

    static string Text(Component owner, string field)
    {
        return MatchCentreTests.Field<SelravexUIText>(owner, field).text;
    }

    /// <summary>
    /// The manager's profile as its prefab holds it: the profile and line-up tabs, and the shirt on the
    /// squad's player cards.
    /// </summary>
    static void WireProfile()
    {
        var tabs = MatchCentreTests.Field<List<ManagerInfoTabButton>>(Game.AssetsManager.GetPrefab<ManagerInfoWindow>(PrefabNames.ManagerInfo), "_tabButtons");
        if (tabs.Count == 0)
        {
            for (int i = 0; i < 2; i++)
            {
                var tab = new GameObject("Tab" + i);
                tab.AddComponent<SelravexUIToggle>();
                tabs.Add(tab.AddComponent<ManagerInfoTabButton>());
            }
        }
        var cell = Game.AssetsManager.GetPrefab<PlayerCellPoolComponent>(PrefabNames.PlayerCell).gameObject;
        var data = cell.GetComponent<PlayerCellData>() ?? cell.AddComponent<PlayerCellData>();
        if (data.PlayerShirt == null)
        {
            var shirt = new GameObject("Shirt");
            shirt.transform.SetParent(cell.transform, false);
            data.PlayerShirt = shirt.AddComponent<ShirtItem>();
        }
    }
}
