/*
 * Checks the match centre window against the stadium's level. SetClub rebuilds the club with only
 * a stadium at the given level and with the world tour and tournament helps marked as seen. Each
 * test then opens the centre from the bottom menu. At level 3 the world tour and tournament cards
 * show unlocked, at level 2 the centre opens but a tournament card points to the stadium, and at
 * level 1 the centre is locked.
 */
using System.Linq;
using MatchCentre;
using Selravex.UI;
using UnityEngine;
using Xunit;

public class MatchCentreTests
{
    /// <summary>
    /// Building id of the stadium, used both to seed the club and to check where the lock and the
    /// popup lead.
    /// </summary>
    const int Stadium = 1;

    public MatchCentreTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void TheMatchCentreShowsTheWorldTourAndTheTournamentsOnceTheStadiumAllows()
    {
        SetClub(3);

        TestGame.TapBottomMenu(PrefabNames.MatchCentre);
        var window = Window;

        Assert.False(Prefabs.Get<GameObject>(window, "_lock").activeSelf);
        var card = Prefabs.Get<WorldTourCard>(window, "_worldTourCard");
        Assert.Equal("wt_zone_europe", Prefabs.Get<SelravexUIText>(card, "_zoneText").Alias);
        Assert.Equal("country_gb", Prefabs.Get<SelravexUIText>(card, "_countryText").Alias);
        Assert.Equal("tour_stage_1", Prefabs.Get<SelravexUIText>(card, "_currentStage").Alias);
        var cards = window.GetComponentsInChildren<PvPTourCard>();
        // The ids are ordered, so the cards' order in the hierarchy doesn't matter.
        Assert.Equal(new long[] { 1, 2 }, cards.Select(c => c.EventID).OrderBy(id => id));
        Assert.All(cards, c => Assert.Equal("tournament_tier", Prefabs.Get<SelravexUIText>(c, "_stateLbl").Alias));

        // The place of a tournament still to come says so.
        TestGame.Tap(window, "OnEmptyTournamentClick");
        Assert.Equal("coming_soon_tournament", TestGame.Popup.UiText.Alias);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void BelowTheStadiumsLevelTheMatchCentreIsLockedAndItsLockLeadsToTheStadium()
    {
        SetClub(1);

        TestGame.TapBottomMenu(PrefabNames.MatchCentre);
        var window = Window;

        Assert.True(Prefabs.Get<GameObject>(window, "_lock").activeSelf);
        // An alpha of zero keeps the unlocked content invisible behind the lock.
        Assert.Equal(0, Prefabs.Get<CanvasGroup>(window, "_unlocked").alpha);
        Assert.All(window.GetComponentsInChildren<PvPTourCard>(), c => Assert.Equal("pvp_tour_lock_desc", Prefabs.Get<SelravexUIText>(c, "_stateLbl").Alias));

        TestGame.Tap(window, "OnLockClick");
        Assert.Null(Window);
        // The lock closes the centre, opens the stadium's building window and moves the camera
        // onto the stadium.
        Assert.Equal(Stadium, Game.WindowsManager.GetActiveWindow<Buildings.BuildingWindow>(PrefabNames.BuildingWindow).Building.Id);
        Assert.Equal(Stadium, Game.CameraShifter.FocusTarget.BuildingId);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void BeforeTheTournamentsStadiumLevelATournamentsCardPointsToTheStadium()
    {
        // Level 2 unlocks the centre but a tournament card still answers with the
        // building-required popup.
        SetClub(2);

        TestGame.TapBottomMenu(PrefabNames.MatchCentre);
        Assert.False(Prefabs.Get<GameObject>(Window, "_lock").activeSelf);
        TestGame.Tap(Window.GetComponentsInChildren<PvPTourCard>().First(), "OnClick");
        var popup = TestGame.Popup;
        Assert.Equal("building_required", popup.PopupHeader.Alias);
        Assert.Null(Game.WindowsManager.GetActiveWindow(PrefabNames.TournamentScheduleWindow));

        // Confirming the popup closes both the popup and the centre and focuses the camera on the
        // stadium.
        TestGame.Tap(popup.RightButton);
        Assert.Null(Window);
        Assert.Null(TestGame.Popup);
        Assert.Equal(Stadium, Game.CameraShifter.FocusTarget.BuildingId);
    }

    static MatchCentreWindow Window
    {
        get { return Game.WindowsManager.GetActiveWindow<MatchCentreWindow>(PrefabNames.MatchCentre); }
    }

    /// <summary>
    /// Starts the game over with the club's stadium at the level, no other building, and the world
    /// tour's and the tournaments' helps seen, with setup's further changes.
    /// </summary>
    internal static void SetClub(int stadiumLevel, System.Action<selrizo.DetailedProfile> setup = null)
    {
        BuildingTests.SetClub(c =>
        {
            c.Buildings.Add(new selrizo.Building { Id = Stadium, Level = stadiumLevel });
            // Only helps not yet listed are added, so the tutorials list gets no duplicates.
            foreach (string help in new[] { "World Tour Help", "PVP Tour Help" }.Where(h => !c.Tutorials.Contains(h)))
            {
                c.Tutorials.Add(help);
            }
            if (setup != null)
            {
                // This runs after the stadium and the helps are set, so a caller can override
                // either.
                setup(c);
            }
        });
        // The world tour's parameters arrive after the profile, so the helper waits for them
        // before any test opens the centre.
        TestGame.Require(() => Game.State.WorldTournamentManager.CurrentTournamentParam != null, "the world tour pushed after the profile");
    }
}
