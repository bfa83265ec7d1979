using System.Collections.Generic;
using ChangeForm;
using GameServer.Handlers;
using ManagerInfo;
using MatchCentre;
using Selravex.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ManagerProfileTests
{
    const int FourClubs = 2;

    public ManagerProfileTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void AKitChosenAndConfirmedInTheManagersProfileIsStillWornAfterANewLogin()
    {
        TestGame.Tap("OnTeamInfoClick");
        TestGame.Tap(Profile(), "OnChangeFormClick");
        var window = KitWindow;
        var tabs = Prefabs.Get<List<SelravexUIToggle>>(window, "_menuTabs");
        var colors = Prefabs.Get<List<SelravexUIButton>>(window, "_colorButtons");
        TestGame.Tap(Prefabs.Get<List<SelravexUIButton>>(window, "_styleButtons")[(int)FormStyle.K_433]);
        // Each colour tab shows the colours, and a colour paints the open tab's part of the shirt.
        TestGame.Tap(tabs[(int)ChangeFormMenuType.PrimaryColor]);
        Assert.True(Prefabs.Get<GameObject>(window, "_colorsPanel").activeSelf);
        Assert.False(Prefabs.Get<GameObject>(window, "_stylesPanel").activeSelf);
        TestGame.Tap(colors[(int)FormColor.Red]);
        TestGame.Tap(tabs[(int)ChangeFormMenuType.SecondaryColor]);
        TestGame.Tap(colors[(int)FormColor.White]);
        TestGame.Tap(tabs[(int)ChangeFormMenuType.TernaryColor]);
        TestGame.Tap(colors[(int)FormColor.Navy]);

        TestGame.Tap(Prefabs.Get<SelravexUIButton>(window, "_saveButton"));
        var confirm = Game.WindowsManager.GetActiveWindow<ChangeFormConfirmWindow>(PrefabNames.ChangeFormConfirmWindow);
        TestGame.Tap(confirm.RightButton);
        Assert.Null(KitWindow);
        var kit = new selrizo.Tshirt { Type = (int)FormStyle.K_433, PrimaryColor = (int)FormColor.Red, SecondaryColor = (int)FormColor.White, TernaryColor = (int)FormColor.Navy };
        TestGame.Require(() => kit.Equals(Game.State.Team.GetTshirt()), "the kit the server answered");
        Assert.Equal(kit, BuildingTests.StoredClub().Tshirt);

        TestGame.Restart();
        Assert.Equal(kit, Game.State.Team.GetTshirt());
        // The kit unchanged, the save button just closes the window.
        TestGame.Tap("OnTeamInfoClick");
        TestGame.Tap(Profile(), "OnChangeFormClick");
        TestGame.Tap(Prefabs.Get<SelravexUIButton>(KitWindow, "_saveButton"));
        Assert.Null(KitWindow);
        Assert.Null(Game.WindowsManager.GetActiveWindow(PrefabNames.ChangeFormConfirmWindow));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AfterAWonFinalTheTrophiesButtonShowsTheClubAndItsNewCupAndBackReturnsToMain()
    {
        // Three managers who join a bracket of four and leave: the fourth wins its semi-final and its
        // final by technical results.
        TournamentHandlers.StartWaiting(TestGame.Server);
        foreach (string name in new[] { "Absentees", "Strays", "Truants" })
        {
            Join(name);
            TestGame.Require(() => Game.State.PvPTournamentManager.IsInTournament, name + "' tournament");
            Game.WindowsManager.CloseWindows();
        }
        Join("Champions");
        TestGame.Require(() => Game.DetailedProfile.PvpTournaments.WonTournaments.ContainsKey(FourClubs), "the won final");
        while (Game.WindowsManager.GetActiveWindow(PrefabNames.MatchRewardsWindow) != null)
        {
            TestGame.Tap(MatchScene.Rewards().RightButton);
        }
        // The won tournament is left by the schedule's button.
        TestGame.Tap(Game.WindowsManager.GetActiveWindow(PrefabNames.TournamentScheduleWindow), "OnStateBtnClick");
        Assert.False(Game.State.PvPTournamentManager.IsInTournament);

        TestGame.Tap("OnTeamInfoClick");
        TestGame.Tap(Profile(), "OnTrophiesClick");
        var hall = Hall();
        var club = BuildingTests.StoredClub();
        Assert.Equal("Champions", Text(hall, "_teamName").text);
        Assert.Equal(Managers.Top11(club.Kickers).ToString(), Text(hall, "_top11").text);
        Assert.Equal(Managers.Pro11(club.Kickers).ToString(), Text(hall, "_pro11").text);
        Assert.Equal("upper_league_" + club.PvpLeague.LeagueLevel, Text(hall, "_leagueName").Alias);
        Assert.Equal(club.PvpLeague.Elo.ToString(), Text(hall, "_elo").text);
        Assert.False(Prefabs.Get<GameObject>(hall, "_layoutLocked").activeSelf);

        // The tier's cup on the first shelf, an empty shelf on the next; a cup not seen before plays its
        // animation, at whose end the hall's scrolling and hints are unlocked, and counts as seen.
        var places = Prefabs.Get<List<GameObject>>(hall, "_cupsPlaceHolder");
        var cup = places[0].GetComponentInChildren<HallCup3d>(true);
        Assert.Equal(Game.Parameters.PvPTournamentParameters.GetTournamentParameters(FourClubs, 1).Cup, cup.name);
        Assert.Equal("EmptyShelf", places[1].transform.GetChild(0).name);
        var shifter = Prefabs.Get<HallofFameCameraShifter>(hall, "_cameraShifter");
        TestGame.Require(() => !Prefabs.Get<bool>(shifter, "_scrollLock") && !shifter.HintLock, "the hall unlocked after the new cup");
        Assert.Equal(1, Game.Settings.ShownCups[FourClubs]);

        TestGame.Tap("BackClick");
        TestGame.Require(TestGame.InMain, "Main after the hall of fame");

        // The match centre's trophies button shows the same hall, the cup no longer new.
        TestGame.TapBottomMenu(PrefabNames.MatchCentre);
        TestGame.Tap(Game.WindowsManager.GetActiveWindow<MatchCentreWindow>(PrefabNames.MatchCentre), "OnTrophiesClick");
        hall = Hall();
        cup = Prefabs.Get<List<GameObject>>(hall, "_cupsPlaceHolder")[0].GetComponentInChildren<HallCup3d>(true);
        TestGame.RunFrames((int)(2 / EngineLoop.FrameTime));
        Assert.False(Prefabs.Get<Animator>(cup, "_animator").GetCurrentAnimatorStateInfo(0).IsName("New"));
        TestGame.Tap("BackClick");
        TestGame.Require(TestGame.InMain, "Main after the hall of fame");
    }

    /// <summary>A new manager's club, entered into the bracket of four by its schedule's button.</summary>
    static void Join(string name)
    {
        WorldTournamentTests.NewClub(name, null);
        TestGame.Tap(PvpTournamentTests.OpenSchedule(FourClubs), "OnStateBtnClick");
    }

    static ChangeFormWindow KitWindow
    {
        get { return Game.WindowsManager.GetActiveWindow<ChangeFormWindow>(PrefabNames.ChangeFormWindow); }
    }

    /// <summary>The manager's profile, once the server has sent it.</summary>
    static ManagerInfoWindow Profile()
    {
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow(PrefabNames.ManagerInfo) != null, "the manager's profile");
        return Game.WindowsManager.GetActiveWindow<ManagerInfoWindow>(PrefabNames.ManagerInfo);
    }

    /// <summary>The hall of fame, once its scene has loaded.</summary>
    static HallofFame3dController Hall()
    {
        TestGame.Require(() => SceneManager.GetActiveScene().name == Scenes.HallOfFame && !Game.Preloader.IsShowed, "the hall of fame");
        return Object.FindObjectOfType<HallofFame3dController>();
    }

    static SelravexUIText Text(Component owner, string field)
    {
        return Prefabs.Get<SelravexUIText>(owner, field);
    }
}
