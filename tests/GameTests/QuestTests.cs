using System.Linq;
using Selravex.UI;
using UIManager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuestTests
{
    const int Stadium = 1;
    const int ShoppingComplex = 3;

    public QuestTests()
    {
        TestGame.Start();
    }

    /// <summary>Opens the quests window by the bottom menu's button and plays the new rows' animations to their end.</summary>
    public static QuestsWindow OpenQuests()
    {
        TestGame.TapBottomMenu(PrefabNames.QuestsWindow);
        var window = Game.WindowsManager.GetActiveWindow<QuestsWindow>(PrefabNames.QuestsWindow);
        PlayNewRows(window);
        return window;
    }

    /// <summary>Shows a tab by a tap on it, once the pages have slid.</summary>
    static void ShowTab(QuestsWindow window, int index)
    {
        TestGame.Tap(Prefabs.Get<TabsMenu>(window, "_menu").Buttons[index]);
        TestGame.RunFrames(40);
        PlayNewRows(window);
    }

    /// <summary>Waits until the new rows' clips have ended: the panels take taps again.</summary>
    static void PlayNewRows(QuestsWindow window)
    {
        TestGame.RunFrames(2);
        TestGame.Require(() => window.GetComponentsInChildren<QuestsPanel>().All(p => !p.AnimationIsActive), "the new rows' animations");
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
    public void ADailyQuestCountsWhatTheClubDoesAndPaysItsRewardWhenTaken()
    {
        // The shopping complex holds 400 money; two of the money quest's three collections are done. The
        // club has the money and boosters to build a stadium.
        BuildingTests.SetClub(c =>
        {
            c.ClubInfo.Money = 5000;
            c.ClubInfo.Boosters = 10;
            c.Buildings.Add(new selrizo.Building { Id = ShoppingComplex, Level = 1, AvailableResource = 400 });
            c.Quests.Quests_.First(q => q.Id == 2).CurrentProgress = 2;
        });
        var window = OpenQuests();
        var row = Row(window, 2);
        Assert.Equal("quest_2_title", Prefabs.Get<SelravexUIText>(row, "_headerLabel").Alias);
        // The row's bar moves from what the quest's row showed last, in this run of the game, to the quest's progress.
        TestGame.Require(() => Progress(row) == "2 / 3", "the quest's progress");
        Assert.Equal("quest_go_to_destination", Prefabs.Get<SelravexUIText>(row, "_buttonText").Alias);
        Game.WindowsManager.CloseWindows();

        // The complex's bubble collects the money; then a league match is played to its rewards.
        var bubble = Game.BuildingPanelsHolder.GetComponentsInChildren<ResourceBubble>(true).First(b => b.ResourceType == selrizo.ResourceType.Money);
        TestGame.Require(() => bubble.gameObject.activeSelf, "the money bubble");
        TestGame.Tap(bubble, "OnPointerClick");
        MatchScene.PlayLeagueMatch();
        TestGame.Tap(MatchScene.Rewards(), "RightButtonClick");
        TestGame.Require(TestGame.InMain, "Main after the match");
        Game.WindowsManager.CloseWindows();

        // The day's league matches count the match; the money quest is done.
        window = OpenQuests();
        row = Row(window, 2);
        TestGame.Require(() => Progress(Row(window, 1)) == "1 / 3" && Progress(row) == "3 / 3" && Prefabs.Get<SelravexUIText>(row, "_buttonText").Alias == "get_reward", "the quests' progress");

        long money = Game.ClubInfo.Money, managerXp = Game.ClubInfo.ManagerXp;
        TestGame.Tap(row, "OnButtonClick");
        TestGame.Require(() => Game.State.Quests.DailyQuestsRewardedCount == 1, "the quest's reward");
        // The row goes once its animation ends.
        TestGame.Require(() => Row(window, 2) == null, "the rewarded row gone");

        Assert.Equal(money + 200, Game.ClubInfo.Money);
        Assert.Equal(managerXp + 10, Game.ClubInfo.ManagerXp);
        Assert.Null(Row(window, 2));
        Assert.DoesNotContain(Game.State.Quests.ActiveQuests, q => q.Id == 2);
        Assert.Equal("Daily quests: 1/6", Prefabs.Get<Text>(Prefabs.Get<QuestsPanel>(window, "_dailyTasksPanel"), "_packProgressTxt").text);
        Assert.Contains(2, Stored.Data.DetailedProfile.Quests.ClosedQuests);
        Game.WindowsManager.CloseWindows();

        // The stadium built, and its work boosted within the free cooldown, completes its achievement,
        // which counts towards the achievements' pack.
        var stadium = BuildingTests.ClickBuilding(Stadium);
        TestGame.Tap(stadium, "OnButtonClick");
        TestGame.Require(() => Game.State.BuildingsManager.GetBuildingByID(Stadium).BuildTimeLeft > 0, "the stadium's build");
        TestGame.Tap(stadium, "OnButtonClick");
        TestGame.Require(() => Game.State.Quests.ActiveQuests.Find(q => q.Id == 21).Completed, "the achievement");
        Game.WindowsManager.CloseWindows();
        window = OpenQuests();
        ShowTab(window, 1);
        Assert.Contains(Row(window, 21), Prefabs.Get<QuestsPanel>(window, "_achievementsPanel").GetComponentsInChildren<TaskRow>());
        long boosters = Game.ClubInfo.Boosters;
        TestGame.Tap(Row(window, 21), "OnButtonClick");
        TestGame.Require(() => Game.State.Quests.AchievementsRewardedCount == 1, "the achievement's reward");
        Assert.Equal(boosters + 10, Game.ClubInfo.Boosters);
        Assert.Equal("Achievements: 1/3", Prefabs.Get<Text>(Prefabs.Get<QuestsPanel>(window, "_achievementsPanel"), "_packProgressTxt").text);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AQuestsRewardThatRaisesTheManagersLevelShowsItAndAsksForARating()
    {
        // The manager five points short of level 3; the money quest done.
        BuildingTests.SetClub(c =>
        {
            c.ClubInfo.ManagerLevel = 2;
            c.ClubInfo.ManagerXp = 245;
            var quest = c.Quests.Quests_.First(q => q.Id == 2);
            quest.CurrentProgress = quest.TotalProgress;
            quest.Complete = true;
        });
        TestGame.Tap(Row(OpenQuests(), 2), "OnButtonClick");
        Animations.ManagerLevelUpAnimationWindow levelUp = null;
        TestGame.Require(() => (levelUp = Game.WindowsManager.GetActiveWindow<Animations.ManagerLevelUpAnimationWindow>(PrefabNames.ManagerLevelUpAnimationWindow)) != null, "the new level");
        Assert.Equal("3", Prefabs.Get<SelravexUIText>(levelUp, "_levelText").text);

        // Its button asks for a rating at the manager's first level 3; a no, then the support's offer,
        // shows the FAQ.
        int shown = Helpshift.HelpshiftSdk.GetInstance().FaqShownCount;
        TestGame.Tap(levelUp, "RightButtonClick");
        Assert.False(levelUp.IsActive);
        Assert.Equal("rating_wind_base", TestGame.Popup.UiText.Alias);
        TestGame.Tap(TestGame.Popup, "LeftButtonClick");
        Assert.Equal("rating_wind_no", TestGame.Popup.UiText.Alias);
        TestGame.Tap(TestGame.Popup, "RightButtonClick");
        Assert.Equal(shown + 1, Helpshift.HelpshiftSdk.GetInstance().FaqShownCount);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheDaysEndWhileTheManagerIsLoggedInReplacesTheDailyQuests()
    {
        // The day ends in three seconds: its first quest is paid, its money quest two collections on.
        BuildingTests.SetClub(c =>
        {
            var quests = c.Quests;
            quests.DailyUpdateTime = GameServer.Handlers.Club.Now + 3000;
            var paid = quests.Quests_.First(q => q.Id == 1);
            paid.CurrentProgress = paid.TotalProgress;
            paid.Complete = true;
            paid.Show = false;
            quests.ClosedQuests.Add(1);
            quests.DailyCurrent = 1;
            quests.Quests_.First(q => q.Id == 2).CurrentProgress = 2;
        });
        selrizo.Int32List hidden = null;
        System.Action<object> onHide = arg => hidden = (selrizo.Int32List)arg;
        Game.ServerEventSystem.Add(ServerEvent.QuestHide, onHide);
        try
        {
            var window = OpenQuests();
            Assert.Null(Row(window, 1));
            TestGame.Require(() => Progress(Row(window, 2)) == "2 / 3", "the money quest's progress");
            Assert.Equal("Daily quests: 1/6", Prefabs.Get<Text>(Prefabs.Get<QuestsPanel>(window, "_dailyTasksPanel"), "_packProgressTxt").text);

            // The day's quests still shown are hidden, and the new day's come in their places.
            TestGame.Require(() => hidden != null && Game.State.Quests.DailyQuestsRewardedCount == 0, "the new day's quests");
            Assert.Equal(new[] { 2, 3, 4, 5, 6 }, hidden.Values);
            PlayNewRows(window);
            Assert.NotNull(Row(window, 1));
            TestGame.Require(() => Progress(Row(window, 2)) == "0 / 3", "the new money quest");
            Assert.Equal("Daily quests: 0/6", Prefabs.Get<Text>(Prefabs.Get<QuestsPanel>(window, "_dailyTasksPanel"), "_packProgressTxt").text);
            Assert.True(Game.State.Quests.DailyQuestsTimeLeft > 0);
            Assert.True(Stored.Data.DetailedProfile.Quests.Quests_.First(q => q.Id == 1).Show);
            Game.WindowsManager.CloseWindows();
        }
        finally
        {
            Game.ServerEventSystem.Remove(ServerEvent.QuestHide, onHide);
        }
    }

    [Fact]
    public void AnUnfinishedQuestLeadsToWhereItIsDone()
    {
        var window = OpenQuests();
        TestGame.Tap(Row(window, 2), "OnButtonClick");

        // The money is collected at the shopping complex, whose window opens in place of the quests.
        Assert.Null(Game.WindowsManager.GetActiveWindow<QuestsWindow>(PrefabNames.QuestsWindow));
        Assert.Equal(3, Game.WindowsManager.GetActiveWindow<Buildings.BuildingWindow>(PrefabNames.BuildingWindow).BuildingId);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheManagerPackIsCollectedOnceEveryDailyQuestIsPaid()
    {
        // The day's quests are done, none of them paid yet.
        BuildingTests.SetClub(c =>
        {
            foreach (var quest in c.Quests.Quests_.Where(q => q.Type == selrizo.QuestType.Daily))
            {
                quest.CurrentProgress = quest.TotalProgress;
                quest.Complete = true;
            }
        });

        // With quests left the pack shows them, and its button leads to them.
        TestGame.Tap("OnShopClick");
        var pack = ManagerPackInfo();
        Assert.Equal("Quests: 0/6", Prefabs.Get<Text>(pack, "_infoText").text);
        TestGame.Tap(pack.RightButton);
        TestGame.RunFrames(2);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<QuestsWindow>(PrefabNames.QuestsWindow));
        Game.WindowsManager.CloseWindows();

        var quests = OpenQuests();
        for (int paid = 1; paid <= 6; paid++)
        {
            var row = quests.GetComponentsInChildren<TaskRow>().First(r => r.Quest.Type == selrizo.QuestType.Daily);
            TestGame.Tap(row, "OnButtonClick");
            TestGame.Require(() => Game.State.Quests.DailyQuestsRewardedCount == paid, "a quest's reward");
            TestGame.Require(() => Row(quests, row.Quest.Id) == null, "the rewarded row gone");
        }

        // The daily quests' pack leads to the shop's packs.
        TestGame.Tap(Prefabs.Get<QuestsPanel>(quests, "_dailyTasksPanel"), "GetPackClick");
        pack = ManagerPackInfo();
        Assert.Equal("manager_pack_collect", Prefabs.Get<SelravexUIText>(pack, "_infoText").Alias);
        long money = Game.ClubInfo.Money, boosters = Game.ClubInfo.Boosters;
        TestGame.Tap(pack.RightButton);
        TestGame.Require(() => Game.ClubInfo.Money > money, "the manager pack");

        // The pack of manager level 1: 300-600 money and 5-10 boosters among the rest.
        Assert.InRange(Game.ClubInfo.Money - money, 300, 600);
        Assert.InRange(Game.ClubInfo.Boosters - boosters, 5, 10);
        Assert.True(Stored.Data.DetailedProfile.Quests.DailyWithdraw);
        pack = ManagerPackInfo();
        Assert.Equal("manager_pack_next_time", Prefabs.Get<SelravexUIText>(pack, "_infoText").Alias);
        Assert.False(pack.RightButton.ButtonEnabled);
        // What the collection queued to show next (the pack's opening, its rewards) goes with the windows.
        Game.WindowsQueue.Clear();
        Game.WindowsManager.CloseWindows();
    }

    /// <summary>The manager pack's window, opened by the info button of the pack among the open shop's packs.</summary>
    static Shop.ManagerPackWindow ManagerPackInfo()
    {
        var shop = Game.WindowsManager.GetActiveWindow<Shop.ShopWindow>(PrefabNames.Shop);
        TestGame.Tap(shop.GetComponentInChildren<Shop.ManagerPackItem>(true), "OnInfoClick");
        return Game.WindowsManager.GetActiveWindow<Shop.ManagerPackWindow>(PrefabNames.ManagerPackWindow);
    }

    [Fact]
    public void TheFacebookQuestsStayOpenWhenTheSignInAnswersNotLoggedIn()
    {
        // The achievements list both Facebook quests.
        var quests = OpenQuests();
        ShowTab(quests, 1);
        Assert.NotNull(Row(quests, 140));
        Assert.NotNull(Row(quests, 141));
        Game.WindowsManager.CloseWindows();

        // The quests checked the sign-in and the page's like as they loaded: neither asked the server,
        // which would complete it.
        Assert.True(Game.NetworkChecker.CheckConnect);
        foreach (int id in new[] { 140, 141 })
        {
            Assert.False(Game.State.Quests.ActiveQuests.Find(q => q.Id == id).Completed);
            Assert.False(Stored.Data.DetailedProfile.Quests.Quests_.First(q => q.Id == id).Complete);
        }
        Assert.False(PlayerPrefs.HasKey("facebook_login"));
    }
}
