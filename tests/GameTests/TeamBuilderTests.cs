using System.Linq;
using Builder;
using Library11x11;
using UIManager;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class TeamBuilderTests
{
    /// <summary>
    /// xUnit makes a new instance for each fact, so this runs before every test. TestGame.Start
    /// starts the program on its first call and later restarts it on a new account, so each test
    /// gets a club of its own.
    /// </summary>
    public TeamBuilderTests()
    {
        TestGame.Start();
    }

    /// <summary>The builder as the formation button of the team window, opened by the bottom menu, opens it.</summary>
    static TeamBuilder OpenBuilder()
    {
        // FormationButton looks for an active TeamWindow, so the bottom menu tap must come first.
        TestGame.TapBottomMenu(PrefabNames.TeamWindow);
        return FormationButton();
    }

    /// <summary>The open team window's formation button: the builder.</summary>
    static TeamBuilder FormationButton()
    {
        // The string overload searches the window's children for a control whose persistent
        // UnityEvent calls OnFormationClick, and it throws if none does. The tap follows the
        // serialized wiring, not a button reference.
        TestGame.Tap(Game.WindowsManager.GetActiveWindow<TeamWindow>(PrefabNames.TeamWindow), "OnFormationClick");
        // The tap has already run one frame. The result is returned without a check, and callers
        // dereference it at once.
        return Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder);
    }

    /// <summary>Drags from one object and drops it on another, as a finger does.</summary>
    static void Drag(GameObject from, GameObject onto)
    {
        // One event object carries the whole gesture. pointerDrag names the dragged object, and
        // dragging is set so that handlers see a drag in progress.
        var e = new PointerEventData(EventSystem.current) { pointerDrag = from, pressPosition = Vector2.zero, position = new Vector2(200, 0), dragging = true };
        // The handlers run in the order of a real drag: initialize, begin, drag, then drop on the
        // target, and end drag on the source last.
        ExecuteEvents.Execute(from, e, ExecuteEvents.initializePotentialDrag);
        ExecuteEvents.Execute(from, e, ExecuteEvents.beginDragHandler);
        ExecuteEvents.Execute(from, e, ExecuteEvents.dragHandler);
        ExecuteEvents.Execute(onto, e, ExecuteEvents.dropHandler);
        ExecuteEvents.Execute(from, e, ExecuteEvents.endDragHandler);
        // One frame lets the builder redraw the field and the squad panel before the caller
        // asserts.
        TestGame.RunFrames(1);
    }

    /// <summary>
    /// The tab buttons sit in a private list of the builder's toggles component. First throws if no
    /// button has the requested type, and the tap goes to the button's Toggle.
    /// </summary>
    static void SelectTab(TeamBuilder builder, BuilderTabType type)
    {
        var tabs = Prefabs.Get<System.Collections.Generic.List<BuilderTabButton>>(Prefabs.Get<TeamBuilderToggles>(builder, "_toggles"), "_builderTabButtons");
        TestGame.Tap(tabs.First(t => t.TabType == type).Toggle);
    }

    /// <summary>The attack slider moved to the value, and the finger lifted from it.</summary>
    static void Slide(BuilderTactics tactics, float value)
    {
        var slider = Prefabs.Get<UnityEngine.UI.Slider>(tactics, "_generalTacticSlider");
        // Setting Slider.value raises its onValueChanged. The pointer-up event is then sent on its
        // own, as a lifted finger would send it, for code that acts on release.
        slider.value = value;
        ExecuteEvents.Execute(slider.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerUpHandler);
        TestGame.RunFrames(1);
    }

    /// <summary>The OK button of the popup on top.</summary>
    static void ClosePopup()
    {
        // Popup is null when nothing is open, so callers use this only after a popup's text has
        // been asserted.
        TestGame.Tap(TestGame.Popup.RightButton);
    }

    static System.Collections.Generic.List<TeamBuilderAvatarPlayerCell> Avatars(TeamBuilder builder)
    {
        // Flattens the avatars of all field cells. The count is the number of players drawn on the
        // pitch, which the tests compare with 11.
        return Prefabs.Get<BuilderFieldFormation>(builder, "_fieldFormation")._cells.SelectMany(c => c.GetAvatars()).ToList();
    }

    [Fact]
    public void TheManagerPicksTheBest11SwapsInASubstituteSetsTacticsAndRolesAndSaves()
    {
        var builder = OpenBuilder();
        // A live reference: later asserts read it again after taps, so they see what the UI
        // changed in it.
        var formation = builder.CurrentFormation;
        // The first window button serves as the best-choice button here and as the cancel button
        // at half time. The second is save.
        var best = Prefabs.Get<WindowButton>(builder, "_btnFirst");
        var save = Prefabs.Get<WindowButton>(builder, "_btnSecond");

        TestGame.Tap(best);
        Assert.True(formation.IsValidPlayersOnField);
        Assert.Equal(11, Avatars(builder).Count);
        // Before the save its label alias is "save". After the save it reads "saved" and the
        // button is disabled.
        Assert.Equal("save", save.Label.Alias);

        // A substitute from the squad list dropped on a field player takes his place.
        var substitute = Game.State.Team.TeamList.First(p => p.Position != Positions.GK && !formation.PlayersOnField.ContainsKey(p.PlayerId));
        // Only the id is kept, because Avatars builds a new list each time. The drop target is
        // found again by this id after the cell lookup.
        int replaced = Avatars(builder).First(a => a.Player.Position != Positions.GK).Player.PlayerId;
        Drag(Prefabs.Get<TeamPanel>(builder, "_teamPanel").GetCell(substitute.PlayerId).gameObject, Avatars(builder).First(a => a.Player.PlayerId == replaced).gameObject);
        Assert.True(formation.PlayersOnField.ContainsKey(substitute.PlayerId));
        Assert.False(formation.PlayersOnField.ContainsKey(replaced));
        Assert.True(formation.IsValidPlayersOnField);

        SelectTab(builder, BuilderTabType.Tactics);
        var tactics = Prefabs.Get<BuilderTactics>(builder, "_tactics");
        // The value 70 is checked again in the stored strategy and on the slider after reopening.
        Slide(tactics, 70);
        TestGame.Tap(Prefabs.Get<System.Collections.Generic.List<GameStyleTacticToggle>>(tactics, "_gameStyleToggles").First(t => t.GameStyle == GameStyle.SHOOT));
        // Pressing starts off, so the single OnPressingChange tap turns it on; the stored Pressing
        // being true confirms it.
        Assert.False(formation.Strategy.Pressing);
        TestGame.Tap(tactics, "OnPressingChange");

        // The roles tab opens on the free kicks; its penalty button switches to the shooters.
        SelectTab(builder, BuilderTabType.Roles);
        Assert.Equal(BuilderTabType.Roles, builder.CurrentTabType);
        // On the roles tab the same best button assigns the role that is shown, which is free
        // kicks at first: one taker on each side.
        TestGame.Tap(best);
        Assert.Single(formation.Roles.FreeKickLeft);
        Assert.Single(formation.Roles.FreeKickRight);
        var roles = Prefabs.Get<BuilderRoles>(builder, "_roles");
        // The role tab buttons are searched among inactive children too, and each is matched by
        // its private _roleType.
        TestGame.Tap(roles.GetComponentsInChildren<RoleTabButton>(true).First(t => Prefabs.Get<FootballerRole>(t, "_roleType") == FootballerRole.Penalty));
        Assert.Equal(FootballerRole.Penalty, builder.CurrentRoleType);
        TestGame.Tap(best);
        // After the switch to penalties, best picks five shooters, none of them a goalkeeper.
        Assert.Equal(5, formation.Roles.PenaltyShooters.Count);
        Assert.DoesNotContain(formation.Roles.PenaltyShooters, id => Game.State.Team.GetPlayer(id).Position == Positions.GK);

        TestGame.Tap(save);
        // The save goes through the server. Require runs frames for up to 20 s until the stored
        // line-up holds the substitute, and throws otherwise.
        TestGame.Require(() => TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile.ClubInfo.Formation.PlayersOnField.ContainsKey(substitute.PlayerId), "the saved formation");
        var stored = TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile.ClubInfo;
        // Both the stored Formation and the stored TeamBuilderFormation must equal the builder's
        // data.
        Assert.Equal(formation.FormationData, stored.Formation);
        Assert.Equal(formation.FormationData, stored.TeamBuilderFormation);
        Assert.Equal(70, stored.Formation.Strategy.GeneralTactic);
        Assert.Equal((int)GameStyle.SHOOT, stored.Formation.Strategy.PlayStyle);
        Assert.True(stored.Formation.Strategy.Pressing);
        Assert.Equal("saved", save.Label.Alias);
        Assert.False(save.ButtonEnabled);

        // Closed, the builder gives way to the team window, whose formation button opens it again on
        // the saved line-up and tactics.
        TestGame.Tap(builder, "OnCloseButtonClick");
        // No bottom menu tap is needed here, because closing the builder leaves the team window
        // active.
        builder = FormationButton();
        Assert.Equal(stored.Formation, builder.CurrentFormation.FormationData);
        Assert.Equal(11, Avatars(builder).Count);
        tactics = Prefabs.Get<BuilderTactics>(builder, "_tactics");
        Assert.Equal(70, Prefabs.Get<UnityEngine.UI.Slider>(tactics, "_generalTacticSlider").value);
        // Single also checks that exactly one game style toggle is on.
        Assert.Equal(GameStyle.SHOOT, Prefabs.Get<System.Collections.Generic.List<GameStyleTacticToggle>>(tactics, "_gameStyleToggles").Single(t => t.Toggle.isOn).GameStyle);
        TestGame.Tap(builder, "OnCloseButtonClick");
        // With all windows closed, the restart begins in a clear Main.
        Game.WindowsManager.CloseWindows();

        // A new login still has them.
        TestGame.Restart();
        // Restart without newAccount logs in to the same account, so the builder shows what the
        // server stored.
        builder = OpenBuilder();
        Assert.Equal(stored.Formation, builder.CurrentFormation.FormationData);
        Assert.Equal(11, Avatars(builder).Count);
        TestGame.Tap(builder, "OnCloseButtonClick");
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheBestTacticsButtonDrawsAGeneralTacticThatIsSaved()
    {
        var builder = OpenBuilder();
        var best = Prefabs.Get<WindowButton>(builder, "_btnFirst");
        // The first tap fills the line-up. A line-up that is not full makes save show a popup
        // instead, as the next-but-one test shows.
        TestGame.Tap(best);
        SelectTab(builder, BuilderTabType.Tactics);
        TestGame.Tap(best);
        // The drawn value can't be known in advance, so it is read back from the slider and
        // followed into the formation and then the stored profile.
        int drawn = (int)Prefabs.Get<UnityEngine.UI.Slider>(Prefabs.Get<BuilderTactics>(builder, "_tactics"), "_generalTacticSlider").value;
        Assert.Equal(drawn, builder.CurrentFormation.Strategy.GeneralTactic);

        TestGame.Tap(Prefabs.Get<WindowButton>(builder, "_btnSecond"));
        TestGame.Require(() => TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile.ClubInfo.Formation.Strategy.GeneralTactic == drawn, "the saved general tactic");
        TestGame.Tap(builder, "OnCloseButtonClick");
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheBuilderOpensWithoutAnErrorAndAnErrorPopupOverItLogsInAnew()
    {
        // The game logs only a tester's messages: the test listens to the log while the builder opens.
        var errors = new System.Collections.Generic.List<string>();
        // Only exceptions and errors are collected; warnings and plain messages pass.
        Application.LogCallback listen = (message, stackTrace, type) =>
        {
            if (type == LogType.Exception || type == LogType.Error)
            {
                errors.Add(message);
            }
        };
        // The logger's enabled flag is saved and forced on. The finally block removes the listener
        // and restores the flag, even if opening throws.
        bool logEnabled = Debug.unityLogger.logEnabled;
        Debug.unityLogger.logEnabled = true;
        Application.logMessageReceived += listen;
        try
        {
            OpenBuilder();
            // The extra frame also catches errors raised in the first update after opening.
            TestGame.RunFrames(1);
        }
        finally
        {
            Application.logMessageReceived -= listen;
            Debug.unityLogger.logEnabled = logEnabled;
        }
        Assert.Empty(errors);

        // A kick's popup over the open builder: its button closes the builder and logs in anew.
        TestGame.Server.Kick(TestGame.Server.FindProfile(TestGame.Login), common.KickReason.AnotherSessionLogin);
        TestGame.Require(() => TestGame.Popup != null && TestGame.Popup.UiText.Alias == "login_another_session", "the kick popup");
        // The popup's button leads back to Main; the builder must not be active afterwards.
        TestGame.Tap(TestGame.Popup, "RightButtonClick");
        TestGame.Require(TestGame.InMain, "the Main scene after the kick");
        Assert.Null(Game.WindowsManager.GetActiveWindow(PrefabNames.TeamBuilder));
    }

    [Fact]
    public void TheBuilderWantsAGoalkeeperAndElevenPlayers()
    {
        var builder = OpenBuilder();
        var formation = builder.CurrentFormation;
        var panel = Prefabs.Get<TeamPanel>(builder, "_teamPanel");
        var save = Prefabs.Get<WindowButton>(builder, "_btnSecond");
        // Best gives a valid eleven. The stored formation is cloned so that the final comparison
        // is not made against an object the server may change.
        TestGame.Tap(Prefabs.Get<WindowButton>(builder, "_btnFirst"));
        var saved = TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile.ClubInfo.Formation.Clone();
        // Any benched player's cell serves as the drop target for sending a field player back. The
        // toField helper below returns the to-field button of the first benched goalkeeper, or
        // outfield player, and it looks again at each call, so each tap takes a new player.
        var squadList = panel.GetCell(Game.State.Team.TeamList.First(p => !formation.PlayersOnField.ContainsKey(p.PlayerId)).PlayerId).gameObject;
        // The "to the field" button of a player on the bench.
        System.Func<bool, Component> toField = keeper => panel.GetCell(Game.State.Team.TeamList
            .First(p => (p.Position == Positions.GK) == keeper && !formation.PlayersOnField.ContainsKey(p.PlayerId)).PlayerId).GetComponent<PlayerCellData>().Button;

        // A field player dragged back onto the squad list leaves ten.
        Drag(Avatars(builder).First(a => a.Player.Position != Positions.GK).gameObject, squadList);
        Assert.Equal(10, formation.PlayersOnField.Count);
        // The save button shows the count of players on the field while the line-up is short.
        Assert.Equal("10 / 11", save.Label.text);
        TestGame.Tap(save);
        // With ten players, save is refused with the "not_full_txt" popup.
        Assert.Equal("not_full_txt", TestGame.Popup.UiText.Alias);
        ClosePopup();

        // Without the goalkeeper that is the complaint, before the count.
        Drag(Avatars(builder).First(a => a.Player.Position == Positions.GK).gameObject, squadList);
        TestGame.Tap(save);
        // With nine players and no goalkeeper, the goalkeeper complaint is shown rather than the
        // count.
        Assert.Equal("gk_empty_txt", TestGame.Popup.UiText.Alias);
        ClosePopup();

        // A goalkeeper dragged onto a field player's place is refused, and told why.
        var keeper = Game.State.Team.TeamList.First(p => p.Position == Positions.GK && !formation.PlayersOnField.ContainsKey(p.PlayerId));
        // The target is the first outfield drop cell for which CheckAvatarLimit returns true.
        var place = Prefabs.Get<BuilderFieldFormation>(builder, "_fieldFormation")._cells.OfType<AvatarDropCellField>().First(c => c.CellPosition != Positions.GK && c.CheckAvatarLimit());
        Drag(panel.GetCell(keeper.PlayerId).gameObject, place.gameObject);
        Assert.Equal("goalkeeper_on_field", TestGame.Popup.UiText.Alias);
        ClosePopup();
        // The refused drop left the field at nine players and the keeper still off it.
        Assert.Equal(9, formation.PlayersOnField.Count);
        Assert.False(formation.PlayersOnField.ContainsKey(keeper.PlayerId));

        // The last free place is kept for a goalkeeper; once he is in, the pitch is full.
        TestGame.Tap(toField(false));
        // Nine becomes ten.
        Assert.Equal(10, formation.PlayersOnField.Count);
        TestGame.Tap(toField(false));
        // With ten outfield players and no goalkeeper, a further outfield player is refused and
        // the count stays ten.
        Assert.Equal("gk_empty_txt", TestGame.Popup.UiText.Alias);
        ClosePopup();
        Assert.Equal(10, formation.PlayersOnField.Count);
        // The goalkeeper makes eleven, and the line-up is valid.
        TestGame.Tap(toField(true));
        Assert.True(formation.IsValidPlayersOnField);
        TestGame.Tap(toField(false));
        // A twelfth player is refused.
        Assert.Equal("many_footballers_on_field", TestGame.Popup.UiText.Alias);
        ClosePopup();
        // No second popup was hidden under the first.
        Assert.Null(TestGame.Popup);
        Assert.Equal(11, formation.PlayersOnField.Count);

        // Nothing of it was saved.
        TestGame.RunFrames(5);
        Assert.Equal(saved, TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile.ClubInfo.Formation);
        TestGame.Tap(builder, "OnCloseButtonClick");
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AtHalfTimeCancelUndoesTheChangesOfTheOpenTab()
    {
        // A league match to its half-time, where the match opens the builder.
        MatchScene.InLeague(0, 0);
        MatchScene.Choose(MatchScene.FindBots(), 0);
        // Starting the match from the builder, playing a period and continuing brings the builder
        // back at half time.
        MatchScene.StartFromBuilder();
        MatchScene.PlayPeriod();
        MatchScene.Continue();
        var builder = Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder);
        Assert.Equal(BuilderType.HalfTime, builder.BuilderType);
        var formation = builder.CurrentFormation;
        // A copy of the origin data taken before any change, against which each cancel is checked.
        var halfTime = builder.OriginFormation.FormationData.Clone();
        var cancel = Prefabs.Get<WindowButton>(builder, "_btnFirst");
        // Cancel stays disabled until something is changed.
        Assert.False(cancel.ButtonEnabled);

        // CanBeOnField excludes players who may not play; its reason is discarded.
        var substitute = Game.State.Team.TeamList.First(p => p.Position != Positions.GK && !formation.PlayersOnField.ContainsKey(p.PlayerId) && p.CanBeOnField(out _));
        Drag(Prefabs.Get<TeamPanel>(builder, "_teamPanel").GetCell(substitute.PlayerId).gameObject, Avatars(builder).First(a => a.Player.Position != Positions.GK).gameObject);
        Assert.True(formation.PlayersOnField.ContainsKey(substitute.PlayerId));
        Assert.True(cancel.ButtonEnabled);
        // Cancel on the line-up tab restores the half-time players and disables itself again.
        TestGame.Tap(cancel);
        Assert.Equal(halfTime.PlayersOnField, formation.PlayersOnField);
        Assert.Equal(11, Avatars(builder).Count);
        Assert.False(cancel.ButtonEnabled);

        // On the tactics tab it undoes the tactics.
        SelectTab(builder, BuilderTabType.Tactics);
        var tactics = Prefabs.Get<BuilderTactics>(builder, "_tactics");
        TestGame.Tap(tactics, "OnPressingChange");
        Assert.NotEqual(halfTime.Strategy.Pressing, formation.Strategy.Pressing);
        Assert.True(cancel.ButtonEnabled);
        TestGame.Tap(cancel);
        Assert.Equal(halfTime.Strategy, formation.Strategy);
        // The pressing toggle in the UI is restored as well as the data.
        Assert.Equal(halfTime.Strategy.Pressing, Prefabs.Get<UnityEngine.UI.Toggle>(tactics, "_pressingToggle").isOn);
        Assert.False(cancel.ButtonEnabled);

        // The match goes on with the half-time line-up.
        MatchScene.StartFromBuilder();
        // After the cancels, the second half goes on with the half-time line-up.
        Assert.Equal(halfTime.PlayersOnField, Game.State.Team.HalfTimeFormation.PlayersOnField);
        MatchScene.PlayPeriod();
        MatchScene.Continue();
        // The rewards popup's button leads back to Main.
        TestGame.Tap(MatchScene.Rewards(), "RightButtonClick");
        TestGame.Require(TestGame.InMain, "Main after the match");
        Game.WindowsManager.CloseWindows();
    }
}
