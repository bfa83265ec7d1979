/*
 * Drives the client's building flow through TestGame and its server. A test first rewrites the
 * stored club with SetClub and restarts, then opens a building's window with ClickBuilding. It
 * taps the window's button and waits with Require for the state the reply brings. The cases are
 * building and boosting a building, a complex and then its part, collecting a complex's stock,
 * redirecting to a building an upgrade needs, and the popups for missing money and a busy builder.
 * StoredClub reads the server's copy of the club to confirm it kept each change.
 */
using System;
using System.Linq;
using Buildings;
using GameLogic;
using selrizo;
using UnityEngine;
using Xunit;
using Building = GameLogic.Building;

public class BuildingTests
{
    const int Stadium = 1;
    const int ShoppingComplex = 3;
    internal const int Base = 6;
    const int Office = 7;

    /// <summary>
    /// xUnit builds a new instance for each test, so Start runs before every test.
    /// </summary>
    public BuildingTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void ABuildingIsBuiltAndItsWorkBoostedToTheNextLevel()
    {
        SetClub(c =>
        {
            c.ClubInfo.Money = 5000;
            c.ClubInfo.Boosters = 10;
        });
        var window = ClickBuilding(Base);
        var building = Game.State.BuildingsManager.GetBuildingByID(Base);

        // The first tap starts the build; it pays the price and takes the only builder that
        // SetClub left.
        TestGame.Tap(window, "OnButtonClick");
        TestGame.Require(() => building.BuildTimeLeft > 0, "the build's end time");
        Assert.Equal(5000 - building.GetNextLevelUpgrade().Price, Game.ClubInfo.Money);
        Assert.Equal(0, Game.State.BuildingsManager.BuildingSlots);

        // The second tap boosts the build. It costs one booster, finishes level 1 and frees the
        // builder.
        TestGame.Tap(window, "OnButtonClick");
        TestGame.Require(() => building.Level == 1, "the level change");
        Assert.True(building.BuildTimeLeft <= 0);
        Assert.Equal(1, Game.State.BuildingsManager.BuildingSlots);
        Assert.Equal(9, Game.ClubInfo.Boosters);
        // The server's stored club shows the spent booster too.
        Assert.Equal(9, StoredClub().ClubInfo.Boosters);
    }

    [Fact]
    public void AComplexAndThenItsPartAreBuiltAndBoosted()
    {
        SetClub(c => c.ClubInfo.Money = 2000);
        var window = ClickBuilding(ShoppingComplex);
        var complex = (Complex)Game.State.BuildingsManager.GetBuildingByID(ShoppingComplex);

        TestGame.Tap(window, "OnButtonClick");
        TestGame.Require(() => complex.BuildTimeLeft > 0, "the complex's end time");
        // Within the free cooldown the boost costs nothing.
        TestGame.Tap(window, "OnButtonClick");
        TestGame.Require(() => complex.Level == 1, "the complex's level change");
        // At level 1 the complex holds 500 and offers its next part at level 0.
        var part = complex.GetNextComplexPart();
        Assert.Equal(0, part.Level);
        Assert.Equal(500, complex.TotalCapacity);

        TestGame.Tap(window, "OnButtonClick");
        TestGame.Require(() => part.BuildTimeLeft > 0, "the part's end time");
        // The two builds cost 500 and 400, leaving 1100.
        Assert.Equal(2000 - 500 - 400, Game.ClubInfo.Money);
        TestGame.Tap(window, "OnButtonClick");
        TestGame.Require(() => part.Level == 1, "the part's level change");
        // The finished part doubles the capacity to 1000 and gives a growth of 200.
        Assert.Equal(1000, complex.TotalCapacity);
        Assert.Equal(200, complex.TotalGrowth);
        // No further part is offered.
        Assert.Null(complex.GetNextComplexPart());
        Assert.Equal(1, Game.State.BuildingsManager.BuildingSlots);
        // On the server, the part is the first upgrade of the first stored building.
        Assert.Equal(1, StoredClub().Buildings[0].Upgrades[0].Level);
    }

    [Fact]
    public void WhatAComplexGatheredIsCollectedFromItsBubble()
    {
        SetClub(c =>
        {
            c.ClubInfo.Money = 100;
            // The complex starts at level 1 with 400 money stored.
            c.Buildings.Add(new selrizo.Building { Id = ShoppingComplex, Level = 1, AvailableResource = 400 });
        });
        var bubble = Game.BuildingPanelsHolder.GetComponentsInChildren<ResourceBubble>(true).First(b => b.ResourceType == ResourceType.Money);
        // The bubble shows from the next second's tick, the stock being past its share of the capacity.
        TestGame.Require(() => bubble.gameObject.activeSelf, "the money bubble");

        TestGame.Tap(bubble, "OnPointerClick");
        TestGame.Require(() => Game.ClubInfo.Money > 100, "the collected money");
        // 100 plus the 400 collected gives 500; the range allows one more.
        Assert.InRange(Game.ClubInfo.Money, 500, 501);
        // Collecting empties the complex's stock.
        Assert.Equal(0, ((Complex)Game.State.BuildingsManager.GetBuildingByID(ShoppingComplex)).AvailableResourceInt);
        // The emptied bubble hides as its collection's clip ends.
        TestGame.Require(() => !bubble.gameObject.activeSelf, "the bubble hidden");
    }

    [Fact]
    public void AnUpgradeLeadsToTheBuildingItNeedsFirst()
    {
        SetClub(c =>
        {
            c.ClubInfo.Money = 10000;
            c.ClubInfo.Boosters = 10;
            // The office starts at level 1; its next upgrade needs the stadium first.
            c.Buildings.Add(new selrizo.Building { Id = Office, Level = 1 });
        });
        var window = ClickBuilding(Office);
        var buttonText = Prefabs.Get<Selravex.UI.SelravexUIText>(window, "_buttonText");
        // The button names the restriction instead of a price.
        Assert.Equal("build_restriction_action", buttonText.Alias);

        // The tap switches the window to the stadium without building anything, so the builder
        // stays free.
        TestGame.Tap(window, "OnButtonClick");
        Assert.Equal(Stadium, window.BuildingId);
        Assert.Equal(1, Game.State.BuildingsManager.BuildingSlots);
        TestGame.Tap(window, "OnButtonClick");
        TestGame.Require(() => window.Building.BuildTimeLeft > 0, "the stadium's build");
        TestGame.Tap(window, "OnButtonClick");
        TestGame.Require(() => window.Building.Level == 1, "the stadium's level change");

        window = ClickBuilding(Office);
        // With the stadium at level 1, the office's button shows its price.
        Assert.Equal("build_price", buttonText.Alias);
        TestGame.Tap(window, "OnButtonClick");
        TestGame.Require(() => window.Building.BuildTimeLeft > 0, "the office's upgrade");
        // The stadium's 1000 and the office's 4000 leave 5000.
        Assert.Equal(10000 - 1000 - 4000, Game.ClubInfo.Money);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AnUnaffordableBuildOffersTheMissingMoneyAndABusyBuilderShowsTheWait()
    {
        SetClub(c => c.ClubInfo.Money = 1000);
        var window = ClickBuilding(Base);

        // Base costs more than the 1000 held, so the tap opens the exchange popup instead of
        // building.
        TestGame.Tap(window, "OnButtonClick");
        TestGame.RunFrames(2);
        var exchange = Game.WindowsManager.GetActiveWindow<ExchangeCurrency>(PrefabNames.ExchangeCurrency);
        Assert.Equal("exchange_currency_info", exchange.UiText.Alias);
        // The second replacement in the popup's text shows the 500 that is missing.
        Assert.Equal("500", exchange.UiText.LastReplacement[1]);
        // The server stored no building.
        Assert.Empty(StoredClub().Buildings);
        TestGame.Tap(exchange.LeftButton);

        window = ClickBuilding(Office);
        TestGame.Tap(window, "OnButtonClick");
        // The office's build takes the only builder.
        TestGame.Require(() => Game.State.BuildingsManager.BuildingSlots == 0, "the office's build");
        window = ClickBuilding(Stadium);
        TestGame.Tap(window, "OnButtonClick");
        TestGame.RunFrames(2);
        // A second build while the builder is busy opens the popup and leaves the stadium unbuilt.
        var busy = Game.WindowsManager.GetActiveWindow<CoachesAreBusyWindow>(PrefabNames.CoachesAreBusyWindow);
        Assert.NotNull(busy);
        Assert.Equal(0, Game.State.BuildingsManager.GetBuildingByID(Stadium).Level);
        // Hiring another builder is not offered yet: the button only closes the popup.
        TestGame.Tap(busy, "OnHireClick");
        Assert.Null(Game.WindowsManager.GetActiveWindow<CoachesAreBusyWindow>(PrefabNames.CoachesAreBusyWindow));

        // Shown again, the popup counts the wait down again.
        TestGame.Tap(window, "OnButtonClick");
        TestGame.RunFrames(2);
        var wait = Prefabs.Get<Selravex.UI.SelravexUIText>(Game.WindowsManager.GetActiveWindow<CoachesAreBusyWindow>(PrefabNames.CoachesAreBusyWindow), "_willBeFee");
        var shown = wait.LastReplacement;
        // The test waits until the popup's text is replaced again, which happens as the wait
        // counts down.
        TestGame.Require(() => wait.LastReplacement != shown, "the wait counted down");
        Game.WindowsManager.CloseWindows();
    }

    /// <summary>
    /// Sets the club's stored state on the server (no buildings, one builder, then setup) and starts
    /// the game over with no window open or queued, so that the client reads it at login.
    /// </summary>
    internal static void SetClub(Action<DetailedProfile> setup)
    {
        Game.WindowsQueue.Clear();
        Game.WindowsManager.CloseWindows();
        // This edits the server's stored profile directly; the client sees the change only after
        // Restart logs in again.
        var club = StoredClub();
        club.Buildings.Clear();
        club.FreeBuildingSlots = 1;
        setup(club);
        TestGame.Restart();
    }

    internal static DetailedProfile StoredClub()
    {
        // The server's profile for the test login, as it is stored.
        return TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile;
    }

    /// <summary>
    /// Taps the building in the city, as the player does, and returns the window it opens; an open
    /// window changes to it when its change animation fades, showing the building's name.
    /// </summary>
    internal static BuildingWindow ClickBuilding(int id)
    {
        // First throws if no building view in the scene has this id.
        TestGame.Tap(UnityEngine.Object.FindObjectsOfType<BuildingWorldView>().First(view => view.BuildingId == id));
        var window = Game.WindowsManager.GetActiveWindow<BuildingWindow>(PrefabNames.BuildingWindow);
        var name = Game.State.BuildingsManager.GetBuildingByID(id).Parameters.Name;
        // The window is returned at once, but it shows this building only after its change, so the
        // test waits for the name.
        TestGame.Require(() => Prefabs.Get<Selravex.UI.SelravexUIText>(window, "_buildingName").Alias == name, "the building's window");
        return window;
    }
}
