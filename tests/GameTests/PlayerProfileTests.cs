/*
 * Drives the player profile and the windows it leads to through taps, and checks each effect both
 * in the client's Game.State and in the profile the test server keeps for the login. Most tests
 * first rewrite the stored club through Club, which resets the coaches' training state, applies
 * the test's change and restarts the game so the client loads it. OpenProfile reaches a player
 * through the team window. MasterClassTab and StartBoostAndComplete chain the master class steps:
 * start, skip with boosters, complete. Waits poll a condition through TestGame.Require, and every
 * test closes its windows at the end.
 */
using System;
using System.Linq;
using GameLogic;
using Library11x11;
using selrizo;
using UIManager;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class PlayerProfileTests
{
    /// <summary>
    /// Id of the medical centre in the stored club's Buildings, used both to add the building and
    /// to open its window.
    /// </summary>
    const int MedicalCentre = 5;

    public PlayerProfileTests()
    {
        TestGame.Start();
    }

    /// <summary>
    /// Looked up again on every access, so assertions read the server's current data for the login.
    /// </summary>
    static DetailedProfile Stored
    {
        get { return TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile; }
    }

    /// <summary>
    /// First throws when the id is gone, so the sale test checks removal on Stored.Kickers instead.
    /// </summary>
    static Kicker StoredKicker(int id)
    {
        return Stored.Kickers.First(k => k.Id == id);
    }

    /// <summary>
    /// The club as the server keeps it, its coaches free of earlier tests' work, changed, and the
    /// game started over to load it.
    /// </summary>
    internal static void Club(Action<DetailedProfile> change)
    {
        var club = Stored;
        foreach (var kicker in club.Kickers)
        {
            kicker.TrainingEndDate = 0;
            kicker.SkillPoints = 0;
            kicker.MasterClass = null;
        }
        // One training slot and one master class slot. The tests assert each drops to 0 on a start
        // and returns to 1 at the end.
        club.FreeTrainingSlots = 1;
        club.FreeMasterClassSlots = 1;
        // The change runs after the reset, so it can override those values. Restart comes last so
        // the client loads the edited club.
        change(club);
        TestGame.Restart();
    }

    /// <summary>A squad player's profile, as a tap on his cell in the team window, opened by the bottom menu, opens it.</summary>
    static TeamPlayerProfileWindow OpenProfile(Player player)
    {
        TestGame.TapBottomMenu(PrefabNames.TeamWindow);
        var team = Game.WindowsManager.GetActiveWindow<TeamWindow>(PrefabNames.TeamWindow);
        // The cell is found by the player's id, so the player must be in the squad the team panel
        // lists.
        TestGame.Tap(Prefabs.Get<TeamPanel>(team, "_teamPanel").GetPlayerCellById(player.PlayerId));
        return Game.WindowsManager.GetActiveWindow<TeamPlayerProfileWindow>(PrefabNames.PlayerProfileWindow);
    }

    /// <summary>Types the text into the focused field and ends the edit, as the keyboard's done key does.</summary>
    static void Type(Selravex.UI.SelravexUIInput input, string text)
    {
        input.text = text;
        // A submit event is sent to the input's object through the current EventSystem.
        // RunFrames(1) gives the handlers a frame before the caller reads the result.
        ExecuteEvents.Execute(input.gameObject, new BaseEventData(EventSystem.current), ExecuteEvents.submitHandler);
        TestGame.RunFrames(1);
    }

    static Player FieldPlayer()
    {
        // The first player in position order who is not a goalkeeper, not upgrading, not injured
        // and has no master class. First throws when the squad has none.
        return Game.State.Team.SortedByPosition.First(p => p.Position != Positions.GK && !p.IsUpgradeProcess && !p.IsInjured && p.MasterClassType == MasterClassType.UndefinedMasterClassType);
    }

    [Fact]
    public void APlayerTrainsFinishesWithBoostersAndSpendsHisSkillPoint()
    {
        // 1000 XP and 100 boosters are the baselines the asserts subtract from. For example, a
        // train cost of 120 must leave 880 XP.
        Club(c => { c.ClubInfo.Xp = 1000; c.ClubInfo.Boosters = 100; });
        var player = FieldPlayer();
        // Level and cost are read before the tap, since training changes them.
        int level = player.Level, cost = player.GetTrainCost();
        var profile = OpenProfile(player);
        var panel = profile.GetComponent<PlayerProfileWindowData>().TrainingPanel;

        TestGame.Tap(panel, "OnTrainButtonClick");
        TestGame.Require(() => player.IsOnTraining, "the training");
        Assert.Equal(1000 - cost, Game.ClubInfo.Xp);
        // The first tap spends the cost in XP and takes the only training slot, 1 to 0.
        Assert.Equal(0, Game.State.Team.TrainingSlots);
        // The boost price is read while the training runs; it is the amount the next tap must
        // charge.
        int boost = player.FinishProcessCost;
        Assert.True(boost > 0);

        // The train button now finishes the training for boosters.
        TestGame.Tap(panel, "OnTrainButtonClick");
        // The second tap on the same button finishes the training: the level rises by one and the
        // slot comes back.
        TestGame.Require(() => player.IsTrainingComplete, "the level change");
        Assert.Equal(level + 1, player.Level);
        Assert.Equal(100 - boost, Game.ClubInfo.Boosters);
        Assert.Equal(1, Game.State.Team.TrainingSlots);

        // The first skill row's private _skill field tells which skill its plus button raises.
        var skill = Prefabs.Get<PlayerSkillItem[]>(panel, "_skillItems")[0];
        var skillType = Prefabs.Get<Library11x11.Skill>(skill, "_skill");
        int before = player.getSkill(skillType);
        TestGame.Tap(skill, "OnPlusClick");
        TestGame.Tap(panel, "OnSaveButtonClick");
        // Plus and then save spend the skill point. Require waits until the server's kicker shows
        // 0 points before the client skill, the level and the XP are compared.
        TestGame.Require(() => StoredKicker(player.PlayerId).SkillPoints == 0, "the spent skill point");
        Assert.Equal(before + 1, player.getSkill(skillType));
        Assert.Equal(level + 1, StoredKicker(player.PlayerId).Level);
        Assert.Equal(1000 - cost, Stored.ClubInfo.Xp);
        Game.WindowsManager.CloseWindows();
    }

    /// <summary>
    /// A club with pro points and boosters and its base at level 1, which opens the master classes,
    /// and what more the test gives it; a field player's profile on its master class tab.
    /// </summary>
    static TeamPlayerProfileWindow MasterClassTab(out Player player, Action<DetailedProfile> more = null)
    {
        Club(c =>
        {
            c.ClubInfo.ProPoints = 1000;
            c.ClubInfo.Boosters = 100;
            // The building with Id 6 is added only when missing and then set to level 1, so a
            // rerun on the same server data adds no duplicate.
            if (c.Buildings.All(b => b.Id != 6))
            {
                c.Buildings.Add(new selrizo.Building { Id = 6 });
            }
            c.Buildings.First(b => b.Id == 6).Level = 1;
            // more runs last, so a test can raise that level or change resources over these
            // defaults.
            more?.Invoke(c);
        });
        player = FieldPlayer();
        var profile = OpenProfile(player);
        TestGame.Tap(profile, "SelectMasterClass");
        return profile;
    }

    /// <summary>
    /// Starts the panel's master class, paid in pro points or the resource given, then ends it with
    /// boosters as the training tab's button offers; back on the master class tab, the panel's complete
    /// button is pressed.
    /// </summary>
    static void StartBoostAndComplete(TeamPlayerProfileWindow profile, Player player, string panelName, ResourceType price = ResourceType.ProPoints)
    {
        var data = profile.GetComponent<PlayerProfileWindowData>();
        var panel = Prefabs.Get<MCPanel>(data.MasterClassPanel, panelName);
        // Both counts are taken before the start so the asserts can see each one drop.
        long paid = Game.State.GetResourceCount(price), boosters = Game.ClubInfo.Boosters;

        TestGame.Tap(panel, "OnStartClick");
        TestGame.Require(() => player.IsOnMasterClass, "the master class");
        Assert.True(Game.State.GetResourceCount(price) < paid);
        // The price must fall, and the client's count must equal what the server's club holds for
        // that resource.
        Assert.Equal(GameServer.Handlers.Club.Count(Stored.ClubInfo, price), Game.State.GetResourceCount(price));
        Assert.Equal(0, Game.State.Team.MasterClassSlots);

        TestGame.Tap(profile, "SelectTraining");
        // The boost is reached through the training tab's train button. It opens a SkipPopup whose
        // right button pays in boosters.
        TestGame.Tap(data.TrainingPanel, "OnTrainButtonClick");
        var skip = (SkipPopup)Game.WindowsManager.GetCurrentPopup();
        TestGame.Tap(skip.RightButton);
        TestGame.Require(() => !player.IsOnMasterClass, "the master class's end");
        Assert.True(Game.ClubInfo.Boosters < boosters);
        // After the end, the client's boosters must have fallen and match the server's, and the
        // master class slot is free again.
        Assert.Equal(Stored.ClubInfo.Boosters, Game.ClubInfo.Boosters);
        Assert.Equal(1, Game.State.Team.MasterClassSlots);

        TestGame.Tap(profile, "SelectMasterClass");
        // Completion is pressed back on the master class tab. It opens the reward window that the
        // calling test checks next.
        TestGame.Tap(panel, "OnCompleteClick");
    }

    [Fact]
    public void ATalentMasterClassIsStartedBoostedAndCompleted()
    {
        // Players of talent 5, whom the base at level 2 lets reach 7.
        var profile = MasterClassTab(out var player, c =>
        {
            // 1000 boosters cover the boost. Every kicker gets talent 5, so whichever player
            // FieldPlayer picks starts at 5.
            c.ClubInfo.Boosters = 1000;
            c.Buildings.First(b => b.Id == 6).Level = 2;
            foreach (var kicker in c.Kickers)
            {
                kicker.Talent = 5;
            }
        });

        StartBoostAndComplete(profile, player, "_talentPanel");
        TestGame.Require(() => !player.IsMasterClassRewardPending, "the completed master class");
        // Talent 5 becomes 6 on both the client and the server.
        Assert.Equal(6, player.Talent);
        Assert.Equal(6, StoredKicker(player.PlayerId).Talent);
        // The window shows talent 6, the first star in its second round and the others in the first,
        // and the pro point that the new round brings.
        var window = Game.WindowsManager.GetActiveWindow<TalentWindow>(PrefabNames.TalentWindow);
        var stars = Prefabs.Get<System.Collections.Generic.List<TalentStar>>(window, "_talentStars");
        // FindIndex gives each star's first active state object. A star with none active yields -1
        // and fails the comparison.
        Assert.Equal(new[] { 2, 1, 1, 1, 1 }, stars.Select(s => Prefabs.Get<System.Collections.Generic.List<GameObject>>(s, "_gameObjectStates").FindIndex(state => state.activeSelf)));
        // The new star plays its animation.
        var newStar = Prefabs.Get<Animator>(stars[0], "_currentAnimator");
        // The new star's animator must be enabled and, on layer 0, in the NewStar state.
        Assert.True(newStar.enabled);
        Assert.True(newStar.GetCurrentAnimatorStateInfo(0).IsName("NewStar"));
        var pro = Prefabs.Get<Selravex.UI.SelravexUIText>(window, "_proPointsText");
        Assert.True(pro.gameObject.activeSelf);
        Assert.Equal("mc_talent_upgrade_top11", pro.Alias);
        TestGame.Tap(window, "RightButtonClick");
        Assert.False(window.IsActive);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void ARarityMasterClassTakesContractsAndRaisesTheRarity()
    {
        // Common players, and the rare contracts that raise one.
        var profile = MasterClassTab(out var player, c =>
        {
            // 20 rare contracts to pay with, and rarity 0 for every kicker, so the chosen player
            // starts at 0.
            c.ClubInfo.RareContracts = 20;
            foreach (var kicker in c.Kickers)
            {
                kicker.Rarity = 0;
            }
        });
        // The price comes from the game's parameters for this class and player, before the start.
        // For example, a price of 5 must leave 15 contracts on both sides.
        int price = Game.Parameters.MasterClassParameters.GetTrainPrice(MasterClassType.RarityTraining, player);

        StartBoostAndComplete(profile, player, "_rarityPanel", ResourceType.RareContract);
        TestGame.Require(() => !player.IsMasterClassRewardPending, "the completed master class");
        // Rarity 0 becomes 1 on both the client and the server.
        Assert.Equal(1, player.RarityId);
        Assert.Equal(1, StoredKicker(player.PlayerId).Rarity);
        Assert.Equal(20 - price, Game.ClubInfo.RareContracts);
        Assert.Equal(20 - price, Stored.ClubInfo.RareContracts);
        // The window tells the rarity gained; its button closes it.
        var window = Game.WindowsManager.GetActiveWindow<TalentWindow>(PrefabNames.TalentWindow);
        Assert.Equal(1, Prefabs.Get<RarityItem>(window, "_rarityItem").Rarity);
        TestGame.Tap(window, "RightButtonClick");
        Assert.False(window.IsActive);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void APerkMasterClassOffersPerksAndTheChosenOneIsLearnt()
    {
        var profile = MasterClassTab(out var player);
        // The count before is kept so exactly one added perk can be checked.
        int perks = player.PerksCount;

        StartBoostAndComplete(profile, player, "_perkPanel");
        ChoosePerkWindow choice = null;
        // Require polls until the choice window is active and keeps it in choice.
        TestGame.Require(() => (choice = Game.WindowsManager.GetActiveWindow<ChoosePerkWindow>(PrefabNames.ChoosePerkWindow)) != null, "the perks to choose from");
        // The middle card is chosen; a tap on a card that the building locks keeps it, one on another
        // open card chooses that card's perk.
        var cards = Prefabs.Get<System.Collections.Generic.List<PerkCard>>(choice, "_perkCards").Where(c => c.gameObject.activeSelf).ToList();
        var selected = Prefabs.Get<PerkCard>(choice, "_selectedPerkCard");
        TestGame.Tap(cards.First(c => !c.GetComponent<UnityEngine.UI.Toggle>().interactable));
        Assert.Same(selected, Prefabs.Get<PerkCard>(choice, "_selectedPerkCard"));
        // Any open card other than the selected one; First throws if there is none.
        var other = cards.First(c => c != selected && c.GetComponent<UnityEngine.UI.Toggle>().interactable);
        TestGame.Tap(other);
        Assert.Same(other, Prefabs.Get<PerkCard>(choice, "_selectedPerkCard"));
        var chosen = other.PerkType;
        TestGame.Tap(choice, "RightButtonClick");
        TestGame.Require(() => !player.IsMasterClassRewardPending, "the completed master class");
        Assert.Equal(perks + 1, player.PerksCount);
        Assert.NotNull(player.GetPerk(chosen));
        // The server stores the perk under the type GetServerPerkType maps it to, at level 1.
        Assert.Contains(StoredKicker(player.PlayerId).Perks, p => p.Type == GameLogic.Utils.GetServerPerkType(chosen) && p.Level == 1);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void APositionMasterClassTeachesACombinationPosition()
    {
        var profile = MasterClassTab(out var player);

        StartBoostAndComplete(profile, player, "_positionPanel");
        // This window is fetched at once, without polling through Require.
        var choice = Game.WindowsManager.GetActiveWindow<ChoosePositionWindow>(PrefabNames.ChoosePositionWinow);
        // The last position open to him is tapped, then the confirm button.
        var emblem = Prefabs.Get<System.Collections.Generic.List<PositionEmblem>>(choice, "_positionEmblems")
            .Last(e => e.gameObject.activeSelf && e.Position != player.Position && !Prefabs.Get<GameObject>(e, "_lockGO").activeSelf);
        // The emblem is the last one that is active, not his current position and without its lock
        // object showing. Its OnClick puts that position into the window's _chosen field.
        TestGame.Tap(emblem, "OnClick");
        var chosen = emblem.Position;
        Assert.Equal(chosen, Prefabs.Get<Positions>(choice, "_chosen"));
        TestGame.Tap(choice, "RightButtonClick");
        TestGame.Require(() => !player.IsMasterClassRewardPending, "the completed master class");
        Assert.Equal(chosen, player.CombinationPosition);
        // The comparison casts the client's Positions value to the server's selrizo.Position.
        Assert.Equal((selrizo.Position)chosen, StoredKicker(player.PlayerId).Combination);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AMasterClassThatTheBaseLocksLeadsToTheBuilding()
    {
        // A new club has no base, which locks every master class.
        var player = FieldPlayer();
        var profile = OpenProfile(player);
        TestGame.Tap(profile, "SelectMasterClass");
        var panel = Prefabs.Get<MCPanel>(profile.GetComponent<PlayerProfileWindowData>().MasterClassPanel, "_talentPanel");
        // The building expected later is the one whose bonus is MaxTalent, the lock on the talent
        // panel.
        var building = Game.State.BuildingsManager.GetBuildingByBonus(BuildingBonusType.MaxTalent);

        // The lock names the building; the popup's later button closes it and nothing starts.
        TestGame.Tap(panel, "OnLockedButtonClick");
        var popup = (SkipPopup)Game.WindowsManager.GetCurrentPopup();
        Assert.Equal("building_required", popup.PopupHeader.Alias);
        // The left button closes only the popup: the profile stays open and no master class
        // starts.
        TestGame.Tap(popup, "LeftButtonClick");
        Assert.False(popup.IsActive);
        Assert.True(profile.IsActive);
        Assert.False(player.IsOnMasterClass);

        // Its other button leaves the profile for the building's window.
        TestGame.Tap(panel, "OnLockedButtonClick");
        TestGame.Tap(((SkipPopup)Game.WindowsManager.GetCurrentPopup()).RightButton);
        Assert.False(profile.IsActive);
        // The right button leads to the BuildingWindow for that building's id, and the server's
        // kicker still has no master class.
        Assert.Equal(building.Id, Game.WindowsManager.GetActiveWindow<Buildings.BuildingWindow>(PrefabNames.BuildingWindow).BuildingId);
        Assert.Null(Stored.Kickers.First(k => k.Id == player.PlayerId).MasterClass);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AnInjuryIsHealedWithMedkits()
    {
        // id is set inside the change so the same kicker can be found on the client after the
        // restart.
        int id = 0;
        Club(c =>
        {
            var kicker = c.Kickers.First(k => k.Position != selrizo.Position.Gk);
            kicker.Injury = InjuryType.Light;
            // The injury is set to end an hour later (3600 * 1000 ms), so it lasts past the test.
            // 50 medkits cover the heal.
            kicker.InjuryUpdateTime = GameServer.Handlers.Club.Now + 3600 * 1000L;
            c.ClubInfo.Medkit.Count = 50;
            id = kicker.Id;
        });
        var player = Game.State.Team.GetPlayer(id);
        // The cost is read before healing. It is what both counts must lose; for example, 12 of 50
        // leaves 38.
        int medkits = player.FinishHealingMedkitsCost;
        var profile = OpenProfile(player);

        // The injury panel's button opens the heal window, whose button heals.
        TestGame.Tap(Prefabs.Get<SelravexUIButton>(profile.GetComponent<PlayerProfileWindowData>().InjuryInfo, "_healButton"));
        var heal = Game.WindowsManager.GetActiveWindow<HealPlayerWindow>(PrefabNames.HealPlayerWindow);
        TestGame.Tap(heal, "RightButtonClick");
        TestGame.Require(() => !player.IsInjured, "the healed player");
        Assert.Equal(InjuryType.None, StoredKicker(id).Injury);
        Assert.Equal(50 - medkits, Game.ClubInfo.Medkit.Count);
        Assert.Equal(50 - medkits, Stored.ClubInfo.Medkit.Count);
        Assert.False(heal.IsActive);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AnInjuredPlayerPlaysAgainWhenHisInjuryTimeIsUp()
    {
        int id = 0;
        Club(c =>
        {
            var kicker = c.Kickers.First(k => k.Position != selrizo.Position.Gk);
            kicker.Injury = InjuryType.Heavy;
            // The injury is set to end three seconds later, close enough for Require to see it run
            // out without a heal.
            kicker.InjuryUpdateTime = GameServer.Handlers.Club.Now + 3000;
            id = kicker.Id;
        });
        var player = Game.State.Team.GetPlayer(id);
        CanBeOnFieldProblem problem;
        // CanBeOnField fails while he is injured; the problem it reports is not checked.
        Assert.False(player.CanBeOnField(out problem));
        var profile = OpenProfile(player);
        var injury = profile.GetComponent<PlayerProfileWindowData>().InjuryInfo;
        TestGame.Tap(Prefabs.Get<SelravexUIButton>(injury, "_healButton"));
        var heal = Game.WindowsManager.GetActiveWindow<HealPlayerWindow>(PrefabNames.HealPlayerWindow);
        // The heal window is left open so the test can see it close when the injury ends.
        Assert.True(heal.IsActive);

        // The heal window and the profile's injury panel follow the server's word.
        TestGame.Require(() => !player.IsInjured, "the end of the injury");
        Assert.True(player.CanBeOnField(out problem));
        Assert.False(heal.IsActive);
        Assert.False(injury.gameObject.activeSelf);
        Assert.Equal(InjuryType.None, StoredKicker(id).Injury);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheMedicalCentreRefillsTheMedkitsByItsGrowthEveryHour()
    {
        // The medical centre at level 1: its first aid room gives a medkit an hour, five at most.
        long refill = 0;
        Club(c =>
        {
            // The medical centre is added at level 1 with no medkits and the next refill two
            // seconds away.
            c.Buildings.Add(new selrizo.Building { Id = MedicalCentre, Level = 1 });
            c.ClubInfo.Medkit.Count = 0;
            // refill keeps that time so the following refill can be checked against it.
            refill = c.ClubInfo.Medkit.NextUpdateTime = GameServer.Handlers.Club.Now + 2000;
        });
        var window = BuildingTests.ClickBuilding(MedicalCentre);
        var medkits = Prefabs.Get<Selravex.UI.SelravexUIText>(window, "_bonus1Value");
        // The bonus text shows the count and then the maximum inside a color tag: 0 of 5 before
        // the refill, 1 of 5 after.
        Assert.Equal("0 <color=#969697>/ 5</color>", medkits.text);

        TestGame.Require(() => Game.ClubInfo.Medkit.Count == 1, "the refill");
        Assert.Equal("1 <color=#969697>/ 5</color>", medkits.text);
        // The next refill is one hour (3600 * 1000 ms) after the previous refill time, not after
        // the current time.
        Assert.Equal(refill + 3600 * 1000L, Game.ClubInfo.Medkit.NextUpdateTime);
        Assert.Equal(1, Stored.ClubInfo.Medkit.Count);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void APlayerIsSoldForContractsAndProPoints()
    {
        Club(c =>
        {
            // One more than the squad's minimum, so that one may go.
            while (c.Kickers.Count <= 15)
            {
                var copy = c.Kickers.First(k => k.Position != selrizo.Position.Gk).Clone();
                // Each clone takes the highest id plus one and the lowest shirt number from 1 to
                // 99 not in use, so ids and numbers stay unique.
                copy.Id = c.Kickers.Max(k => k.Id) + 1;
                copy.Number = Enumerable.Range(1, 99).First(n => c.Kickers.All(k => k.Number != n));
                c.Kickers.Add(copy);
            }
        });
        var player = FieldPlayer();
        // The transfer rarity for the player's rarity gives both the contract resource paid,
        // through RarityToResRarity, and its Amount.
        var sale = Game.Parameters.PlayersProgress.GetPlayerRarityForTransferById(player.RarityId);
        var contract = sale.RarityToResRarity();
        long contracts = Game.State.GetResourceCount(contract), proPoints = Game.ClubInfo.ProPoints;
        int squad = Game.State.Team.PlayersCount;
        var profile = OpenProfile(player);

        TestGame.Tap(profile.GetComponent<PlayerProfileWindowData>().SellButton);
        var confirm = (SellPlayerPopup)Game.WindowsManager.GetCurrentPopup();
        TestGame.Tap(confirm.RightButton);
        // The sell button opens a SellPlayerPopup whose right button confirms. Require waits until
        // the squad is one player smaller.
        TestGame.Require(() => Game.State.Team.PlayersCount == squad - 1, "the sale");
        Assert.Null(Game.State.Team.GetPlayer(player.PlayerId));
        Assert.DoesNotContain(Stored.Kickers, k => k.Id == player.PlayerId);
        Assert.Equal(contracts + sale.Amount, Game.State.GetResourceCount(contract));
        // Contracts rise by the sale's Amount, and pro points by the SellPrice computed for this
        // player.
        Assert.Equal(proPoints + Game.Parameters.PlayersProgress.SellPrice.GetProPointsPrice(player), Game.ClubInfo.ProPoints);
        Assert.False(profile.IsActive);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AShirtNumberIsChangedAndSwappedWithItsWearer()
    {
        var player = FieldPlayer();
        // The wearer is any other squad member; his number is the one the player takes.
        var wearer = Game.State.Team.TeamList.First(p => p != player);
        int old = player.Number, number = wearer.Number;
        var profile = OpenProfile(player);
        var input = profile.GetComponent<PlayerProfileWindowData>().PlayerNumberInput;

        // A number off the shirts' range, typed into the tapped field, is put back.
        TestGame.Tap(input);
        Type(input, "100");
        Assert.Equal(old.ToString(), input.text);
        // The server's number is checked too, so the rejected value was not saved.
        Assert.Equal(old, StoredKicker(player.PlayerId).Number);

        // The number button opens the field for the new number.
        TestGame.Tap(profile, "OnChangeNumberClick");
        Type(input, number.ToString());
        TestGame.Require(() => player.Number == number, "the new number");
        // Taking a worn number swaps: the wearer gets the old number on both the client and the
        // server.
        Assert.Equal(old, wearer.Number);
        Assert.Equal(number, StoredKicker(player.PlayerId).Number);
        Assert.Equal(old, StoredKicker(wearer.PlayerId).Number);
        Assert.Equal(number.ToString(), input.text);
        Game.WindowsManager.CloseWindows();
    }

    /// <summary>The rename window, as the change-name button of the manager's profile opens it.</summary>
    static TeamRenameWindow Rename(ManagerInfo.ManagerInfoWindow manager)
    {
        TestGame.Tap(manager, "OnChangeNameClick");
        return Game.WindowsManager.GetActiveWindow<TeamRenameWindow>(PrefabNames.TeamRenameWindow);
    }

    [Fact]
    public void TheTeamIsRenamedFreeTheFirstTimeAndThenForBoosters()
    {
        // NicknameCount 0 makes the first rename free. No boosters make the second one
        // unaffordable.
        Club(c => { c.ClubInfo.NicknameCount = 0; c.ClubInfo.Boosters = 0; });
        // The HUD's club name opens the manager's profile.
        TestGame.Tap("OnTeamInfoClick");
        ManagerInfo.ManagerInfoWindow manager = null;
        // Require polls until the manager's profile is active and keeps it in manager.
        TestGame.Require(() => (manager = Game.WindowsManager.GetActiveWindow<ManagerInfo.ManagerInfoWindow>(PrefabNames.ManagerInfo)) != null, "the manager's profile");
        var rename = Rename(manager);
        // For the free rename, the price object _prise is hidden and _save is tapped.
        Assert.False(Prefabs.Get<GameObject>(rename, "_prise").activeSelf);
        Prefabs.Get<Selravex.UI.SelravexUIInput>(rename, "_newNameInput").text = "Harbour Lions";
        TestGame.Tap(Prefabs.Get<GameObject>(rename, "_save").transform);
        TestGame.Require(() => Game.State.Team.Name == "Harbour Lions", "the new name");
        Assert.Equal("Harbour Lions", Stored.DisplayName);
        // NicknameCount now shows one rename done.
        Assert.Equal(1, Game.ClubInfo.NicknameCount);
        Assert.False(rename.IsActive);
        Assert.Equal("Harbour Lions", Prefabs.Get<Selravex.UI.SelravexUIText>(manager, "_managerTeamName").text);

        // The next one costs boosters, which the club lacks.
        rename = Rename(manager);
        // For the paid rename, _save is hidden and the tap goes to _prise.
        Assert.False(Prefabs.Get<GameObject>(rename, "_save").activeSelf);
        Prefabs.Get<Selravex.UI.SelravexUIInput>(rename, "_newNameInput").text = "Harbour Kings";
        TestGame.Tap(Prefabs.Get<GameObject>(rename, "_prise").transform);
        // Five frames give the refused rename time to open the NotEnoughBoosters window. The name
        // stays the same on the client and the server.
        TestGame.RunFrames(5);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<Window>(PrefabNames.NotEnoughBoosters));
        Assert.Equal("Harbour Lions", Game.State.Team.Name);
        Assert.Equal("Harbour Lions", Stored.DisplayName);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void WhatTheClubLacksIsOfferedInsteadOfTheTrainingTheBoostOrTheHealing()
    {
        // The club has no XP, no boosters and no medkits.
        Club(c => { c.ClubInfo.Xp = 0; c.ClubInfo.Boosters = 0; c.ClubInfo.Medkit.Count = 0; });
        var player = FieldPlayer();
        var profile = OpenProfile(player);
        var panel = profile.GetComponent<PlayerProfileWindowData>().TrainingPanel;

        // Without the experience the exchange offers it.
        TestGame.Tap(panel, "OnTrainButtonClick");
        // Five frames let the ExchangeCurrency window open. The server's training end date must
        // stay 0.
        TestGame.RunFrames(5);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<Window>(PrefabNames.ExchangeCurrency));
        Assert.False(player.IsOnTraining);
        Assert.Equal(0, StoredKicker(player.PlayerId).TrainingEndDate);
        Game.WindowsManager.CloseWindows();

        // With it the training starts, but finishing it wants boosters.
        Club(c => c.ClubInfo.Xp = 1000);
        // Club restarts the game, so the player is looked up again by id.
        player = Game.State.Team.GetPlayer(player.PlayerId);
        panel = OpenProfile(player).GetComponent<PlayerProfileWindowData>().TrainingPanel;
        TestGame.Tap(panel, "OnTrainButtonClick");
        TestGame.Require(() => player.IsOnTraining, "the training");
        TestGame.Tap(panel, "OnTrainButtonClick");
        TestGame.RunFrames(5);
        // Finishing without boosters opens NotEnoughBoosters. The training keeps running and no
        // skill point is granted on the server.
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<Window>(PrefabNames.NotEnoughBoosters));
        Assert.True(player.IsOnTraining);
        Assert.Equal(0, StoredKicker(player.PlayerId).SkillPoints);
        Game.WindowsManager.CloseWindows();

        // Healing without medkits wants boosters for them.
        int id = 0;
        Club(c =>
        {
            var kicker = c.Kickers.First(k => k.Position != selrizo.Position.Gk);
            kicker.Injury = InjuryType.Heavy;
            // A heavy injury lasting an hour, so it cannot end during the check.
            kicker.InjuryUpdateTime = GameServer.Handlers.Club.Now + 3600 * 1000L;
            id = kicker.Id;
        });
        profile = OpenProfile(Game.State.Team.GetPlayer(id));
        TestGame.Tap(Prefabs.Get<SelravexUIButton>(profile.GetComponent<PlayerProfileWindowData>().InjuryInfo, "_healButton"));
        TestGame.Tap(Game.WindowsManager.GetActiveWindow<HealPlayerWindow>(PrefabNames.HealPlayerWindow), "RightButtonClick");
        TestGame.RunFrames(5);
        // The heal is refused for lack of boosters, and the injury stays on both the client and
        // the server.
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<Window>(PrefabNames.NotEnoughBoosters));
        Assert.True(Game.State.Team.GetPlayer(id).IsInjured);
        Assert.Equal(InjuryType.Heavy, StoredKicker(id).Injury);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheLastGoalkeeperAndThePlayersOfTheSmallestSquadAreNotForSale()
    {
        // The keepers after the first are taken from the server's data and set to Cd inside Club's
        // change, leaving a single goalkeeper.
        var keepers = Stored.Kickers.Where(k => k.Position == selrizo.Position.Gk).Skip(1).ToList();
        Club(c => keepers.ForEach(k => k.Position = selrizo.Position.Cd));
        var profile = OpenProfile(Game.State.Team.TeamList.First(p => p.Position == Positions.GK));
        TestGame.Tap(profile.GetComponent<PlayerProfileWindowData>().SellButton);
        Assert.Equal("gk_count_low", TestGame.Popup.UiText.Alias);
        Game.WindowsManager.CloseWindows();

        Club(c =>
        {
            // Non-keepers are removed from the end of the list until 15 kickers remain.
            while (c.Kickers.Count > 15)
            {
                c.Kickers.Remove(c.Kickers.Last(k => k.Position != selrizo.Position.Gk));
            }
            // The formation is replaced by a new one with a new Strategy and TeamRoles, and the
            // team builder's formation is a clone of it.
            c.ClubInfo.Formation = new selrizo.Formation { Strategy = new Strategy(), Roles = new TeamRoles() };
            c.ClubInfo.TeamBuilderFormation = c.ClubInfo.Formation.Clone();
        });
        profile = OpenProfile(FieldPlayer());
        TestGame.Tap(profile.GetComponent<PlayerProfileWindowData>().SellButton);
        Assert.Equal("players_count_low", TestGame.Popup.UiText.Alias);
        TestGame.RunFrames(5);
        // After a few frames the server still has 15 kickers, so the refused sale removed no one.
        Assert.Equal(15, Stored.Kickers.Count);
        Game.WindowsManager.CloseWindows();
    }
}
