using System.Linq;
using GameLogic;
using selrizo;
using Tooltips;
using UIManager;
using Xunit;

public class TransferTests
{
    public TransferTests()
    {
        TestGame.Start();
    }

    /// <summary>
    /// Fetched anew at each use, so asserts see the server's latest state.
    /// </summary>
    static DetailedProfile Stored
    {
        get { return TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile; }
    }

    /// <summary>A club whose office is at level 1, which puts three players on its market, and whose market is due.</summary>
    static void ClubWithOffice(System.Action<DetailedProfile> change)
    {
        PlayerProfileTests.Club(c =>
        {
            // The building is added only when missing, then set to level 1.
            if (c.Buildings.All(b => b.Id != 7))
            {
                c.Buildings.Add(new selrizo.Building { Id = 7 });
            }
            c.Buildings.First(b => b.Id == 7).Level = 1;
            // A new Transfer leaves the market due; the test asserts UpdateTime 0 before opening.
            c.Transfer = new Transfer();
            // Runs last, so a test's own edits override these.
            change(c);
        });
    }

    /// <summary>The market window as the bottom menu's transfer button opens it, once its list is in.</summary>
    static TransferWindow OpenMarket()
    {
        var window = Market();
        // Market alone does not wait, and it is used where the list was already loaded.
        TestGame.Require(() => Game.State.Transfer.Players.Count == 3, "the market's players");
        return window;
    }

    /// <summary>The market window as the bottom menu's transfer button opens it.</summary>
    static TransferWindow Market()
    {
        TestGame.TapBottomMenu(PrefabNames.TransferWindow);
        return Game.WindowsManager.GetActiveWindow<TransferWindow>(PrefabNames.TransferWindow);
    }

    /// <summary>The buy button on the player's card in the market.</summary>
    static void Buy(TransferWindow window, TransferSlot slot)
    {
        // The card's own button buys. A tap on the card itself opens the player's profile instead.
        TestGame.Tap(Card(window, slot).GetComponent<PlayerCellData>().Button);
    }

    /// <summary>The player's card in the market's buy list.</summary>
    static PlayerCell Card(TransferWindow window, TransferSlot slot)
    {
        // Returns null once the player has left the list, which the asserts rely on.
        return Prefabs.Get<TransferBuyPanel>(window, "_buyPanel").GetPlayerCellById(slot.PlayerId);
    }

    [Fact]
    public void TheMarketIsLoadedAndAPlayerIsBought()
    {
        ClubWithOffice(c => { c.ClubInfo.Money = 1000000; c.ClubInfo.Boosters = 10000; });
        Assert.Equal(0, Game.State.Transfer.UpdateTime);
        var window = OpenMarket();
        Assert.True(Game.State.Transfer.TimeLeft > 0);
        // The stored ids are compared in stored order with the client's ids sorted.
        Assert.Equal(Stored.Transfer.Kickers.Select(k => k.Id), Game.State.Transfer.Players.Select(p => p.Id).OrderBy(id => id));
        var buyPanel = Prefabs.Get<TransferBuyPanel>(window, "_buyPanel");
        Assert.All(Game.State.Transfer.Players, p => Assert.NotNull(buyPanel.GetPlayerCellById(p.PlayerId)));

        var slot = Game.State.Transfer.Players[0];
        // A money price P leaves money − P and the boosters unchanged, and the other way round for
        // a boosters price.
        long money = Game.ClubInfo.Money, boosters = Game.ClubInfo.Boosters;
        int squad = Game.State.Team.PlayersCount;
        Buy(window, slot);
        TestGame.Require(() => Game.State.Team.PlayersCount == squad + 1, "the bought player");
        // The bought player is expected at the end of the team list.
        var bought = Game.State.Team.TeamList.Last();
        Assert.Equal(slot.FullName, bought.FullName);
        Assert.Contains(Stored.Kickers, k => k.Id == bought.PlayerId);
        Assert.DoesNotContain(Game.State.Transfer.Players, p => p.Id == slot.Id);
        Assert.DoesNotContain(Stored.Transfer.Kickers, k => k.Id == slot.Id);
        Assert.Null(buyPanel.GetPlayerCellById(slot.PlayerId));
        Assert.NotNull(Prefabs.Get<TransferSellPanel>(window, "_sellPanel").GetPlayerCellById(bought.PlayerId));
        Assert.Equal(slot.PriceType == ResourceType.Money ? money - slot.Price : money, Game.ClubInfo.Money);
        Assert.Equal(slot.PriceType == ResourceType.Boosters ? boosters - slot.Price : boosters, Game.ClubInfo.Boosters);
        Assert.Equal(Stored.ClubInfo.Money, Game.ClubInfo.Money);

        // A tap on another card opens the player's profile, whose buy button buys him; the profile closes.
        slot = Game.State.Transfer.Players[0];
        TestGame.Tap(Card(window, slot));
        var profile = Game.WindowsManager.GetActiveWindow<BuyPlayerProfileWindow>(PrefabNames.PlayerProfileWindow);
        TestGame.Tap(profile, "OnBuyClick");
        TestGame.Require(() => Game.State.Team.PlayersCount == squad + 2, "the player bought from his profile");
        Assert.Equal(slot.FullName, Game.State.Team.TeamList.Last().FullName);
        Assert.DoesNotContain(Stored.Transfer.Kickers, k => k.Id == slot.Id);
        Assert.False(profile.IsActive);
        Assert.Null(buyPanel.GetPlayerCellById(slot.PlayerId));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void APlayerTheClubCannotAffordOrHasNoRoomForIsNotBought()
    {
        ClubWithOffice(c => { c.ClubInfo.Money = 0; c.ClubInfo.Boosters = 0; });
        // Loading the market fills the stored kickers that the next edit sets prices on.
        var window = OpenMarket();
        Game.WindowsManager.CloseWindows();
        // The market as drawn, one player priced in money and one in boosters.
        PlayerProfileTests.Club(c =>
        {
            c.Transfer.Kickers[0].PriceType = ResourceType.Money;
            c.Transfer.Kickers[1].PriceType = ResourceType.Boosters;
        });
        window = Market();
        var inMoney = Game.State.Transfer.Players.First(p => p.PriceType == ResourceType.Money);
        var inBoosters = Game.State.Transfer.Players.First(p => p.PriceType == ResourceType.Boosters);
        int squad = Game.State.Team.PlayersCount;

        Buy(window, inMoney);
        // Too little money opens the currency exchange; its left button closes it.
        var exchange = Game.WindowsManager.GetActiveWindow<ExchangeCurrency>(PrefabNames.ExchangeCurrency);
        Assert.NotNull(exchange);
        TestGame.Tap(exchange, "LeftButtonClick");
        Assert.False(exchange.IsActive);
        Buy(window, inBoosters);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<Window>(PrefabNames.NotEnoughBoosters));
        Game.WindowsManager.CloseWindows();

        // A squad at the transfer limit has no room, whatever the club can pay.
        PlayerProfileTests.Club(c =>
        {
            c.ClubInfo.Money = 1000000;
            c.ClubInfo.Boosters = 10000;
            // Pads the squad to the transfer limit with copies of an outfield player, each with
            // the next id after the highest and the lowest free shirt number from 1 to 99. For
            // example, ids 1 to 20 give a copy id 21.
            while (c.Kickers.Count < Game.Parameters.PlayersGenerationParams.Options.PlayersTransferLimit)
            {
                var copy = c.Kickers.First(k => k.Position != selrizo.Position.Gk).Clone();
                copy.Id = c.Kickers.Max(k => k.Id) + 1;
                copy.Number = Enumerable.Range(1, 99).First(n => c.Kickers.All(k => k.Number != n));
                c.Kickers.Add(copy);
            }
        });
        squad = Game.State.Team.PlayersCount;
        window = Market();
        Buy(window, Game.State.Transfer.Players[0]);
        Assert.Contains(Game.TooltipsController.GetComponentsInChildren<InfoTooltip>(), t => Prefabs.Get<Selravex.UI.SelravexUIText>(t, "_label").Alias == "limit_text");

        TestGame.RunFrames(5);
        // Neither the client's squad, the stored squad nor the market's three players changed.
        Assert.Equal(squad, Game.State.Team.PlayersCount);
        Assert.Equal(squad, Stored.Kickers.Count);
        Assert.Equal(3, Stored.Transfer.Kickers.Count);
        // The tooltip goes by itself at its clip's end.
        TestGame.Require(() => Game.TooltipsController.GetComponentsInChildren<InfoTooltip>().Length == 0, "the tooltip gone");
        Game.WindowsManager.CloseWindows();
    }
}
