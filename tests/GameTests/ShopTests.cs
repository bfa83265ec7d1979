using System.Collections.Generic;
using System.Linq;
using Animations;
using GameLogic;
using selrizo;
using Shop;
using UnityEngine;
using Xunit;

public class ShopTests
{
    public ShopTests()
    {
        TestGame.Start();
        WireShop();
    }

    [Fact]
    public void ABoughtShopPackOpensAndShowsWhatCame()
    {
        BuildingTests.SetClub(c =>
        {
            c.ClubInfo.Boosters = 100;
            c.ClubInfo.Money = 0;
        });
        int players = Game.State.Team.PlayersCount;
        var shop = TestGame.Open<ShopWindow>(PrefabNames.Shop, ShopTabType.Packs);
        var item = shop.GetComponentsInChildren<ShopPackItem>(true).First(p => Prefabs.Get<int>(p, "_id") == 1);

        item.OnButtonClick();
        TestGame.Require(() => Game.State.Team.PlayersCount == players + 1, "the pack's player");
        Assert.Equal(100 - Game.Parameters.PacksParameters.GetShopPack(1).GetCurrentPrice(), Game.ClubInfo.Boosters);
        var opening = Game.WindowsManager.GetActiveWindow<PackOpenAnimationWindow>(PrefabNames.PackOpenAnimationWindow);
        Assert.IsType<ShopPackItem>(Prefabs.Get<BasePackItem>(opening, "_pack"));

        // The opening's last animation closes it; the queue then shows each resource and the player.
        opening.Close();
        TestGame.RunFrames(1);
        var shown = new List<string>();
        ResourcePackRewardWindow reward;
        while ((reward = Game.WindowsManager.GetActiveWindow<ResourcePackRewardWindow>(PrefabNames.ResourcePackRewardWindow)) != null && shown.Count < 10)
        {
            var value = Prefabs.Get<Selravex.UI.SelravexUIText>(reward, "_resourceValueText");
            shown.Add(value.Alias + " " + value.LastReplacement[0]);
            reward.Close();
            TestGame.RunFrames(1);
        }
        var stored = BuildingTests.StoredClub();
        Assert.Contains("Money_reward " + stored.ClubInfo.Money.ToStringNumber(), shown);
        Assert.Equal(stored.ClubInfo.Money, Game.ClubInfo.Money);
        var player = Game.State.Team.GetPlayer(stored.Kickers.Last().Id);
        var footballer = Game.WindowsManager.GetActiveWindow<FootballerAnimationWindow>(PrefabNames.FootballerAnimationWindow);
        Assert.Equal(player.FirstName + " " + player.LastName, Prefabs.Get<Selravex.UI.SelravexUIText>(footballer, "_playerName").text);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheAchievementsFreePackIsTakenAndOpened()
    {
        BuildingTests.SetClub(c =>
        {
            c.ClubInfo.Boosters = 0;
            c.Quests.NextShopPackRewardIndex = 0;
            c.Quests.AchievementsReached = Game.Parameters.PacksParameters.AchievPackQueue[0].Count;
        });
        int players = Game.State.Team.PlayersCount;
        var quests = QuestTests.OpenQuests();

        Prefabs.Get<AchievementsQuestsPanel>(quests, "_achievementsPanel").GetPackClick();
        TestGame.Require(() => Game.State.Team.PlayersCount == players + 1, "the free pack's player");
        Assert.Equal(0, Game.ClubInfo.Boosters);
        Assert.Equal(1, Game.State.Quests.ShopPackRewardIndex);
        Assert.Equal(1, BuildingTests.StoredClub().Quests.NextShopPackRewardIndex);
        var opening = Game.WindowsManager.GetActiveWindow<PackOpenAnimationWindow>(PrefabNames.PackOpenAnimationWindow);
        Assert.IsType<ShopPackItem>(Prefabs.Get<BasePackItem>(opening, "_pack"));
        Game.WindowsQueue.Clear();
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AResourcePackIsBoughtForBoosters()
    {
        BuildingTests.SetClub(c =>
        {
            c.ClubInfo.Boosters = 100;
            c.ClubInfo.Money = 0;
        });
        var shop = TestGame.Open<ShopWindow>(PrefabNames.Shop, ResourceType.Money);
        var pack = Game.Parameters.ResourcePacksParameters.ResourcePacks.First(p => p.ResourceType == ResourceType.Money);
        var item = Prefabs.Get<ResourcePackGroup>(shop.GetComponentInChildren<ResourcePacksPanel>(true), "_moneyPacks").PackItems[0];

        item.OnButtonClick();
        TestGame.RunFrames(1);
        Game.WindowsManager.GetActiveWindow<ResourcesConfirmPopUp>(PrefabNames.ResourcesConfirmPopUp).OnConfirmBtnClick();
        TestGame.Require(() => Game.ClubInfo.Money > 0, "the pack's money");
        Assert.Equal(pack.GetCurrentAmount(), Game.ClubInfo.Money);
        Assert.Equal(100 - pack.Price, Game.ClubInfo.Boosters);
        var reward = Game.WindowsManager.GetActiveWindow<ResourcePackRewardWindow>(PrefabNames.ResourcePackRewardWindow);
        Assert.Equal(pack.GetCurrentAmount().ToStringNumber(), Prefabs.Get<Selravex.UI.SelravexUIText>(reward, "_resourceValueText").LastReplacement[0]);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void MissingMoneyIsBoughtForBoostersAndTheBuildGoesOn()
    {
        BuildingTests.SetClub(c =>
        {
            c.ClubInfo.Money = 1000;
            c.ClubInfo.Boosters = 100;
        });
        var building = Game.State.BuildingsManager.GetBuildingByID(BuildingTests.Base);
        BuildingTests.ClickBuilding(BuildingTests.Base).OnButtonClick();
        TestGame.RunFrames(2);
        var exchange = Game.WindowsManager.GetActiveWindow<ExchangeCurrency>(PrefabNames.ExchangeCurrency);

        exchange.RightButtonClick();
        TestGame.Require(() => building.BuildTimeLeft > 0, "the build after the exchange");
        // 500 money at the first league's rate of 0.02 boosters each.
        Assert.Equal(90, Game.ClubInfo.Boosters);
        Assert.Equal(0, Game.ClubInfo.Money);
        Assert.Null(Game.WindowsManager.GetActiveWindow<ExchangeCurrency>(PrefabNames.ExchangeCurrency));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void ContractsSignAPlayerOfTheirRarity()
    {
        BuildingTests.SetClub(c => c.ClubInfo.RareContracts = 12);
        int players = Game.State.Team.PlayersCount;
        var window = TestGame.Open<ContractInfoWindow>(PrefabNames.ContractInfoWindow, ResourceType.RareContract);

        window.OnButtonClick();
        TestGame.Require(() => Game.State.Team.PlayersCount == players + 1, "the signed player");
        Assert.Equal(2, Game.ClubInfo.RareContracts);
        var signed = BuildingTests.StoredClub().Kickers.Last();
        Assert.Equal(1, Game.State.Team.GetPlayer(signed.Id).RarityId);
    }

    [Fact]
    public void AShopPackWithoutTheBoostersOffersBoosters()
    {
        BuildingTests.SetClub(c => c.ClubInfo.Boosters = 10);
        int players = Game.State.Team.PlayersCount;
        var window = TestGame.Open<ShopPackWindow>(PrefabNames.ShopPackWindow, Game.Parameters.PacksParameters.GetShopPack(1));

        window.RightButtonClick();
        TestGame.RunFrames(5);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<NotEnoughBoosters>(PrefabNames.NotEnoughBoosters));
        Assert.False(window.BuyRequestSent);
        Assert.Equal(10, Game.ClubInfo.Boosters);
        Assert.Equal(players, Game.State.Team.PlayersCount);
        Game.WindowsManager.CloseWindows();
    }

    /// <summary>
    /// The shop's prefab as the editor saved it: its four tabs, the scrolled contents of the packs, the
    /// three shop packs and three packs of each resource, each pack's style; the parts of the player's
    /// window; and the rarity colours that the packs' rewards and the contracts read.
    /// </summary>
    internal static void WireShop()
    {
        var shop = Prefabs.Of<ShopWindow>(PrefabNames.Shop);
        var menu = Prefabs.Get<TabsMenu>(shop, "_menu");
        if (menu.Buttons.Length > 0)
        {
            return;
        }
        Prefabs.Tabs(menu, 4);
        // A pack's background style names its colours in the opening window, the explosion's among them.
        var packStyles = ScriptableObject.CreateInstance<ColorStyle>();
        foreach (var name in System.Enum.GetNames(typeof(BoosterpackOpeningGlow1)))
        {
            packStyles.stylesList.Add(new ColorStyle.ImageStyleHolder { name = name, color = Color.white });
        }
        foreach (var pack in Game.Parameters.PacksParameters.ShopPacks)
        {
            var style = Prefabs.Get<UIColorStyle>(Game.AssetsManager.GetResource<ShopPackItem>(ResourceNames.ShopPackDir, pack.PrefabName), "_bgStyle");
            style.colorStyle = packStyles;
            style.UpdateStyle(pack.MaxRarity);
        }
        Prefabs.Set(Prefabs.Of<PackOpenAnimationWindow>(PrefabNames.PackOpenAnimationWindow), "_explosionParticlesStyle", packStyles);
        var packs = Prefabs.Get<ShopPacksPanel>(shop, "_shopPacksPanel");
        var scroll = Prefabs.Get<UnityEngine.UI.ScrollRect>(packs, "_scrollRect");
        scroll.content = Prefabs.Child<UnityEngine.UI.LayoutElement>(scroll, "Content").GetComponent<RectTransform>();
        scroll = Prefabs.Get<UnityEngine.UI.ScrollRect>(Prefabs.Get<BoosterPacksPanel>(shop, "_boosterPacksPanel"), "_scrollRect");
        scroll.content = Prefabs.Child<RectTransform>(scroll, "Content");
        foreach (var pack in Game.Parameters.PacksParameters.ShopPacks)
        {
            var item = Prefabs.Child<ShopPackItem>(packs, pack.Name);
            Prefabs.Set(item, "_id", pack.Id);
            Prefabs.Get<List<ShopPackItem>>(packs, "_shopPacks").Add(item);
        }
        var resources = Prefabs.Get<ResourcePacksPanel>(shop, "_resourcePacksPanel");
        var pages = Prefabs.Get<UnityEngine.UI.HorizontalLayoutGroup>(resources, "_contentGroup").transform;
        resources.GetComponent<UnityEngine.UI.ScrollRect>().content = (RectTransform)pages;
        foreach (var field in new[] { "_proPacks", "_moneyPacks", "_xpPacks" })
        {
            var group = Prefabs.Get<ResourcePackGroup>(resources, field);
            group.transform.SetParent(pages, false);
            for (int i = 0; i < 3; i++)
            {
                group.PackItems.Add(Prefabs.Child<ResourcePackItem>(group, "Pack" + i));
            }
        }

        // The player's window: its five talent stars, its two background patterns, the shirt colours and
        // the model's shirt and skin.
        var footballer = Prefabs.Of<FootballerAnimationWindow>(PrefabNames.FootballerAnimationWindow);
        var talent = Prefabs.Get<TalentAnimationItem>(footballer, "_talent");
        Prefabs.Set(talent, "_talentStars", Enumerable.Range(0, 5).Select(i => Prefabs.Child<CanvasGroup>(talent, "Star" + i).gameObject.AddComponent<Selravex.UI.SelravexUIImage>()).ToArray());
        Prefabs.Set(talent, "_animationItems", Enumerable.Range(0, 5).Select(i => Prefabs.Child<RectTransform>(talent, "StarAnimation" + i).gameObject).ToArray());
        Prefabs.Set(footballer, "_patternSprites", new[] { Resources.Load<Sprite>("Pattern"), Resources.Load<Sprite>("PatternSuperior") });
        Prefabs.Set(footballer, "_shirtStyle", Game.AssetsManager.GetResource<ColorStyle>(ResourceNames.TshirtColorStyle, string.Empty));
        var model = Prefabs.Get<SkinnedMeshRenderer>(Prefabs.Of<PlayerRenderer>(PrefabNames.InterfacePlayer), "_renderer");
        model.materials = new[] { Resources.Load<Material>("PlayerShirt"), Resources.Load<Material>("PlayerSkin") };

        var rarities = RarityColours();
        Prefabs.Set(Prefabs.Get<UIPackRewards>(Prefabs.Of<ShopPackWindow>(PrefabNames.ShopPackWindow), "_rewardsContent"), "_playerTxtRarityStyle", rarities);
        Prefabs.Set(Prefabs.Of<ContractInfoWindow>(PrefabNames.ContractInfoWindow), "_contractsInfoStyle", rarities);
    }

    /// <summary>A colour for each of the players' rarities, as the rarity styles hold them.</summary>
    internal static ColorStyle RarityColours()
    {
        var rarities = ScriptableObject.CreateInstance<ColorStyle>();
        foreach (var rarity in Game.Parameters.PlayersProgress.Progress.RarePlayers)
        {
            rarities.stylesList.Add(new ColorStyle.ImageStyleHolder { name = rarity.Name, color = Color.white });
        }
        return rarities;
    }
}
