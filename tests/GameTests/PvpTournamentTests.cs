/*
 * Integration tests of the PvP tournament flow, driving the game client through TestGame against
 * the in-process game server at TestGame.Server. Most tests create a club with
 * WorldTournamentTests.NewClub, open its schedule through the match centre with OpenSchedule, tap
 * the schedule's state button to join, then call TournamentHandlers.StartWaiting to start the
 * bracket and wait with TestGame.Require for each state the client should reach. Tests that need a
 * second human manager use the nested Rival, a bare SmartFox client that joins before the tested
 * club so the two meet in the first round. Rival collects the server's replies and pushes on its
 * connection's own thread, which is why its dictionaries are locked. Tests that shorten
 * TournamentHandlers.MatchStartSeconds reset it to null in a finally block so later tests see the
 * default.
 */
using System.Collections.Generic;
using System.Linq;
using Animations;
using GameServer.Handlers;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using MatchCentre;
using Selravex.UI;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Util;
using Tournament;
using UnityEngine;
using Xunit;

public class PvpTournamentTests
{
    /// <summary>
    /// Event ids passed to OpenSchedule, which matches them against each card's EventID; they are
    /// also the keys of the club's DailyAttempts and of GetFreeAttempts.
    /// </summary>
    const int EightClubs = 1, FourClubs = 2;

    /// <summary>The game server's seed for the joined tournament: its bots and its round's periods repeat with it.</summary>
    const int ServerSeed = 3;

    public PvpTournamentTests()
    {
        // xUnit builds a new instance for each test, so every test starts from a freshly started
        // game.
        TestGame.Start();
        // No bracket of an earlier test still waits for managers.
        TournamentHandlers.StartWaiting(TestGame.Server);
    }

    [Fact]
    public void AJoinedTournamentFindsItsOpponentsAndItsFirstRoundIsPlayed()
    {
        // Players of the top talent at level 1: the pro 11 that decides a tournament's match is far above
        // that of the server's teams of the club's top 11. With their skills set here and the server's seed,
        // the club wins its round.
        PvpHandlers.Seed(ServerSeed);
        WorldTournamentTests.NewClub("Contenders", c =>
        {
            WorldTournamentTests.Squad(c, 1, 50);
            foreach (var kicker in c.Kickers)
            {
                kicker.Talent = 15;
                kicker.Rarity = 0;
            }
        });
        // A new club has used no entry today, so the schedule offers the free attempt and a join
        // button.
        var window = OpenSchedule(EightClubs);
        Assert.Equal("pvp_tour_1", Prefabs.Get<SelravexUIText>(window, "_title").Alias);
        Assert.Equal("free_attempt", StateText(window));
        Assert.Equal("join", StateButton(window));

        // Joining spends the free attempt: the client's free count drops to 0 and the stored
        // club's DailyAttempts for the event becomes 1.
        TestGame.Tap(window, "OnStateBtnClick");
        TestGame.Require(() => Manager.IsInTournament, "the joined tournament");
        Assert.Equal("searching_for_opponents", StateText(window));
        Assert.False(Manager.IsParticipantsReady());
        Assert.Equal(0, Manager.GetFreeAttempts(EightClubs));
        Assert.Equal(1, BuildingTests.StoredClub().PvpTournaments.DailyAttempts[EightClubs]);

        // The bracket's start: its other places taken by the server's teams, the first round set.
        TournamentHandlers.StartWaiting(TestGame.Server);
        TestGame.Require(() => Manager.IsParticipantsReady(), "the full bracket");
        var opponent = Manager.PlayerOpponent.TeamInfo;
        // Stages count down toward the final: in this bracket the club starts at stage 2 and is at
        // stage 1 after winning, and in the bracket of four the final is stage 0.
        Assert.Equal(2, Manager.PlayerLastStage);
        Assert.Equal(opponent.DisplayName, Prefabs.Get<SelravexUIText>(Prefabs.Get<TournamentOpponentInfoBox>(window, "_opponentInfo"), "_name").text);
        Assert.Equal("start_match_timer", StateButton(window));

        // The builder opens by itself as the round's time comes near.
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow(PrefabNames.TeamBuilder) != null && !Game.Preloader.IsShowed, "the builder before the round");
        Assert.Equal(GameLogic.MatchType.PvPTournament, Game.State.Match.Type);
        Assert.Equal(opponent.DisplayName, Game.State.Match.OpponentTeam.Name);
        long money = Game.ClubInfo.Money;
        WorldTournamentTests.PlayFromBuilder();
        Assert.Equal(GameLogic.PlayerMatchResult.Victory, Game.State.Match.LastMatchInfo.Result);
        // The prize is taken from Rounds[2] because the round just won was stage 2; the
        // bracket-of-four tests read Rounds[1] for their stage-1 round in the same way.
        int prize = Manager.CurrentTournamentTierParam.Stages[0].Rounds[2].Rewards.First(r => r.ResourceType == selrizo.ResourceType.Money).Amount;
        Assert.Equal(money + prize, Game.ClubInfo.Money);

        TestGame.Tap(MatchScene.Rewards().RightButton);
        TestGame.Require(() => TestGame.InMain() && Schedule != null, "the schedule after the round");
        Assert.Equal(1, Manager.PlayerLastStage);
        Assert.True(Manager.GetStageRewarded(2));
        // Range(3, 4) yields pair indices 3, 4, 5 and 6; each of them must already be Finished
        // when the schedule returns after the round.
        Assert.All(Enumerable.Range(3, 4).Select(Manager.GetPair), p => Assert.Equal(selrizo.MatchState.Finished, p.MatchState));
        Assert.NotNull(Manager.PlayerOpponent.TeamInfo);

        // Left by its back button, the schedule is what the bottom menu's button opens while the club
        // is in the tournament.
        TestGame.Tap(Schedule, "Back");
        Assert.Null(Schedule);
        Assert.True(Manager.IsInTournament);
        // While the club is in the tournament, the bottom menu's match centre button opens the
        // schedule and no match centre window.
        TestGame.TapBottomMenu(PrefabNames.MatchCentre);
        Assert.NotNull(Schedule);
        Assert.Null(Game.WindowsManager.GetActiveWindow(PrefabNames.MatchCentre));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AnOpponentWhoIsNotThereGivesTheClubATechnicalWin()
    {
        // Two clubs join the bracket of four one after the other, and the second is drawn against
        // the first, which this test then never plays for.
        WorldTournamentTests.NewClub("Absentees", null);
        TestGame.Tap(OpenSchedule(FourClubs), "OnStateBtnClick");
        TestGame.Require(() => Manager.IsInTournament, "the first manager's tournament");
        Game.WindowsManager.CloseWindows();
        WorldTournamentTests.NewClub("Attendees", null);
        TestGame.Tap(OpenSchedule(FourClubs), "OnStateBtnClick");
        TestGame.Require(() => Manager.IsInTournament, "the second manager's tournament");
        Assert.Equal("Absentees", Manager.PlayerOpponent.TeamInfo.DisplayName);

        // Money is read before the bracket starts, so the asserted difference is exactly the
        // round's prize.
        long money = Game.ClubInfo.Money;
        TournamentHandlers.StartWaiting(TestGame.Server);
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow(PrefabNames.MatchRewardsWindow) != null, "the technical win");

        var info = Game.State.Match.LastMatchInfo;
        Assert.Equal(GameLogic.MatchResultType.TechWin, info.ResultType);
        Assert.Equal(GameLogic.PlayerMatchResult.Victory, info.Result);
        Assert.Equal(1, info.MatchStateInfo);
        int prize = Manager.CurrentTournamentTierParam.Stages[0].Rounds[1].Rewards.First(r => r.ResourceType == selrizo.ResourceType.Money).Amount;
        Assert.Equal(money + prize, Game.ClubInfo.Money);
        TestGame.Require(() => Manager.PlayerLastStage == 0, "the final");
        var pair = Manager.GetPair(1);
        Assert.Equal(selrizo.MatchState.Finished, pair.MatchState);
        // A technical win is recorded as 3 to 0.
        Assert.Equal("3", pair.GetPlayer().GetScoreString);
        Assert.Equal("0", pair.GetPlayerOpponent().GetScoreString);
        // The final's opponent must carry a negative profile id.
        Assert.True(Manager.PlayerOpponent.TeamInfo.ProfileId < 0);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void OnceTheDaysFreeEntryIsUsedAnEntryCostsTheTiersBoosters()
    {
        WorldTournamentTests.NewClub("Regulars", c =>
        {
            // One attempt already used and a reset time an hour ahead mean the day's free entry is
            // spent and will not come back during the test.
            c.PvpTournaments.DailyAttempts[FourClubs] = 1;
            c.PvpTournaments.NextResetTime = System.DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeMilliseconds();
            c.ClubInfo.Boosters = 10;
        });
        var window = OpenSchedule(FourClubs);
        int price = Manager.CurrentTournamentTierParam.EntryPrice;
        Assert.Equal("free_attempt_tomorrow", StateText(window));
        Assert.Equal("pvp_tournament_skip_btn", StateButton(window));

        // Ten boosters are below the tier's entry price, so the tap only opens the
        // not-enough-boosters window; one frame is enough for it, and the club does not enter.
        TestGame.Tap(window, "OnStateBtnClick");
        TestGame.RunFrames(1);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow(PrefabNames.NotEnoughBoosters));
        Assert.False(Manager.IsInTournament);
        Game.WindowsManager.CloseWindows();

        // With exactly the entry price in boosters, paying leaves 0 both in the client and in the
        // stored club, and the day's attempt count rises from 1 to 2.
        MatchCentreTests.SetClub(3, c => c.ClubInfo.Boosters = price);
        TestGame.Tap(OpenSchedule(FourClubs), "OnStateBtnClick");
        TestGame.Require(() => Manager.IsInTournament, "the paid entry");
        Assert.Equal(0, Game.State.GetResourceCount(selrizo.ResourceType.Boosters));
        Assert.Equal(0, BuildingTests.StoredClub().ClubInfo.Boosters);
        Assert.Equal(2, BuildingTests.StoredClub().PvpTournaments.DailyAttempts[FourClubs]);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheBuildersOfTwoManagersShowEachTheOthersLineUp()
    {
        using (var rival = new Rival("Rivals", FourClubs))
        {
            var match = Meet(rival, "Hosts");

            // The builder's best line-up goes to the rival as it changes, and the rival's comes to the builder.
            TestGame.Tap(Prefabs.Get<WindowButton>(Builder, "_btnFirst"));
            TestGame.Require(() => rival.Pushed<selrizo.PvPTimeInfo>("pvp_receive_formation_event") != null, "the line-up at the rival's");
            // Player ids are sorted on both sides, so only the set of players on the field is
            // compared, not their order; Pushed returns the last push, that is, the latest
            // line-up.
            Assert.Equal(Builder.CurrentFormation.PlayersOnField.Keys.OrderBy(id => id), rival.Pushed<selrizo.PvPTimeInfo>("pvp_receive_formation_event").Formation.PlayersOnField.Keys.OrderBy(id => id));
            var lineUp = RivalLineUp();
            // The rival's line-up is sent with the LineUp state, and the client waits until its
            // copy of the opponent's formation holds all 11 players.
            rival.Send<Empty>("pvp_send_formation", new selrizo.PvPTimeInfo { MatchId = match.MatchId, State = selrizo.PvPState.LineUp, Formation = lineUp });
            TestGame.Require(() => Game.State.Match.OpponentTeam.HalfTimeFormation.PlayersOnField.Count == 11, "the rival's line-up");
            Assert.Equal(lineUp.PlayersOnField.Keys.OrderBy(id => id), Game.State.Match.OpponentTeam.HalfTimeFormation.PlayersOnField.Keys.OrderBy(id => id));
            Game.WindowsManager.CloseWindows();
        }
    }

    [Fact]
    public void TheLoudspeakersQuickMessagesGoToTheOtherManager()
    {
        using (var rival = new Rival("Rivals", FourClubs))
        {
            var match = Meet(rival, "Hosts");

            // The first period starts once both have sent their line-ups, and its viewing once both have it.
            TestGame.Tap(Prefabs.Get<WindowButton>(Builder, "_btnFirst"));
            TestGame.Tap(Prefabs.Get<WindowButton>(Builder, "_btnSecond"));
            TestGame.Require(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == Scenes.Viewer, "the match's scene");
            // The rival's share of starting the first period: its own line-up with the FirstTime
            // state, after which the client generates the period's records.
            rival.Send<Empty>("start_pvp_time", new selrizo.PvPTimeInfo { MatchId = match.MatchId, State = selrizo.PvPState.FirstTime, Formation = RivalLineUp() });
            TestGame.Require(() => Game.State.Match.TimeRecords.Any(), "the generated first period");
            // Viewing starts only once both sides have reported ready for the period, so the
            // rival's ready message must follow the generated records.
            rival.Send<Empty>("pvp_ready_to_view_time", new selrizo.PvPTimeView { MatchId = match.MatchId, State = selrizo.PvPState.FirstTime });
            MatchScene.WatchPreTimeInfo();
            var loudspeaker = Object.FindObjectOfType<MatchUiController>().GetComponentInChildren<LoudspeakerController>(true);
            TestGame.Require(() => loudspeaker.gameObject.activeInHierarchy, "the loudspeaker on the HUD");

            // Its toggle opens the panel, an emoji's button sends it: shown on the club's side and the rival's.
            TestGame.Tap(loudspeaker, "OnLoudspeakerClick");
            var toggle = Prefabs.Get<SelravexUIToggle>(loudspeaker, "_toggle");
            Assert.True(toggle.isOn);
            // The panel's child named Message3 sends message id 3, as the value asserted at the
            // rival's side shows.
            TestGame.Tap(Prefabs.Get<Animator>(loudspeaker, "_panelAnimator").transform.Find("Message3"));
            Assert.False(toggle.isOn);
            Assert.True(Shown(loudspeaker, "_playerMessagesController"));
            TestGame.Require(() => rival.Pushed<Int32Value>("pvp_message_event") != null, "the message at the rival's");
            Assert.Equal(3, rival.Pushed<Int32Value>("pvp_message_event").Value);
            Assert.False(Shown(loudspeaker, "_opponentMessagesController"));
            // The rival addresses its message to the club by the club's profile id; message 7 has
            // to appear in the opponent column.
            rival.Send<Empty>("pvp_message", new selrizo.PvpMessage { OpponentId = Game.Profile.DetailedProfile.ProfileId, MessageId = 7 });
            TestGame.Require(() => Shown(loudspeaker, "_opponentMessagesController"), "the rival's message");

            // The club's message fades after its time, leaving its place to the next one.
            var sent = Prefabs.Get<MatchMessage>(Prefabs.Get<MatchMessagesController>(loudspeaker, "_playerMessagesController"), "_smileMessage");
            // Waiting for the fade proves that the column is free again before a second message,
            // Message5, is sent.
            TestGame.Require(() => !sent.gameObject.activeSelf, "the club's message faded");
            TestGame.Tap(loudspeaker, "OnLoudspeakerClick");
            TestGame.Tap(Prefabs.Get<Animator>(loudspeaker, "_panelAnimator").transform.Find("Message5"));
            Assert.True(Shown(loudspeaker, "_playerMessagesController"));

            // The panel's blank space closes it, as the HUD's settings toggle does when it opens.
            TestGame.Tap(loudspeaker, "OnLoudspeakerClick");
            // Both ways of closing the panel are checked: its blank space, and the HUD's settings
            // button, each leaving the toggle off.
            TestGame.Tap(loudspeaker, "OnBlankSpaceClick");
            Assert.False(toggle.isOn);
            TestGame.Tap(loudspeaker, "OnLoudspeakerClick");
            TestGame.Tap("OnSettingsClick");
            Assert.False(toggle.isOn);
            Game.WindowsManager.CloseWindows();
        }
    }

    [Fact]
    public void AManagerWhoFieldsNoLineUpByTheStartLosesTechnicallyToTheOneWhoDid()
    {
        // A two-second start makes the match begin without waiting for the normal delay; finally
        // restores null so the next tests get the default.
        TournamentHandlers.MatchStartSeconds = 2;
        try
        {
            // The rival joins first and is never made to send a line-up, so only the tested club
            // has one at the start.
            using (var rival = new Rival("Latecomers", FourClubs))
            {
                WorldTournamentTests.NewClub("Punctuals", null);
                TestGame.Tap(OpenSchedule(FourClubs), "OnStateBtnClick");
                TestGame.Require(() => Manager.IsInTournament, "the joined tournament");
                long money = Game.ClubInfo.Money;
                TournamentHandlers.StartWaiting(TestGame.Server);

                // The builder starts the club's match by itself at its start; the rival never sends his line-up.
                TestGame.Require(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == Scenes.Viewer, "the match's scene");
                MatchScene.Rewards();
                var info = Game.State.Match.LastMatchInfo;
                Assert.Equal(GameLogic.MatchResultType.TechWin, info.ResultType);
                Assert.Equal(GameLogic.PlayerMatchResult.Victory, info.Result);
                int prize = Manager.CurrentTournamentTierParam.Stages[0].Rounds[1].Rewards.First(r => r.ResourceType == selrizo.ResourceType.Money).Amount;
                Assert.Equal(money + prize, Game.ClubInfo.Money);
                // The losing side is told too: the rival must receive the pvp_tech_loss push.
                TestGame.Require(() => rival.Pushed<selrizo.MatchFinish>("pvp_tech_loss") != null, "the rival's technical loss");
                TestGame.Require(() => Manager.PlayerLastStage == 0, "the final");
                // Once the match is settled, the server holds no match for the tested club's
                // profile.
                Assert.Null(PvpHandlers.MatchOf(TestGame.Server.FindProfile(TestGame.Login)));
                Game.WindowsManager.CloseWindows();
            }
        }
        finally
        {
            TournamentHandlers.MatchStartSeconds = null;
        }
    }

    [Fact]
    public void AClubThatCannotFieldALineUpByTheStartLosesItsMatchTechnically()
    {
        // Six of the sixteen players out for a day: the ten left are one short of a line-up.
        WorldTournamentTests.NewClub("Shorthanded", c =>
        {
            // Skip(10) leaves the first ten players fit; every later one is heavily injured until
            // a day from now.
            foreach (var kicker in c.Kickers.Skip(10))
            {
                kicker.Injury = selrizo.InjuryType.Heavy;
                kicker.InjuryUpdateTime = System.DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeMilliseconds();
            }
        });
        // The shortened start is set only after the club is created, and the finally below resets
        // it even if an assertion fails.
        TournamentHandlers.MatchStartSeconds = 2;
        try
        {
            TestGame.Tap(OpenSchedule(FourClubs), "OnStateBtnClick");
            TestGame.Require(() => Manager.IsInTournament, "the joined tournament");
            TournamentHandlers.StartWaiting(TestGame.Server);
            TestGame.Require(() => Builder != null, "the builder before the round");

            // At its start the builder closes behind the loading screen, until the server's word.
            TestGame.Require(() => Builder == null && Game.Preloader.IsShowed, "the loading screen");
            MatchScene.Rewards();
            Assert.False(Game.Preloader.IsShowed);
            var info = Game.State.Match.LastMatchInfo;
            Assert.Equal(GameLogic.MatchResultType.TechLoss, info.ResultType);
            Assert.Equal(GameLogic.PlayerMatchResult.Defeat, info.Result);
            // A technical loss takes the club out of the bracket: its status turns to Lose.
            TestGame.Require(() => Manager.CurrentPlayerStatus == TournamentPlayerStatus.Lose, "the club out of the bracket");

            // The match's lock of the builder's close button is gone from the team's builder.
            TestGame.Tap(MatchScene.Rewards().RightButton);
            TestGame.Require(TestGame.InMain, "Main after the match");
            Game.WindowsManager.CloseWindows();
            TestGame.TapBottomMenu(PrefabNames.TeamWindow);
            TestGame.Tap(Game.WindowsManager.GetActiveWindow<TeamWindow>(PrefabNames.TeamWindow), "OnFormationClick");
            // The builder's close button must be enabled again when the builder is opened from the
            // team window, outside any match.
            Assert.True(Prefabs.Get<SelravexUIButton>(Builder, "_closeButton").ButtonEnabled);
            TestGame.Tap(Builder, "OnCloseButtonClick");
            Game.WindowsManager.CloseWindows();
        }
        finally
        {
            TournamentHandlers.MatchStartSeconds = null;
        }
    }

    /// <summary>
    /// A new club that joins the tournament after the rival and meets him in the first round: the
    /// bracket's start, the builder that opens by itself, and the rival's side of the match set up.
    /// </summary>
    static selrizo.PvPTimeOrder Meet(Rival rival, string club)
    {
        WorldTournamentTests.NewClub(club, null);
        TestGame.Tap(OpenSchedule(FourClubs), "OnStateBtnClick");
        TestGame.Require(() => Manager.IsInTournament, "the joined tournament");
        TournamentHandlers.StartWaiting(TestGame.Server);
        TestGame.Require(() => Builder != null && !Game.Preloader.IsShowed, "the builder before the round");
        Assert.Equal(rival.Name, Game.State.Match.OpponentTeam.Name);
        // The opponent is a human manager here, so the match must not be played against a bot.
        Assert.False(Game.State.Match.PlayWithBot);
        // The rival asks the server to start the match against the club's profile id; the reply's
        // match id must equal the client's current one.
        var match = rival.Send<selrizo.PvPTimeOrder>("start_match", new selrizo.StartMatchRequest { MatchType = selrizo.MatchType.PvpTournament, OpponentId = Game.Profile.DetailedProfile.ProfileId });
        Assert.Equal(Game.State.Match.CurrentMatchId, match.MatchId);
        return match;
    }

    static Builder.TeamBuilder Builder
    {
        get { return Game.WindowsManager.GetActiveWindow<Builder.TeamBuilder>(PrefabNames.TeamBuilder); }
    }

    /// <summary>A 4-4-2 of the rival's first eleven, as the server's teams line up theirs.</summary>
    static selrizo.Formation RivalLineUp()
    {
        return PvpHandlers.Bot(1, 1).Formation;
    }

    /// <summary>True while the side's column shows its emoji message.</summary>
    static bool Shown(LoudspeakerController loudspeaker, string side)
    {
        // A message counts as shown only while its object is active and its Animator's "on" flag
        // is set; a faded message fails the first check.
        var smile = Prefabs.Get<MatchMessage>(Prefabs.Get<MatchMessagesController>(loudspeaker, side), "_smileMessage");
        return smile.gameObject.activeSelf && smile.GetComponent<Animator>().GetBool("on");
    }

    static PvPTournamentManager Manager
    {
        get { return Game.State.PvPTournamentManager; }
    }

    static PvPTournamentScheduleWindow Schedule
    {
        get { return Game.WindowsManager.GetActiveWindow<PvPTournamentScheduleWindow>(PrefabNames.TournamentScheduleWindow); }
    }

    /// <summary>The bottom menu's tournaments button and the match centre's card of the event: its tournament's schedule at the club's tier.</summary>
    internal static PvPTournamentScheduleWindow OpenSchedule(int eventId)
    {
        TestGame.TapBottomMenu(PrefabNames.MatchCentre);
        var centre = Game.WindowsManager.GetActiveWindow<MatchCentreWindow>(PrefabNames.MatchCentre);
        // First throws if the match centre has no card for the event id, failing the test at this
        // step.
        TestGame.Tap(centre.GetComponentsInChildren<PvPTourCard>().First(c => c.EventID == eventId), "OnClick");
        TestGame.Require(() => Schedule != null, "the tournament's schedule");
        return Schedule;
    }

    static string StateText(Component window)
    {
        return Prefabs.Get<SelravexUIText>(window, "_stateText").Alias;
    }

    static string StateButton(Component window)
    {
        return Prefabs.Get<SelravexUIText>(window, "_stateBtnText").Alias;
    }

    /// <summary>
    /// Another manager, on a device of his own: a bare client of the game server that logs in to a new
    /// club, joins the event's tournament, sends what his game would, and keeps what the server pushes
    /// to him (confirming each, as the game does).
    /// </summary>
    sealed class Rival : System.IDisposable
    {
        /// <summary>
        /// With ThreadSafeMode off, SmartFox raises the listeners on its own connection thread
        /// without any ProcessEvents call; that is why both dictionaries are locked and _loggedIn
        /// is volatile.
        /// </summary>
        readonly SmartFox _connection = new SmartFox { ThreadSafeMode = false };
        /// <summary>
        /// Keyed by command, so only the last push of each command is kept.
        /// </summary>
        readonly Dictionary<string, byte[]> _pushes = new Dictionary<string, byte[]>();
        /// <summary>
        /// Keyed by command; Send clears its entry before sending so a reply from an earlier call
        /// cannot be taken as the new one.
        /// </summary>
        readonly Dictionary<string, SFSObject> _replies = new Dictionary<string, SFSObject>();
        volatile bool _loggedIn;

        public Rival(string name, int eventId)
        {
            Name = name;
            var device = new SFSObject();
            device.PutUtfString(GameServer.Server.DeviceIdParam, System.Guid.NewGuid().ToString());
            // The login is sent as soon as the connection opens, with empty user name and password
            // and a new GUID as device id, so each Rival logs in as a new device.
            _connection.AddEventListener(SFSEvent.CONNECTION, e => _connection.Send(new LoginRequest(string.Empty, string.Empty, "selrizo-lobby", device)));
            _connection.AddEventListener(SFSEvent.LOGIN, e => _loggedIn = true);
            _connection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, Receive);
            _connection.Connect("127.0.0.1", TestGame.Server.Port);
            TestGame.Require(() => _loggedIn, "the rival's login");
            // Each Send waits for its reply, so profile, team and tournament join happen in this
            // order and the rival is in the bracket before the constructor returns.
            Send<selrizo.Profile>("get_profile", new selrizo.AccountRequest());
            Send<selrizo.InitialTeam>("generate_team", new selrizo.GenerateTeamRequest { DisplayName = name });
            Send<selrizo.TournamentJoinResponse>("pvp_tournaments_join", new Int32Value { Value = eventId });
        }

        public string Name { get; private set; }

        /// <summary>Sends the command and waits for its reply.</summary>
        public T Send<T>(string cmd, IMessage request) where T : IMessage<T>, new()
        {
            lock (_replies)
            {
                _replies.Remove(cmd);
            }
            _connection.Send(new ExtensionRequest(cmd, Body(request)));
            // Polls until the listener thread has stored a reply for this command;
            // TestGame.Require decides how long it waits.
            TestGame.Require(() => { lock (_replies) return _replies.ContainsKey(cmd); }, "the reply to the rival's " + cmd);
            SFSObject reply;
            lock (_replies)
            {
                reply = _replies[cmd];
            }
            // Every reply must carry the server's Ok code under "c" before its "b" bytes are
            // parsed as T.
            Assert.Equal(GameServer.Server.Ok, reply.GetInt("c"));
            return new MessageParser<T>(() => new T()).ParseFrom(reply.GetByteArray("b").Bytes);
        }

        /// <summary>The last push of that command, or null if none came.</summary>
        public T Pushed<T>(string cmd) where T : class, IMessage<T>, new()
        {
            lock (_pushes)
            {
                byte[] body;
                // The body is parsed anew on each call, so callers can poll Pushed until it stops
                // returning null.
                return _pushes.TryGetValue(cmd, out body) ? new MessageParser<T>(() => new T()).ParseFrom(body) : null;
            }
        }

        public void Dispose()
        {
            // Called at the end of each test's using block, so the rival's connection does not
            // outlive the test.
            _connection.Disconnect();
        }

        void Receive(BaseEvent e)
        {
            var parameters = (SFSObject)e.Params["params"];
            // Messages carrying "ack" are pushes: delivery is confirmed with that id, as the game
            // does, and the body is kept under the command; the return stops a push from being
            // stored as a reply.
            if (parameters.ContainsKey("ack"))
            {
                _connection.Send(new ExtensionRequest(GameServer.Server.ConfirmDelivery, Body(new Int64Value { Value = parameters.GetLong("ack") })));
                lock (_pushes)
                {
                    _pushes[(string)e.Params["cmd"]] = parameters.GetByteArray("b").Bytes;
                }
                return;
            }
            lock (_replies)
            {
                _replies[(string)e.Params["cmd"]] = parameters;
            }
        }

        static SFSObject Body(IMessage message)
        {
            // Every request travels as the protobuf message's bytes under the single key "b", the
            // same key Send and Receive read replies and pushes from.
            var parameters = new SFSObject();
            parameters.PutByteArray("b", new ByteArray(message.ToByteArray()));
            return parameters;
        }
    }
}
