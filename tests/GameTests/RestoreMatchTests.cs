using Builder;
using UnityEngine.SceneManagement;
using Xunit;

public class RestoreMatchTests
{
    public RestoreMatchTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void AMatchSetUpBeforeANewLoginIsRestoredToItsBuilderAndPlayedOn()
    {
        MatchScene.InLeague(0, 0);
        var choose = MatchScene.FindBots();
        string opponent = MatchScene.Offered(choose)[0];
        MatchScene.Choose(choose, 0);

        // The game starts over, as after a lost connection; the login brings the match back.
        TestGame.Restart();
        TestGame.Require(() => Builder != null && !Game.Preloader.IsShowed, "the restored builder");
        Assert.Equal(Scenes.Main, SceneManager.GetActiveScene().name);
        Assert.Equal(BuilderType.BeforeMatch, Builder.BuilderType);
        Assert.Equal(GameLogic.MatchType.PvPLeague, Game.State.Match.Type);
        Assert.Equal(opponent, Game.State.Match.OpponentTeam.Name);
        Assert.Equal(GameServer.Handlers.PvpHandlers.MatchOf(TestGame.Server.FindProfile(TestGame.Login)).Id, Game.State.Match.CurrentMatchId);

        WorldTournamentTests.PlayFromBuilder();
        TestGame.Tap(MatchScene.Rewards(), "RightButtonClick");
        TestGame.Require(TestGame.InMain, "Main after the rewards");
        Assert.Null(GameServer.Handlers.PvpHandlers.MatchOf(TestGame.Server.FindProfile(TestGame.Login)));
        Game.WindowsManager.CloseWindows();
    }

    static TeamBuilder Builder
    {
        get { return Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder); }
    }
}
