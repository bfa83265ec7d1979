using selrizo;
using UnityEngine;
using Xunit;

public class CheatPanelTests
{
    public CheatPanelTests()
    {
        TestGame.Start();
    }

    static DetailedProfile Stored
    {
        get { return TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile; }
    }

    [Fact]
    public void ATestersLoginHasTheCheatPanelWhoseButtonsAddResourcesAndResetTheClub()
    {
        // An ordinary login's panel is gone once its profile has come.
        Assert.Null(Game.CheatPanel);
        Assert.Null(Object.FindObjectOfType<CheatPanel>());

        // The server's settings list this login as a tester's: at its next login it sees the panel.
        var testers = TestGame.Server.Settings.CheatLogins;
        testers.Add(TestGame.Login);
        try
        {
            TestGame.Restart();
            var panel = Game.CheatPanel;
            Assert.True(panel.gameObject.activeInHierarchy);
            long money = Game.ClubInfo.Money, xp = Game.ClubInfo.Xp, boosters = Game.ClubInfo.Boosters;

            TestGame.Tap(panel, "OnAddResourcesClick");
            TestGame.Require(() => Game.ClubInfo.Money == money + Prefabs.Get<long>(panel, "_money"), "the added money");
            Assert.Equal(xp + Prefabs.Get<long>(panel, "_xp"), Game.ClubInfo.Xp);
            Assert.Equal(boosters + Prefabs.Get<long>(panel, "_boosters"), Game.ClubInfo.Boosters);
            Assert.Equal(Game.ClubInfo.Money, Stored.ClubInfo.Money);
            Assert.Equal(Game.ClubInfo.Xp, Stored.ClubInfo.Xp);
            Assert.Equal(Game.ClubInfo.Boosters, Stored.ClubInfo.Boosters);

            // The reset leaves a new, empty club, which the next login loads.
            TestGame.Tap(panel, "OnResetProfileClick");
            TestGame.Require(() => Game.ClubInfo.Money == 0, "the reset money");
            Assert.Equal(0, Game.ClubInfo.Xp);
            Assert.Equal(0, Game.ClubInfo.Boosters);
            Assert.Empty(Stored.Kickers);
            Assert.Equal(0, Stored.ClubInfo.Money);
        }
        finally
        {
            testers.Remove(TestGame.Login);
        }
    }
}
