/*
 * Drives a new account through the whole tutorial against a test game and server. At each step it
 * checks which message the tutorial shows, which windows are open, which tutorial chains the
 * server profile has recorded, and how a fresh login resumes the tutorial or skips it. Three
 * private helpers read the tutorial controller's private fields and the stored profile. The one
 * test turns off the game's tutorial skip and restores it when done.
 */
using System.Linq;
using Builder;
using GameLogic;
using Selravex.UI;
using Tutorial;
using UIManager;
using UnityEngine;
using Xunit;

public class TutorialTests
{
    public TutorialTests()
    {
        TestGame.Start();
    }

    static TutorialInfoMessage Message
    {
        // Reads the controller's private _infoMessage field by its name through Prefabs.Get, so
        // Shown depends on that field name as well as on its own panel and label names.
        get { return Prefabs.Get<TutorialInfoMessage>(Game.TutorController, "_infoMessage"); }
    }

    /// <summary>The tutorial's message on screen, top or bottom; null when none shows.</summary>
    static string Shown(string panel)
    {
        // For panel "top" this reads the fields _topPanel and _topLabel. The label's Alias is
        // returned only while the panel is active in the hierarchy, so a hidden message reads as
        // null rather than as its last text.
        return Prefabs.Get<GameObject>(Message, "_" + panel + "Panel").activeInHierarchy ? Prefabs.Get<SelravexUIText>(Message, "_" + panel + "Label").Alias : null;
    }

    static Google.Protobuf.Collections.RepeatedField<string> StoredChains
    {
        // The chains are read from the server's copy of the test login's profile, not from the
        // client, so a chain counts as recorded only once the server holds it.
        get { return TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile.Tutorials; }
    }

    [Fact]
    public void ANewManagerIsLedThroughTheTeamsNameAndAFirstMatchWonAfterALevelFirstHalf()
    {
        // Other tests run with the tutorial skipped; the finally block puts that back even when an
        // assertion fails.
        TestGame.SkipTutorial = false;
        try
        {
            TestGame.Restart(newAccount: true);
            Assert.False(Game.TutorController.IsTutorialComplete);
            Assert.Equal("tutorial_team_name", Shown("top"));
            Assert.NotNull(Game.WindowsManager.GetActiveWindow<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow));

            TestGame.GenerateTeam("Pupils");
            TestGame.Require(() => StoredChains.Contains("TeamName"), "the team's name chain recorded");
            TestGame.Require(() => Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder) != null, "the builder before the tutorial match");

            // A new login goes on with the first chain not yet done.
            TestGame.Restart();
            Assert.Null(Game.WindowsManager.GetActiveWindow<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow));
            TestGame.Require(() => Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder) != null && !Game.Preloader.IsShowed, "the builder before the tutorial match again");
            Assert.Equal(BuilderType.BeforeMatch, Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder).BuilderType);
            Assert.True(Game.State.Match.PlayWithBot);
            TestGame.Require(() => Shown("top") == "tutorial_builder", "the tutorial's word on the builder");

            MatchScene.StartFromBuilder();
            // The match stops when its HUD comes up, for the tutorial's word on it, and goes on.
            MatchScene.WatchPreTimeInfo();
            TestGame.Require(() => Shown("bottom") == "tutorial_match", "the tutorial's word on the match");
            var first = MatchScene.PlayPeriod();
            // The first half must end level, with equal home and guest scores.
            Assert.Equal(first.Stats.Scores.Home, first.Stats.Scores.Guest);
            MatchScene.Continue();
            // The statistics' open clip lets the tutorial wait for the half-time builder, which shows its word.
            TestGame.Require(() => Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder) != null && Shown("top") == "tutorial_half_time", "the tutorial's word on the half-time builder");
            MatchScene.StartFromBuilder();
            var second = MatchScene.PlayPeriod();
            // When the opponent is the guest, the player's team is home, so the home score must be
            // the higher one; otherwise the guest score must be.
            bool home = Game.State.Match.OpponentTeam.IsGuest;
            Assert.True(home ? second.Stats.Scores.Home > second.Stats.Scores.Guest : second.Stats.Scores.Guest > second.Stats.Scores.Home);
            MatchScene.Continue();

            var rewards = MatchScene.Rewards();
            Assert.Equal(PlayerMatchResult.Victory, Game.State.Match.LastMatchInfo.Result);
            // Its end lets the input through again.
            var locker = Prefabs.Get<GameObject>(Game.TutorController, "_inputLocker");
            TestGame.Require(() => Game.TutorController.IsTutorialComplete && !locker.activeSelf, "the tutorial's end");
            // The stored chains must be exactly these three, in this order, with no others.
            Assert.Equal(new[] { "TeamName", "FirstMatch", "InitPush" }, StoredChains.ToArray());
            TestGame.Tap(rewards, "RightButtonClick");
            TestGame.Require(TestGame.InMain, "Main after the tutorial match");

            // Done for good: the next login starts no chain.
            TestGame.Restart();
            Assert.True(Game.TutorController.IsTutorialComplete);
            Assert.Null(Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder));
            Assert.Equal(MatchType.None, Game.State.Match.Type);
        }
        finally
        {
            TestGame.SkipTutorial = true;
        }
        // Reached only when no assertion failed; it closes the windows left open by the tutorial
        // flow.
        Game.WindowsManager.CloseWindows();
    }
}
