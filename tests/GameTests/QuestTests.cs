using System.Linq;
using GameServer.Handlers;
using Selravex.UI;
using UIManager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuestTests
{
    static readonly System.Collections.Generic.HashSet<TabsMenu> WiredMenus = new System.Collections.Generic.HashSet<TabsMenu>();

    public QuestTests()
    {
        TestGame.Start();
    }

    /// <summary>The quests window's prefab as the editor saved it: the two tabs over the daily and achievement panels.</summary>
    static void WireQuestsWindow()
    {
        var prefab = Prefabs.Of<QuestsWindow>(PrefabNames.QuestsWindow);
        var menu = Prefabs.Get<TabsMenu>(prefab, "_menu");
        if (menu.Buttons.Length == 0)
        {
            var panels = new[] { Prefabs.Get<QuestsPanel>(prefab, "_dailyTasksPanel"), Prefabs.Get<QuestsPanel>(prefab, "_achievementsPanel") };
            Prefabs.Set(panels[1], "_questType", QuestPanelType.Achievement);
            var group = menu.gameObject.AddComponent<ToggleGroup>();
            var pages = Prefabs.Get<RectTransform>(Prefabs.Get<ScrollMenuTransitionController>(menu, "_scrollTransitionController"), "_panel");
            menu.transform.SetAsFirstSibling();
            menu.Buttons = new MenuTabButton[2];
            menu.Contents = new RectTransform[2];
            for (int i = 0; i < 2; i++)
            {
                menu.Buttons[i] = Prefabs.Get<MenuTabButton>(panels[i], "_menuButton");
                menu.Buttons[i].transform.SetParent(menu.transform, false);
                menu.Buttons[i].transform.SetSiblingIndex(i);
                menu.Buttons[i].Toggle.group = group;
                Prefabs.Set(menu.Buttons[i], "_index", i);
                menu.Contents[i] = panels[i].GetComponent<RectTransform>();
                menu.Contents[i].SetParent(pages, false);
                menu.Contents[i].anchoredPosition = new Vector2(i * 100, 0);
            }
        }
    }

    /// <summary>Opens the quests window as the bottom menu's button does and plays the new rows' animations to their end.</summary>
    public static QuestsWindow OpenQuests()
    {
        WireQuestsWindow();
        var window = TestGame.Open<QuestsWindow>(PrefabNames.QuestsWindow, 0);
        // The tabs' event, which the prefab wires to the menu, and which fired for the first tab as the window opened.
        var menu = Prefabs.Get<TabsMenu>(window, "_menu");
        if (WiredMenus.Add(menu))
        {
            foreach (var button in menu.Buttons)
            {
                Prefabs.Get<MenuTabButton.MenuTabEvent>(button, "_onTabSelected").AddListener(menu.OnSelectTab);
            }
            menu.OnSelectTab(menu.CurrentIndex);
        }
        PlayNewRows(window);
        return window;
    }

    /// <summary>Shows a tab as its toggle does, once the pages have slid.</summary>
    static void ShowTab(QuestsWindow window, int index)
    {
        Prefabs.Get<TabsMenu>(window, "_menu").Buttons[index].Toggle.isOn = true;
        TestGame.RunFrames(40);
        PlayNewRows(window);
    }

    static void PlayNewRows(QuestsWindow window)
    {
        TestGame.RunFrames(2);
        foreach (var row in window.GetComponentsInChildren<TaskRow>().Where(r => r.IsNew))
        {
            row.StartCoroutine("NewQuestAnimationComplete");
        }
        TestGame.RunFrames(2);
    }

    public static TaskRow Row(QuestsWindow window, int questId)
    {
        return window.GetComponentsInChildren<TaskRow>().FirstOrDefault(r => r.Quest.Id == questId);
    }

    static string Progress(TaskRow row)
    {
        return Prefabs.Get<Text>(row, "_progressLabel").text;
    }

    static GameServer.Profile Stored
    {
        get { return TestGame.Server.FindProfile(TestGame.Login); }
    }

    [Fact]
    public void ADailyQuestShowsItsProgressAndPaysItsRewardWhenTaken()
    {
        TestGame.Restart(newAccount: true);
        TestGame.GenerateTeam("Quest Club");
        var window = OpenQuests();
        var row = Row(window, 2);
        Assert.Equal("quest_2_title", Prefabs.Get<SelravexUIText>(row, "_headerLabel").Alias);
        Assert.Equal("0 / 3", Progress(row));
        Assert.Equal("quest_go_to_destination", Prefabs.Get<SelravexUIText>(row, "_buttonText").Alias);

        // The server counts the money the club collects; its push fills the row.
        QuestHandlers.Advance(Stored, "COLLECT_MONEY", 1);
        TestGame.Require(() => Progress(row) == "1 / 3", "the quest's progress");
        QuestHandlers.Advance(Stored, "COLLECT_MONEY", 2);
        TestGame.Require(() => Progress(row) == "3 / 3" && Prefabs.Get<SelravexUIText>(row, "_buttonText").Alias == "get_reward", "the completed quest");

        long money = Game.ClubInfo.Money, managerXp = Game.ClubInfo.ManagerXp;
        row.OnButtonClick();
        TestGame.Require(() => Game.State.Quests.DailyQuestsRewardedCount == 1, "the quest's reward");
        // The row goes once its animation ends.
        row.SendMessage("OnPressToCompletedFinish");
        TestGame.RunFrames(2);

        Assert.Equal(money + 200, Game.ClubInfo.Money);
        Assert.Equal(managerXp + 10, Game.ClubInfo.ManagerXp);
        Assert.Null(Row(window, 2));
        Assert.DoesNotContain(Game.State.Quests.ActiveQuests, q => q.Id == 2);
        Assert.Equal("Daily quests: 1/6", Prefabs.Get<Text>(Prefabs.Get<QuestsPanel>(window, "_dailyTasksPanel"), "_packProgressTxt").text);
        Assert.Contains(2, Stored.Data.DetailedProfile.Quests.ClosedQuests);

        // An achievement counts towards the achievements' pack.
        ShowTab(window, 1);
        Assert.Contains(Row(window, 21), Prefabs.Get<QuestsPanel>(window, "_achievementsPanel").GetComponentsInChildren<TaskRow>());
        QuestHandlers.Advance(Stored, "STADIUM", 1);
        TestGame.Require(() => Game.State.Quests.ActiveQuests.Find(q => q.Id == 21).Completed, "the achievement");
        long boosters = Game.ClubInfo.Boosters;
        Game.State.Quests.CollectQuestReward(Game.State.Quests.ActiveQuests.Find(q => q.Id == 21));
        TestGame.Require(() => Game.State.Quests.AchievementsRewardedCount == 1, "the achievement's reward");
        Assert.Equal(boosters + 10, Game.ClubInfo.Boosters);
        Assert.Equal("Achievements: 1/3", Prefabs.Get<Text>(Prefabs.Get<QuestsPanel>(window, "_achievementsPanel"), "_packProgressTxt").text);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheManagerPackIsCollectedOnceEveryDailyQuestIsPaid()
    {
        TestGame.Restart(newAccount: true);
        TestGame.GenerateTeam("Pack Club");
        WireQuestsWindow();

        // With quests left the pack shows them, and its button leads to them.
        var pack = TestGame.Open<Shop.ManagerPackWindow>(PrefabNames.ManagerPackWindow);
        Assert.Equal("Quests: 0/6", Prefabs.Get<Text>(pack, "_infoText").text);
        pack.RightButtonClick();
        TestGame.RunFrames(2);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<QuestsWindow>(PrefabNames.QuestsWindow));
        Game.WindowsManager.CloseWindows();

        foreach (var target in new[] { "PVP", "COLLECT_MONEY", "COLLECT_XP", "TEAM", "TRANSFER", "SPONSOR_PACKS" })
        {
            QuestHandlers.Advance(Stored, target, 3);
        }
        TestGame.Require(() => Game.State.Quests.ActiveQuests.Count(q => q.Type == selrizo.QuestType.Daily && q.Completed) == 6, "the day's quests done");
        foreach (var quest in Game.State.Quests.ActiveQuests.FindAll(q => q.Type == selrizo.QuestType.Daily))
        {
            Game.State.Quests.CollectQuestReward(quest);
        }
        TestGame.Require(() => Game.State.Quests.DailyQuestsRewardedCount == 6, "the day's quests paid");

        pack = TestGame.Open<Shop.ManagerPackWindow>(PrefabNames.ManagerPackWindow);
        Assert.Equal("manager_pack_collect", Prefabs.Get<SelravexUIText>(pack, "_infoText").Alias);
        long money = Game.ClubInfo.Money, boosters = Game.ClubInfo.Boosters;
        pack.RightButtonClick();
        TestGame.Require(() => Game.ClubInfo.Money > money, "the manager pack");

        // The pack of manager level 1: 300-600 money and 5-10 boosters among the rest.
        Assert.InRange(Game.ClubInfo.Money - money, 300, 600);
        Assert.InRange(Game.ClubInfo.Boosters - boosters, 5, 10);
        Assert.True(Stored.Data.DetailedProfile.Quests.DailyWithdraw);
        pack = TestGame.Open<Shop.ManagerPackWindow>(PrefabNames.ManagerPackWindow);
        Assert.Equal("manager_pack_next_time", Prefabs.Get<SelravexUIText>(pack, "_infoText").Alias);
        Assert.False(pack.RightButton.ButtonEnabled);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheFacebookQuestsStayOpenWhenTheSignInAnswersNotLoggedIn()
    {
        var window = TestGame.Open<LoginTypeWindow>(PrefabNames.LoginTypeWindow);
        window.OnFBClick();
        TestGame.RunFrames(5);
        Game.State.Quests.CheckFBPageLike();
        TestGame.RunFrames(5);

        // The window stays for another choice; neither quest asks the server, which would complete it.
        Assert.True(window.IsActive);
        Assert.True(Game.NetworkChecker.CheckConnect);
        foreach (int id in new[] { 140, 141 })
        {
            Assert.False(Game.State.Quests.ActiveQuests.Find(q => q.Id == id).Completed);
            Assert.False(Stored.Data.DetailedProfile.Quests.Quests_.First(q => q.Id == id).Complete);
        }
        Assert.False(PlayerPrefs.HasKey("facebook_login"));
        Game.WindowsManager.CloseWindows();
    }
}
