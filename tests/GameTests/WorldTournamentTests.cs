/*
 * Drives the world tour through the game's own windows in two xUnit tests. In the first, an
 * overpowered club wins a country's bracket and moves on to the next country. In the second, a
 * hopeless club loses and then pays boosters to skip the cooldown. Each test builds a fresh club
 * with NewClub, opens the schedule window from the match centre, and plays matches with PlayMatch
 * and AfterRewards, which hand back the reopened schedule after each return to Main. PlayMatch
 * presses the builder's buttons period by period through PlayFromBuilder and StartFromBuilder.
 * Manager and Schedule query the game each time they are read, so they always reflect the current
 * state.
 */
using System.Linq;
using MatchCentre;
using Selravex.UI;
using Tournament;
using UnityEngine;
using Xunit;

public class WorldTournamentTests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so TestGame.Start runs before each of them.
    /// </summary>
    public WorldTournamentTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void TheWorldTourCardOpensTheCountrysBracketWhoseFinalTakesTheClubToTheNextCountry()
    {
        // Every kicker at level 60 with all skills at 99 makes the simulated matches wins; the
        // second test uses 1 and 1 to make sure it loses.
        NewClub("Tourists", c => Squad(c, 60, 99));
        var window = OpenSchedule();
        Assert.Equal("country_gb", Prefabs.Get<SelravexUIText>(window, "_title").Alias);
        // Each stage shows its round's prizes.
        var stages = Prefabs.Get<System.Collections.Generic.List<TournamentStageItem>>(window, "_stageItems");
        // Stage items line up with rounds by index, so stage i's reward texts must equal round i's
        // resource rewards, formatted with ToStringNumber and in the same order.
        for (int stage = 0; stage < Manager.CurrentTournamentParam.Rounds.Count; stage++)
        {
            Assert.Equal(Manager.CurrentTournamentParam.GetRound(stage).Rewards.Where(r => r.IsResourceType).Select(r => r.Amount.ToStringNumber()),
                stages[stage].GetComponentsInChildren<RewardItem>().Select(item => Prefabs.Get<SelravexUIText>(item, "_value").text));
        }
        Assert.Equal(TournamentPlayerStatus.InGame, Manager.CurrentPlayerStatus);
        // The stage starts at 1 and drops to 0 after the first win, so the next match played is
        // the bracket's final.
        Assert.Equal(1, Manager.PlayerLastStage);
        var opponent = Manager.PlayerOpponent.TeamInfo;
        Assert.True(opponent.ProfileId < 0);
        Assert.Equal(opponent.DisplayName, Prefabs.Get<SelravexUIText>(Prefabs.Get<TournamentOpponentInfoBox>(window, "_opponentInfo"), "_name").text);
        Assert.Equal("start", StateButton(window));

        // The club far stronger than the country's teams wins the semi-final, and its round's reward.
        long money = Game.ClubInfo.Money;
        PlayMatch(window);
        Assert.Equal(opponent.DisplayName, Game.State.Match.LastMatchInfo.Opponent.Name);
        Assert.Equal(GameLogic.PlayerMatchResult.Victory, Game.State.Match.LastMatchInfo.Result);
        // The reward is already paid by the time the rewards screen shows, which is before
        // AfterRewards taps its button.
        Assert.Equal(money + Manager.CurrentTournamentParam.GetRound(1).Rewards.First(r => r.ResourceType == selrizo.ResourceType.Money).Amount, Game.ClubInfo.Money);
        window = AfterRewards();
        Assert.Equal(0, Manager.PlayerLastStage);
        Assert.True(Manager.GetStageRewarded(1));
        Assert.False(Manager.GetStageRewarded(0));
        // Both pairs, indexed 1 and 2, must be finished once the club's semi-final is over.
        Assert.Equal(selrizo.MatchState.Finished, Manager.GetPair(1).MatchState);
        Assert.Equal(selrizo.MatchState.Finished, Manager.GetPair(2).MatchState);

        // This is the final at stage 0; winning it sets the status to Win and counts one won
        // tournament.
        PlayMatch(window);
        window = AfterRewards();
        Assert.Equal(TournamentPlayerStatus.Win, Manager.CurrentPlayerStatus);
        Assert.Equal(1, Manager.WonTournamentsCount);
        Assert.Equal("you_win", Prefabs.Get<SelravexUIText>(window, "_stateText").Alias);
        Assert.Equal("continue", StateButton(window));

        // Its button joins the next country's bracket and closes the window.
        TestGame.Tap(window, "OnStateBtnClick");
        // Waits for the schedule to close and the preloader to hide before reading the new
        // country.
        TestGame.Require(() => Schedule == null && !Game.Preloader.IsShowed, "the next country joined");
        Assert.Equal("country_es", Manager.CurrentCountryParam.alias);
        Assert.Equal(TournamentPlayerStatus.InGame, Manager.CurrentPlayerStatus);
        Assert.Equal(1, Manager.PlayerLastStage);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void ALostMatchWaitsOutTheCooldownUnlessTheClubPaysBoostersToSkipIt()
    {
        NewClub("Visitors", c =>
        {
            // Five boosters fall short of the skip here, since the test expects the
            // NotEnoughBoosters window when the skip is tapped.
            Squad(c, 1, 1);
            c.ClubInfo.Boosters = 5;
        });
        PlayMatch(OpenSchedule());
        Assert.Equal(GameLogic.PlayerMatchResult.Defeat, Game.State.Match.LastMatchInfo.Result);
        var window = AfterRewards();
        Assert.Equal(TournamentPlayerStatus.Lose, Manager.CurrentPlayerStatus);
        // Treats the cooldown as CooldownMT scaled by 60, allowing 60 less for time spent playing;
        // for example, a CooldownMT of 30 requires more than 1740.
        Assert.True(Manager.CooldownTime > Game.Parameters.WorldTourParameters.Options.CooldownMT * 60 - 60);
        Assert.True(Prefabs.Get<WorldTournamentRecomendedInfo>(window, "_recomendedInfo").gameObject.activeSelf);
        Assert.Equal("pvp_tournament_skip_btn", StateButton(window));

        TestGame.Tap(window, "OnStateBtnClick");
        // One frame lets the popup open before it is looked up.
        TestGame.RunFrames(1);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow(PrefabNames.NotEnoughBoosters));
        Game.WindowsManager.CloseWindows();

        // With the boosters, the skip joins a new bracket of the same country at once.
        MatchCentreTests.SetClub(2, c => c.ClubInfo.Boosters = 30);
        // The status must still be Lose after the club gains boosters, so it is the skip below,
        // not the change, that starts the new bracket.
        Assert.Equal(TournamentPlayerStatus.Lose, Manager.CurrentPlayerStatus);
        window = OpenSchedule();
        TestGame.Tap(window, "OnStateBtnClick");
        TestGame.Require(() => Manager.CurrentPlayerStatus == TournamentPlayerStatus.InGame, "the new bracket");
        Assert.Equal("country_gb", Manager.CurrentCountryParam.alias);
        // A negative cooldown is what the test expects once the skip has cleared the wait.
        Assert.True(Manager.CooldownTime < 0);
        Assert.Equal("start", StateButton(window));
        long boosters = BuildingTests.StoredClub().ClubInfo.Boosters;
        // The stored club must hold 30 minus the skip cost; a cost of 10, for example, would leave
        // 20.
        Assert.Equal(30 - Game.Parameters.WorldTourParameters.Options.SkipCooldownCost, boosters);
        // The payment reaches the client and the HUD's count.
        var hud = Prefabs.Get<MainHUDResource>(Object.FindObjectOfType<MainHUD>(), "_boostersRes");
        // Waited on rather than asserted at once, because the HUD's text may update some frames
        // after the payment.
        TestGame.Require(() => Prefabs.Get<SelravexUIText>(hud, "_text").text == boosters.ToStringNumber(), "the HUD's boosters");
        Assert.Equal(boosters, Game.ClubInfo.Boosters);
        Game.WindowsManager.CloseWindows();
    }

    /// <summary>A new manager's club, its stadium open to the match centre, with setup's changes.</summary>
    internal static void NewClub(string name, System.Action<selrizo.DetailedProfile> setup)
    {
        // Restarting with a new account means no bracket, money or boosters carry over from an
        // earlier test.
        TestGame.Restart(newAccount: true);
        TestGame.GenerateTeam(name);
        MatchCentreTests.SetClub(3, setup);
    }

    /// <summary>The bottom menu's tournaments button and the match centre's world tour card: its country's schedule.</summary>
    internal static WorldTournamentScheduleWindow OpenSchedule()
    {
        TestGame.TapBottomMenu(PrefabNames.MatchCentre);
        var centre = Game.WindowsManager.GetActiveWindow<MatchCentreWindow>(PrefabNames.MatchCentre);
        TestGame.Tap(Prefabs.Get<WorldTourCard>(centre, "_worldTourCard"), "OnClick");
        TestGame.Require(() => Schedule != null, "the world tour's schedule");
        return Schedule;
    }

    /// <summary>The schedule's start button: the builder, and the match played through to its rewards.</summary>
    static void PlayMatch(WorldTournamentScheduleWindow window)
    {
        TestGame.Tap(window, "OnStateBtnClick");
        // Waits until the builder is up and the preloader hidden, then checks that the match being
        // set up is the world tour's PvE type.
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow(PrefabNames.TeamBuilder) != null && !Game.Preloader.IsShowed, "the builder before the match");
        Assert.Equal(GameLogic.MatchType.PvEWorldTour, Game.State.Match.Type);
        PlayFromBuilder();
        // Called once the last period is over, so the rewards screen is reached before PlayMatch
        // returns; AfterRewards calls it again to get the right button.
        MatchScene.Rewards();
    }

    /// <summary>The rewards' button: Main, with the match centre and the schedule back.</summary>
    static WorldTournamentScheduleWindow AfterRewards()
    {
        TestGame.Tap(MatchScene.Rewards().RightButton);
        // Requires both a return to Main and the schedule reopened before handing the window back.
        TestGame.Require(() => TestGame.InMain() && Schedule != null, "the schedule after the match");
        return Schedule;
    }

    static string StateButton(Component window)
    {
        // Compares the label's alias, a key such as start or continue, rather than its shown text.
        return Prefabs.Get<SelravexUIText>(window, "_stateBtnText").Alias;
    }

    static WorldTournamentManager Manager
    {
        get { return Game.State.WorldTournamentManager; }
    }

    static WorldTournamentScheduleWindow Schedule
    {
        get { return Game.WindowsManager.GetActiveWindow<WorldTournamentScheduleWindow>(PrefabNames.WorldTournamentScheduleWindow); }
    }

    /// <summary>The builder's start, each period shown and skipped, to the rewards.</summary>
    internal static void PlayFromBuilder()
    {
        StartFromBuilder();
        // Runs one period per pass until the match's last period has been played.
        while (true)
        {
            MatchScene.PlayPeriod();
            // IsItLastTime is read before Continue; when true the loop ends, otherwise the builder
            // returns for the next period and is started again.
            bool last = Game.State.Match.IsItLastTime;
            MatchScene.Continue();
            if (last)
            {
                return;
            }
            StartFromBuilder();
        }
    }

    /// <summary>
    /// The builder's best line-up and its start button, as MatchScene presses them; a line-up that the
    /// builder finds short of the best scheme's (a footballer hurt in the last match) is started as it
    /// is, with the warning's continue button.
    /// </summary>
    static void StartFromBuilder()
    {
        var builder = Game.WindowsManager.GetActiveWindow<Builder.TeamBuilder>(PrefabNames.TeamBuilder);
        // The next period's number is captured before any button is pressed, so the wait below can
        // look for that period's record.
        var time = Game.State.Match.NextTimeNumber;
        // Only the before-match builder gets the first button pressed; between periods only the
        // start button is.
        if (builder.BuilderType == Builder.BuilderType.BeforeMatch)
        {
            TestGame.Tap(Prefabs.Get<WindowButton>(builder, "_btnFirst"));
        }
        TestGame.Tap(Prefabs.Get<WindowButton>(builder, "_btnSecond"));
        var warning = Game.WindowsManager.GetActiveWindow<UIManager.PopupDialogWindow>(PrefabNames.PopupDialogWindow);
        // Only the non-optimal line-up warning is answered, with its continue button; any other
        // popup is left as it is.
        if (warning != null && warning.UiText.Alias == "non_optimal_composition")
        {
            TestGame.Tap(warning.RightButton);
        }
        // Waits for both the viewer scene and a time record carrying the captured period number.
        TestGame.Require(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == Scenes.Viewer && Game.State.Match.TimeRecords.Any(t => t.TimeNumber == time), "the generated " + time);
    }

    /// <summary>The club's squad at the level, every skill at the value.</summary>
    internal static void Squad(selrizo.DetailedProfile club, int level, int skill)
    {
        foreach (var kicker in club.Kickers)
        {
            kicker.Level = level;
            var skills = kicker.Skill;
            // The chained assignment gives all nine skills the same value.
            skills.OneOnOne = skills.Reaction = skills.GkTechnical = skills.Positioning = skills.Shooting = skills.Passing = skills.Dribbling = skills.Tackling = skills.Athleticism = skill;
        }
    }
}
