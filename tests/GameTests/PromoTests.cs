/*
 * Checks three promotions through the running client and the server held by TestGame: an old
 * user's gift behind its HUD banner, the starter pack that a league promotion adds for a limited
 * time, and a starter-pack purchase the store refuses. Each test drives the game by taps and frame
 * runs, and waits with TestGame.Require until the expected state appears. The server's profile is
 * checked through Stored, and the HUD's private parts through Hud. Settings that the tests change
 * are put back before the test ends: the old-user list, PromoHandlers.OfferTime and the
 * PromoChange listener.
 */
using GameServer.Handlers;
using Promo;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PromoTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so TestGame.Start runs before every test in this
    /// class.
    /// </summary>
    public PromoTests()
    {
        TestGame.Start();
    }

    /// <summary>
    /// Fetches the profile from the server on each read, so assertions see what the server stored
    /// and not the client's copy.
    /// </summary>
    static GameServer.Profile Stored
    {
        get { return TestGame.Server.FindProfile(TestGame.Login); }
    }

    /// <summary>
    /// Searches the scene for the MainHUD on every call, so a call made after a restart reads the
    /// HUD that exists at that moment.
    /// </summary>
    static T Hud<T>(string field)
    {
        return Prefabs.Get<T>(Object.FindObjectOfType<MainHUD>(), field);
    }

    [Fact]
    public void AnOldUsersGiftWaitsOnItsBannerAndIsTakenOnce()
    {
        // Before the restart the banner is hidden and the client does not count the club as an old
        // user.
        Assert.False(Hud<GameObject>("_giftBanner").activeSelf);
        Assert.False(Game.State.OldUserGiftManager.IsOldUser);

        // The server's settings name the club's login among the old version's: its next login brings the gift.
        TestGame.Server.Settings.OldUserLogins.Add(TestGame.Login);
        TestGame.Restart();
        TestGame.Server.Settings.OldUserLogins.Remove(TestGame.Login);
        Assert.True(Game.State.OldUserGiftManager.IsOldUser);
        // Read only after the restart, from the HUD that is present then.
        var banner = Hud<GameObject>("_giftBanner");
        // The HUD shows its banners on the main screen.
        Game.WindowsManager.CloseWindows();
        // One frame lets the HUD turn its banner on once the main screen is uncovered.
        TestGame.RunFrames(1);
        Assert.True(banner.activeSelf);
        Assert.NotEqual(string.Empty, Prefabs.Get<Text>(banner.GetComponent<GiftBanner>(), "_timer").text);

        // The tap opens GetGiftPopup, and its right button takes the gift. Require then waits
        // until the boosters have risen by exactly 100.
        TestGame.Tap(banner.GetComponent<GiftBanner>(), "OnBannerClick");
        TestGame.Require(() => Game.WindowsManager.GetCurrentPopup() is GetGiftPopup, "the gift's window");
        long boosters = Game.ClubInfo.Boosters, money = Game.ClubInfo.Money;
        TestGame.Tap(Game.WindowsManager.GetCurrentPopup(), "RightButtonClick");
        TestGame.Require(() => Game.ClubInfo.Boosters == boosters + 100, "the gift");

        // The money part of the gift has arrived by the time the boosters have.
        Assert.Equal(money + 5000, Game.ClubInfo.Money);
        // The gift is used up on both sides: no time left on the client, and the server's stored
        // valid-till time is zero.
        Assert.True(Game.State.OldUserGiftManager.TimeLeft <= 0);
        Assert.Equal(0, Stored.Data.DetailedProfile.AncientMember.GiftValidTillTime);
        Game.WindowsManager.CloseWindows();
        // Two frames give the HUD time to hide the banner now that the gift is gone.
        TestGame.RunFrames(2);
        Assert.False(banner.activeSelf);
    }

    [Fact]
    public void ANewLeaguesStarterPackIsOfferedFromTheMatchThatReachesItUntilItsTimeIsUp()
    {
        // A point short of the second league: the training league's won match takes the club there.
        MatchScene.InLeague(0, 399, restart: true);
        // Before the match, only pack 11 is on offer.
        Assert.Equal(new[] { 11 }, Game.State.PromoManager.StarterPackPromos.ConvertAll(p => p.PackID));
        // Counts the server's PromoChange events, which signal both the new offer and its expiry.
        int changes = 0;
        System.Action<object> onChange = arg => changes++;
        Game.ServerEventSystem.Add(ServerEvent.PromoChange, onChange);
        // The new offer lasts seconds here instead of days.
        PromoHandlers.OfferTime = System.TimeSpan.FromSeconds(8);
        try
        {
            // The won match moves the club from league 0 to league 2, which adds pack 12. Exactly
            // one PromoChange event arrives for it.
            MatchScene.PlayLeagueMatch();
            Assert.Equal(2, Game.State.LeagueManager.CurrentLeague);
            TestGame.Require(() => changes == 1, "the new league's offer");
            Assert.Equal(new[] { 11, 12 }, Game.State.PromoManager.StarterPackPromos.ConvertAll(p => p.PackID));

            // The league window that Main opens again shows the new league's offer.
            TestGame.Tap(MatchScene.Rewards(), "RightButtonClick");
            // The rewards window leads to the league change window, and its button returns to
            // Main, where the new offer's window opens.
            TestGame.Tap(Game.WindowsManager.GetActiveWindow<Animations.LeagueChangeWindow>(PrefabNames.LeagueChangeWindow), "RightButtonClick");
            TestGame.Require(() => TestGame.InMain() && Game.WindowsManager.GetCurrentPopup() is StarterPacksWindow, "the new league's offer shown");
            var shown = Prefabs.Get<StarterPacksWindowContent>(Game.WindowsManager.GetCurrentPopup(), "_mainContent");
            Assert.Equal("promo_12_header", Prefabs.Get<SelravexUIText>(shown, "_headerText").Alias);
            Game.WindowsManager.CloseWindows();

            // The second PromoChange event is the offer ending after the 8 seconds set above,
            // which removes pack 12 and leaves only 11.
            TestGame.Require(() => changes == 2, "the end of the offer");
            Assert.Equal(new[] { 11 }, Game.State.PromoManager.StarterPackPromos.ConvertAll(p => p.PackID));
            // The HUD banner falls back to the remaining offer, pack 11.
            Assert.Equal("promo_11_banner", Prefabs.Get<SelravexUIText>(Hud<PromoBanner>("_promoBanner"), "_text").Alias);
        }
        finally
        {
            // Puts back the three-day offer time and removes the listener even if an assertion
            // failed.
            PromoHandlers.OfferTime = System.TimeSpan.FromDays(3);
            Game.ServerEventSystem.Remove(ServerEvent.PromoChange, onChange);
        }
        // Clears the windows still queued so none of them opens after this test closes its
        // windows.
        Game.WindowsQueue.Clear();
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheStarterPacksOnOfferAreShownAndTheirPurchaseRefusedAsUnpaid()
    {
        // A club of the second league is offered the starter packs of the first league and of its own.
        RankTests.LogInWith(league: 2, elo: 450, vipPoints: 0, vipLevel: 0, managerLevel: 1, managerXp: 0);
        Assert.Equal(new[] { 11, 12 }, Game.State.PromoManager.StarterPackPromos.ConvertAll(p => p.PackID));
        var banner = Hud<PromoBanner>("_promoBanner");
        Assert.Equal("promo_11_banner", Prefabs.Get<SelravexUIText>(banner, "_text").Alias);

        TestGame.Tap(banner, "OnBannerClick");
        TestGame.Require(() => Game.WindowsManager.GetCurrentPopup() is StarterPacksWindow, "the starter packs' window");
        var window = (StarterPacksWindow)Game.WindowsManager.GetCurrentPopup();
        var shown = Prefabs.Get<StarterPacksWindowContent>(window, "_mainContent");
        Assert.Equal("promo_11_header", Prefabs.Get<SelravexUIText>(shown, "_headerText").Alias);
        // The prize of the club's league.
        Assert.Equal(1500.ToStringNumber(), Prefabs.Get<Text>(shown, "_xpRewardText").text);

        // The next offer slides in; the window takes taps again once it has.
        TestGame.Tap(window, "OnRightClick");
        // The window exposes BackIsActive, and the test waits for it before it reads the slid-in
        // content.
        TestGame.Require(() => window.BackIsActive, "the next offer slid in");
        shown = Prefabs.Get<StarterPacksWindowContent>(window, "_mainContent");
        Assert.Equal("promo_12_header", Prefabs.Get<SelravexUIText>(shown, "_headerText").Alias);

        long money = Game.ClubInfo.Money, boosters = Game.ClubInfo.Boosters;
        TestGame.Tap(shown, "OnButtonClick");
        TestGame.Require(() => TestGame.Popup != null && TestGame.Popup.UiText.Alias == "purchase_error", "the refused purchase");

        // The refused purchase changes neither money nor boosters, and both offers stay listed.
        Assert.Equal(money, Game.ClubInfo.Money);
        Assert.Equal(boosters, Game.ClubInfo.Boosters);
        Assert.Equal(2, Game.State.PromoManager.StarterPackPromos.Count);
        // The offer is back once the error is read.
        TestGame.Tap(TestGame.Popup, "RightButtonClick");
        // Two frames after the error popup closes, the same StarterPacksWindow instance is back on
        // top.
        TestGame.RunFrames(2);
        Assert.Same(window, Game.WindowsManager.GetCurrentPopup());
        Game.WindowsManager.CloseWindows();
    }
}
