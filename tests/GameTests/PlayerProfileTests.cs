using System;
using System.Linq;
using GameLogic;
using Library11x11;
using selrizo;
using UIManager;
using Xunit;

public class PlayerProfileTests
{
    public PlayerProfileTests()
    {
        TestGame.Start();
    }

    static DetailedProfile Stored
    {
        get { return TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile; }
    }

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
        club.FreeTrainingSlots = 1;
        club.FreeMasterClassSlots = 1;
        change(club);
        TestGame.Restart();
    }

    /// <summary>A squad player's profile, as a tap on his cell in the team window opens it.</summary>
    static TeamPlayerProfileWindow OpenProfile(Player player)
    {
        var team = TestGame.Open<TeamWindow>(PrefabNames.TeamWindow);
        var cell = Prefabs.Get<TeamPanel>(team, "_teamPanel").GetPlayerCellById(player.PlayerId);
        TeamBuilderTests.Click(cell);
        return Game.WindowsManager.GetActiveWindow<TeamPlayerProfileWindow>(PrefabNames.PlayerProfileWindow);
    }

    static Player FieldPlayer()
    {
        return Game.State.Team.SortedByPosition.First(p => p.Position != Positions.GK && !p.IsUpgradeProcess && !p.IsInjured && p.MasterClassType == MasterClassType.UndefinedMasterClassType);
    }

    [Fact]
    public void APlayerTrainsFinishesWithBoostersAndSpendsHisSkillPoint()
    {
        Club(c => { c.ClubInfo.Xp = 1000; c.ClubInfo.Boosters = 100; });
        var player = FieldPlayer();
        int level = player.Level, cost = player.GetTrainCost();
        var profile = OpenProfile(player);
        var panel = profile.GetComponent<PlayerProfileWindowData>().TrainingPanel;

        panel.OnTrainButtonClick();
        TestGame.Require(() => player.IsOnTraining, "the training");
        Assert.Equal(1000 - cost, Game.ClubInfo.Xp);
        Assert.Equal(0, Game.State.Team.TrainingSlots);
        int boost = player.FinishProcessCost;
        Assert.True(boost > 0);

        // The train button now finishes the training for boosters.
        panel.OnTrainButtonClick();
        TestGame.Require(() => player.IsTrainingComplete, "the level change");
        Assert.Equal(level + 1, player.Level);
        Assert.Equal(100 - boost, Game.ClubInfo.Boosters);
        Assert.Equal(1, Game.State.Team.TrainingSlots);

        var skill = Prefabs.Get<PlayerSkillItem[]>(panel, "_skillItems")[0];
        var skillType = Prefabs.Get<Library11x11.Skill>(skill, "_skill");
        int before = player.getSkill(skillType);
        TeamBuilderTests.Click(Prefabs.Get<SelravexUIButton>(skill, "_buttonAdd"));
        panel.OnSaveButtonClick();
        TestGame.Require(() => StoredKicker(player.PlayerId).SkillPoints == 0, "the spent skill point");
        Assert.Equal(before + 1, player.getSkill(skillType));
        Assert.Equal(level + 1, StoredKicker(player.PlayerId).Level);
        Assert.Equal(1000 - cost, Stored.ClubInfo.Xp);
        Game.WindowsManager.CloseWindows();
    }

    /// <summary>
    /// A club with pro points and boosters and its base at level 1, which opens the master classes;
    /// a field player's profile on its master class tab.
    /// </summary>
    static TeamPlayerProfileWindow MasterClassTab(out Player player)
    {
        Club(c =>
        {
            c.ClubInfo.ProPoints = 1000;
            c.ClubInfo.Boosters = 100;
            if (c.Buildings.All(b => b.Id != 6))
            {
                c.Buildings.Add(new selrizo.Building { Id = 6 });
            }
            c.Buildings.First(b => b.Id == 6).Level = 1;
        });
        player = FieldPlayer();
        var profile = OpenProfile(player);
        profile.SelectMasterClass();
        return profile;
    }

    /// <summary>
    /// Starts the panel's master class, then ends it with boosters as the training tab's button
    /// offers; back on the master class tab, the panel's complete button is pressed.
    /// </summary>
    static void StartBoostAndComplete(TeamPlayerProfileWindow profile, Player player, string panelName)
    {
        var data = profile.GetComponent<PlayerProfileWindowData>();
        var panel = Prefabs.Get<MCPanel>(data.MasterClassPanel, panelName);
        long proPoints = Game.ClubInfo.ProPoints, boosters = Game.ClubInfo.Boosters;

        panel.OnStartClick();
        TestGame.Require(() => player.IsOnMasterClass, "the master class");
        Assert.True(Game.ClubInfo.ProPoints < proPoints);
        Assert.Equal(Stored.ClubInfo.ProPoints, Game.ClubInfo.ProPoints);
        Assert.Equal(0, Game.State.Team.MasterClassSlots);

        profile.SelectTraining();
        data.TrainingPanel.OnTrainButtonClick();
        var skip = (SkipPopup)Game.WindowsManager.GetCurrentPopup();
        TeamBuilderTests.Click(skip.RightButton);
        TestGame.Require(() => !player.IsOnMasterClass, "the master class's end");
        Assert.True(Game.ClubInfo.Boosters < boosters);
        Assert.Equal(Stored.ClubInfo.Boosters, Game.ClubInfo.Boosters);
        Assert.Equal(1, Game.State.Team.MasterClassSlots);

        profile.SelectMasterClass();
        panel.OnCompleteClick();
        TestGame.RunFrames(1);
    }

    [Fact]
    public void ATalentMasterClassIsStartedBoostedAndCompleted()
    {
        var profile = MasterClassTab(out var player);
        int talent = player.Talent;

        StartBoostAndComplete(profile, player, "_talentPanel");
        TestGame.Require(() => !player.IsMasterClassRewardPending, "the completed master class");
        Assert.Equal(talent + 1, player.Talent);
        Assert.Equal(talent + 1, StoredKicker(player.PlayerId).Talent);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<TalentWindow>(PrefabNames.TalentWindow));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void APerkMasterClassOffersPerksAndTheChosenOneIsLearnt()
    {
        var profile = MasterClassTab(out var player);
        int perks = player.PerksCount;

        StartBoostAndComplete(profile, player, "_perkPanel");
        ChoosePerkWindow choice = null;
        TestGame.Require(() => (choice = Game.WindowsManager.GetActiveWindow<ChoosePerkWindow>(PrefabNames.ChoosePerkWindow)) != null, "the perks to choose from");
        var chosen = Prefabs.Get<PerkCard>(choice, "_selectedPerkCard").PerkType;
        choice.RightButtonClick();
        TestGame.Require(() => !player.IsMasterClassRewardPending, "the completed master class");
        Assert.Equal(perks + 1, player.PerksCount);
        Assert.NotNull(player.GetPerk(chosen));
        Assert.Contains(StoredKicker(player.PlayerId).Perks, p => p.Type == GameLogic.Utils.GetServerPerkType(chosen) && p.Level == 1);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void APositionMasterClassTeachesACombinationPosition()
    {
        var profile = MasterClassTab(out var player);

        StartBoostAndComplete(profile, player, "_positionPanel");
        var choice = Game.WindowsManager.GetActiveWindow<ChoosePositionWindow>(PrefabNames.ChoosePositionWinow);
        var chosen = Prefabs.Get<Positions>(choice, "_chosen");
        choice.RightButtonClick();
        TestGame.Require(() => !player.IsMasterClassRewardPending, "the completed master class");
        Assert.Equal(chosen, player.CombinationPosition);
        Assert.Equal((selrizo.Position)chosen, StoredKicker(player.PlayerId).Combination);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AnInjuryIsHealedWithMedkits()
    {
        int id = 0;
        Club(c =>
        {
            var kicker = c.Kickers.First(k => k.Position != selrizo.Position.Gk);
            kicker.Injury = InjuryType.Light;
            kicker.InjuryUpdateTime = GameServer.Handlers.Club.Now + 3600 * 1000L;
            c.ClubInfo.Medkit.Count = 50;
            id = kicker.Id;
        });
        var player = Game.State.Team.GetPlayer(id);
        int medkits = player.FinishHealingMedkitsCost;
        var profile = OpenProfile(player);

        // The injury panel's button opens the heal window, whose button heals.
        Prefabs.Get<InjuryInfo>(profile.GetComponent<PlayerProfileWindowData>(), "InjuryInfo").OnHealClick();
        var heal = Game.WindowsManager.GetActiveWindow<HealPlayerWindow>(PrefabNames.HealPlayerWindow);
        heal.RightButtonClick();
        TestGame.Require(() => !player.IsInjured, "the healed player");
        Assert.Equal(InjuryType.None, StoredKicker(id).Injury);
        Assert.Equal(50 - medkits, Game.ClubInfo.Medkit.Count);
        Assert.Equal(50 - medkits, Stored.ClubInfo.Medkit.Count);
        Assert.False(heal.IsActive);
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
                copy.Id = c.Kickers.Max(k => k.Id) + 1;
                copy.Number = Enumerable.Range(1, 99).First(n => c.Kickers.All(k => k.Number != n));
                c.Kickers.Add(copy);
            }
        });
        var player = FieldPlayer();
        var sale = Game.Parameters.PlayersProgress.GetPlayerRarityForTransferById(player.RarityId);
        var contract = sale.RarityToResRarity();
        long contracts = Game.State.GetResourceCount(contract), proPoints = Game.ClubInfo.ProPoints;
        int squad = Game.State.Team.PlayersCount;
        var profile = OpenProfile(player);

        TeamBuilderTests.Click(profile.GetComponent<PlayerProfileWindowData>().SellButton);
        var confirm = (SellPlayerPopup)Game.WindowsManager.GetCurrentPopup();
        TeamBuilderTests.Click(confirm.RightButton);
        TestGame.Require(() => Game.State.Team.PlayersCount == squad - 1, "the sale");
        Assert.Null(Game.State.Team.GetPlayer(player.PlayerId));
        Assert.DoesNotContain(Stored.Kickers, k => k.Id == player.PlayerId);
        Assert.Equal(contracts + sale.Amount, Game.State.GetResourceCount(contract));
        Assert.Equal(proPoints + Game.Parameters.PlayersProgress.SellPrice.GetProPointsPrice(player), Game.ClubInfo.ProPoints);
        Assert.False(profile.IsActive);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AShirtNumberIsChangedAndSwappedWithItsWearer()
    {
        var player = FieldPlayer();
        var wearer = Game.State.Team.TeamList.First(p => p != player);
        int old = player.Number, number = wearer.Number;
        var profile = OpenProfile(player);
        var input = profile.GetComponent<PlayerProfileWindowData>().PlayerNumberInput;

        // A number off the shirts' range is put back.
        input.text = "100";
        profile.OnInputEndEdit(input.text);
        Assert.Equal(old.ToString(), input.text);

        profile.OnChangeNumberClick();
        input.text = number.ToString();
        profile.OnInputEndEdit(input.text);
        TestGame.Require(() => player.Number == number, "the new number");
        Assert.Equal(old, wearer.Number);
        Assert.Equal(number, StoredKicker(player.PlayerId).Number);
        Assert.Equal(old, StoredKicker(wearer.PlayerId).Number);
        Assert.Equal(number.ToString(), input.text);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheTeamIsRenamedFreeTheFirstTimeAndThenForBoosters()
    {
        Club(c => { c.ClubInfo.NicknameCount = 0; c.ClubInfo.Boosters = 0; });
        var rename = TestGame.Open<TeamRenameWindow>(PrefabNames.TeamRenameWindow);
        Prefabs.Get<Selravex.UI.SelravexUIInput>(rename, "_newNameInput").text = "Harbour Lions";
        rename.OnSaveClick();
        TestGame.Require(() => Game.State.Team.Name == "Harbour Lions", "the new name");
        Assert.Equal("Harbour Lions", Stored.DisplayName);
        Assert.Equal(1, Game.ClubInfo.NicknameCount);

        // The next one costs boosters, which the club lacks.
        rename = TestGame.Open<TeamRenameWindow>(PrefabNames.TeamRenameWindow);
        Prefabs.Get<Selravex.UI.SelravexUIInput>(rename, "_newNameInput").text = "Harbour Kings";
        rename.OnSaveClick();
        TestGame.RunFrames(5);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<Window>(PrefabNames.NotEnoughBoosters));
        Assert.Equal("Harbour Lions", Game.State.Team.Name);
        Assert.Equal("Harbour Lions", Stored.DisplayName);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void WhatTheClubLacksIsOfferedInsteadOfTheTrainingTheBoostOrTheHealing()
    {
        Club(c => { c.ClubInfo.Xp = 0; c.ClubInfo.Boosters = 0; c.ClubInfo.Medkit.Count = 0; });
        var player = FieldPlayer();
        var profile = OpenProfile(player);
        var panel = profile.GetComponent<PlayerProfileWindowData>().TrainingPanel;

        // Without the experience the exchange offers it.
        panel.OnTrainButtonClick();
        TestGame.RunFrames(5);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<Window>(PrefabNames.ExchangeCurrency));
        Assert.False(player.IsOnTraining);
        Assert.Equal(0, StoredKicker(player.PlayerId).TrainingEndDate);
        Game.WindowsManager.CloseWindows();

        // With it the training starts, but finishing it wants boosters.
        Club(c => c.ClubInfo.Xp = 1000);
        player = Game.State.Team.GetPlayer(player.PlayerId);
        panel = OpenProfile(player).GetComponent<PlayerProfileWindowData>().TrainingPanel;
        panel.OnTrainButtonClick();
        TestGame.Require(() => player.IsOnTraining, "the training");
        panel.OnTrainButtonClick();
        TestGame.RunFrames(5);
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
            kicker.InjuryUpdateTime = GameServer.Handlers.Club.Now + 3600 * 1000L;
            id = kicker.Id;
        });
        profile = OpenProfile(Game.State.Team.GetPlayer(id));
        Prefabs.Get<InjuryInfo>(profile.GetComponent<PlayerProfileWindowData>(), "InjuryInfo").OnHealClick();
        Game.WindowsManager.GetActiveWindow<HealPlayerWindow>(PrefabNames.HealPlayerWindow).RightButtonClick();
        TestGame.RunFrames(5);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<Window>(PrefabNames.NotEnoughBoosters));
        Assert.True(Game.State.Team.GetPlayer(id).IsInjured);
        Assert.Equal(InjuryType.Heavy, StoredKicker(id).Injury);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheLastGoalkeeperAndThePlayersOfTheSmallestSquadAreNotForSale()
    {
        var keepers = Stored.Kickers.Where(k => k.Position == selrizo.Position.Gk).Skip(1).ToList();
        Club(c => keepers.ForEach(k => k.Position = selrizo.Position.Cd));
        var profile = OpenProfile(Game.State.Team.TeamList.First(p => p.Position == Positions.GK));
        TeamBuilderTests.Click(profile.GetComponent<PlayerProfileWindowData>().SellButton);
        Assert.Equal("gk_count_low", TestGame.Popup.UiText.Alias);
        Game.WindowsManager.CloseWindows();

        Club(c =>
        {
            while (c.Kickers.Count > 15)
            {
                c.Kickers.Remove(c.Kickers.Last(k => k.Position != selrizo.Position.Gk));
            }
            c.ClubInfo.Formation = new selrizo.Formation { Strategy = new Strategy(), Roles = new TeamRoles() };
            c.ClubInfo.TeamBuilderFormation = c.ClubInfo.Formation.Clone();
        });
        profile = OpenProfile(FieldPlayer());
        TeamBuilderTests.Click(profile.GetComponent<PlayerProfileWindowData>().SellButton);
        Assert.Equal("players_count_low", TestGame.Popup.UiText.Alias);
        TestGame.RunFrames(5);
        Assert.Equal(15, Stored.Kickers.Count);
        Game.WindowsManager.CloseWindows();
    }
}
