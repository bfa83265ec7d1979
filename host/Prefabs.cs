// What the game's prefabs hold as the editor saved them, beyond the blank placeholder prefabs of the
// Unity stand-in: the lists and arrays of parts (tabs, pitch cells, skill rows), the parts two panels
// share, the data assets a part reads, inspector values, and the saved listeners that join a control
// to its handler. Each is registered with the stand-in by the prefab's Resources path and set once on
// the prefab asset when it loads; every instance copies it.
using System;
using System.Collections.Generic;
using System.Reflection;
using Builder;
using Buildings;
using Library11x11;
using UIManager;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Perk = UIManager.Perk;

public static class Prefabs
{
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    static Ways _ways;

    public static void Register()
    {
        _ways = Resources.Load<Ways>("ScriptableObjects/Ways");

        // A new manager's club: the name typed in, saved by its button.
        Prefab<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow, window =>
            Click(Child<SelravexUIButton>(window, "SaveButton"), window.OnSaveClick));

        // The team window's tabs: the squad and the contracts.
        Prefab<TeamWindow>(PrefabNames.TeamWindow, window => Tabs(Get<TabsMenu>(window, "_menu"), 2));

        // The transfer market's tabs, buying and selling; the sell list's rows one under another.
        Prefab<TransferWindow>(PrefabNames.TransferWindow, window =>
        {
            Tabs(Get<TabsMenu>(window, "_menu"), 2);
            var scroll = Get<ScrollRect>(Get<TransferSellPanel>(window, "_sellPanel"), "_scrollRect");
            scroll.content = (RectTransform)Child<VerticalLayoutGroup>(scroll, "Content").transform;
        });

        Prefab<TeamBuilder>(PrefabNames.TeamBuilder, TeamBuilder);
        // The squad list's cell is dragged out to the pitch; the pitch's avatars are dragged and dropped on.
        Prefab<TeamBuilderPlayerCell>(PrefabNames.BuilderPlayerCell, cell =>
        {
            cell.gameObject.AddComponent<BuilderPlayerCellPoolComponent>();
            cell.gameObject.AddComponent<PlayerCellDragScript>();
        });
        Prefab<TeamBuilderAvatarPlayerCell>(PrefabNames.TeamBuilderAvatarPlayerCell, cell => cell.gameObject.AddComponent<AvatarDragAndDrop>());

        Prefab<PlayerProfileWindowData>(PrefabNames.PlayerProfileWindow, PlayerProfile);
        // The 3D player's body and skin materials.
        Prefab<PlayerRenderer>(PrefabNames.InterfacePlayer, player =>
            Get<SkinnedMeshRenderer>(player, "_renderer").materials = new[] { Resources.Load<Material>("PlayerShirt"), Resources.Load<Material>("PlayerSkin") });

        // The popup that offers to finish work for boosters: its wait button's sound.
        Prefab<SkipPopup>(PrefabNames.SkipPopup, popup => popup.LeftButton.gameObject.AddComponent<SoundPlayer>());

        Prefab<ChoosePerkWindow>(PrefabNames.ChoosePerkWindow, ChoosePerkWindow);

        Prefab<QuestsWindow>(PrefabNames.QuestsWindow, QuestsWindow);
        // A quest's row: its button takes a completed quest's reward, or leads to where the quest is done;
        // its reward box shows up to three rewards.
        Prefab<TaskRow>(PrefabNames.TaskRow, row =>
        {
            Click(Get<SelravexUIButton>(row, "_button"), row.OnButtonClick);
            var rewards = Get<RewardBox>(row, "_rewardBox");
            Set(rewards, "_rewardItems", new[] { Child<RewardItem>(rewards, "Reward0"), Child<RewardItem>(rewards, "Reward1"), Child<RewardItem>(rewards, "Reward2") });
        });
        // The manager pack's window: its right button leads to the day's quests or opens the pack.
        Dialog<Shop.ManagerPackWindow>(PrefabNames.ManagerPackWindow);
        Prefab<Shop.ShopWindow>(PrefabNames.Shop, ManagerPackItem);
        // The manager pack as its opening shows it: its background in the packs' colours of the manager's.
        Prefab<Shop.ManagerPackItem>(_ways.GetPath(ResourceNames.ShopPackDir) + "/ManagerPack", pack =>
        {
            var colours = ScriptableObject.CreateInstance<ColorStyle>();
            foreach (string name in Enum.GetNames(typeof(BoosterpackOpeningGlow1)))
            {
                colours.stylesList.Add(new ColorStyle.ImageStyleHolder { name = name, color = Color.white });
            }
            var background = Get<UIColorStyle>(pack, "_bgStyle");
            background.colorStyle = colours;
            background.UpdateStyle((int)BoosterpackOpeningGlow1.Manager);
        });
        // The sign-in choice: Facebook or a guest's account.
        Prefab<LoginTypeWindow>(PrefabNames.LoginTypeWindow, window =>
        {
            Click(Child<SelravexUIButton>(window, "FacebookButton"), window.OnFBClick);
            Click(Child<SelravexUIButton>(window, "GuestButton"), window.OnGuestClick);
        });
        // The language choice: a box for each language, the choice confirmed or cancelled.
        Prefab<LanguageWindow>(PrefabNames.LanguageWindow, window =>
        {
            Click(Child<SelravexUIButton>(window, "OkButton"), window.OkClick);
            Click(Child<SelravexUIButton>(window, "CancelButton"), window.CancelClick);
        });
        Prefab<LanguageBox>(PrefabNames.LanguageBox, box => Click(box, box.OnClick));

        // A building's window: its button builds, upgrades, boosts or leads, with a sound of refusal, to the
        // building needed first.
        Prefab<BuildingWindow>(PrefabNames.BuildingWindow, window =>
        {
            Click(Get<SelravexUIButton>(window, "_button"), window.OnButtonClick);
            Click(Get<SelravexUIButton>(window, "_closeButton"), window.OnCloseClick);
            Set(window, "_conditionSound", ResourceNames.NopeSound);
        });
        // A complex's bubble over the city, shown and filled by its animator, collects what the complex gathered.
        Prefab<ResourceBubble>(PrefabNames.ResourceBubble, bubble =>
        {
            bubble.gameObject.AddComponent<Animator>();
            Click(Get<RectTransform>(bubble, "_bg"), bubble.OnPointerClick);
        });
        // The missing money offered for boosters: the left button declines.
        Dialog<ExchangeCurrency>(PrefabNames.ExchangeCurrency);
        // Every builder busy: the right button hires another.
        Prefab<CoachesAreBusyWindow>(PrefabNames.CoachesAreBusyWindow, window =>
        {
            Click(window.RightButton, window.OnHireClick);
            Click(window.LeftButton, window.LeftButtonClick);
        });
        // The buildings an upgrade needs first: each leads to its building.
        Popup<BuildDependenciesWindow>(PrefabNames.BuildDependenciesWindow, window =>
        {
            foreach (var field in new[] { "_dependency1", "_dependency2" })
            {
                var dependency = Get<BuildDependency>(window, field);
                UnityEventTools.AddObjectPersistentListener(Get<SelravexUIButton>(dependency, "_button").onClick, window.OnBuildingClick, dependency);
            }
        });

        // The leagues' window goes round the leagues both ways.
        Prefab<PvpLeague.PvpLeagueInfoWindow>(PrefabNames.PvpLeagueInfoWindow, window =>
        {
            Click(Child<SelravexUIButton>(window, "PrevButton"), window.OnPrevClick);
            Click(Child<SelravexUIButton>(window, "NextButton"), window.OnNextClick);
        });
        Prefab<PvpLeagueWindow>(PrefabNames.PvpLeagueWindow, LeagueInfoButton);
    }

    /// <summary>
    /// The quests window: two tabs over the daily quests' and the achievements' panels, each tab the
    /// panel's own button; each panel's pack button collects the pack that its quests count towards.
    /// </summary>
    static void QuestsWindow(QuestsWindow window)
    {
        var panels = new QuestsPanel[] { Get<DailyQuestsPanel>(window, "_dailyTasksPanel"), Get<AchievementsQuestsPanel>(window, "_achievementsPanel") };
        Set(panels[1], "_questType", QuestPanelType.Achievement);
        Click(Get<SelravexUIButton>(panels[0], "_packButton"), ((DailyQuestsPanel)panels[0]).GetPackClick);
        Click(Get<SelravexUIButton>(panels[1], "_packButton"), ((AchievementsQuestsPanel)panels[1]).GetPackClick);

        var menu = Get<TabsMenu>(window, "_menu");
        var group = menu.gameObject.AddComponent<ToggleGroup>();
        var pages = Get<RectTransform>(Get<ScrollMenuTransitionController>(menu, "_scrollTransitionController"), "_panel");
        menu.transform.SetAsFirstSibling();
        menu.Buttons = new MenuTabButton[2];
        menu.Contents = new RectTransform[2];
        for (int i = 0; i < 2; i++)
        {
            menu.Buttons[i] = Get<MenuTabButton>(panels[i], "_menuButton");
            menu.Buttons[i].transform.SetParent(menu.transform, false);
            menu.Buttons[i].transform.SetSiblingIndex(i);
            menu.Buttons[i].Toggle.group = group;
            Set(menu.Buttons[i], "_index", i);
            UnityEventTools.AddPersistentListener(Get<MenuTabButton.MenuTabEvent>(menu.Buttons[i], "_onTabSelected"), menu.OnSelectTab);
            menu.Contents[i] = panels[i].GetComponent<RectTransform>();
            menu.Contents[i].SetParent(pages, false);
            menu.Contents[i].anchoredPosition = new Vector2(i * 100, 0);
        }
    }

    /// <summary>
    /// The manager pack among the shop's packs: its button collects the pack, or shows the quests it
    /// still needs; its info button opens the pack's window. The badge of the quests' count or the time
    /// to the next pack is a part of its own, hidden while the pack can be collected.
    /// </summary>
    static void ManagerPackItem(Shop.ShopWindow shop)
    {
        var item = Get<Shop.ManagerPackItem>(Get<Shop.ShopPacksPanel>(shop, "_shopPacksPanel"), "_managerPack");
        Click(Get<SelravexUIButton>(item, "_button"), item.OnButtonClick);
        Click(Child<SelravexUIButton>(item, "InfoButton"), item.OnInfoClick);
        var badge = Child<RectTransform>(item, "TimeBadge");
        foreach (var field in new[] { "_timeBadgeImage", "_timeToStartText", "_timerValueText", "_counterText" })
        {
            Get<Component>(item, field).transform.SetParent(badge, false);
        }
    }

    /// <summary>The league window's button that opens the leagues' window.</summary>
    static void LeagueInfoButton(PvpLeagueWindow window)
    {
        Click(Child<SelravexUIButton>(window, "LeagueInfoButton"), window.LeagueInfoOnClick);
    }

    /// <summary>
    /// The team builder: its three tabs, a pitch cell for each position of a formation (three places in
    /// the central ones) that tells the builder of a player put on, taken off or swapped, the set pieces'
    /// slots, the squad list's filter shared with the builder, and the tactic labels' colour pair.
    /// </summary>
    static void TeamBuilder(TeamBuilder builder)
    {
        // The builder keeps the line-up it opened on for its lifetime, so each opening is a new one.
        builder.DestroyOnClose = true;
        Set(builder, "_filter", Get<TeamPanel>(builder, "_teamPanel").Filter);

        var toggles = Get<TeamBuilderToggles>(builder, "_toggles");
        var group = toggles.gameObject.AddComponent<ToggleGroup>();
        var tabs = Get<List<BuilderTabButton>>(toggles, "_builderTabButtons");
        foreach (BuilderTabType type in new[] { BuilderTabType.Formation, BuilderTabType.Tactics, BuilderTabType.Roles })
        {
            var tab = Child<BuilderTabButton>(toggles, type.ToString());
            Set(tab, "_tabType", type);
            tab.Toggle.group = group;
            tabs.Add(tab);
        }

        var field = Get<BuilderFieldFormation>(builder, "_fieldFormation");
        foreach (Positions position in new[] { Positions.GK, Positions.LD, Positions.CD, Positions.RD, Positions.LWD, Positions.DM, Positions.RWD, Positions.LM, Positions.CM, Positions.RM, Positions.LW, Positions.AM, Positions.RW, Positions.LF, Positions.CF, Positions.RF })
        {
            var cell = position == Positions.GK ? Child<AvatarDropCellFieldGK>(field, "GK") : Child<AvatarDropCellField>(field, position.ToString());
            cell.CellPosition = position;
            cell.MaxPlayerCount = position == Positions.CD || position == Positions.DM || position == Positions.CM || position == Positions.AM || position == Positions.CF ? 3 : 1;
            UnityEventTools.AddPersistentListener(Get<AvatarDropCellBase.DropCellCallback>(cell, "OnAdd"), builder.OnAddAvatarOnField);
            UnityEventTools.AddPersistentListener(Get<AvatarDropCellBase.DropCellCallback>(cell, "OnRemove"), builder.OnRemoveAvatarOnField);
            UnityEventTools.AddPersistentListener(Get<AvatarDropCellBase.DropCellSwapCallback>(cell, "OnSwap"), builder.OnSwapAvatarsOnField);
            field._cells.Add(cell);
        }

        // A set piece's taker on each side; five penalty shooters.
        var roles = Get<BuilderRoles>(builder, "_roles");
        foreach (var name in new[] { "_cornerLeftCell", "_cornerRightCell", "_freeKickLeftCell", "_freeKickRightCell", "_penaltyShootersCell" })
        {
            var cell = Get<AvatarDropCellRoles>(roles, name);
            cell.MaxPlayerCount = name == "_penaltyShootersCell" ? 5 : 1;
            var slots = Get<List<RoleCell>>(cell, "_roleCells");
            for (int i = 0; i < cell.MaxPlayerCount; i++)
            {
                slots.Add(Child<RoleCell>(cell, "Slot" + i));
            }
        }

        var colours = ScriptableObject.CreateInstance<ColorStyle>();
        colours.stylesList.Add(new ColorStyle.ImageStyleHolder { name = "Min", color = Color.gray });
        colours.stylesList.Add(new ColorStyle.ImageStyleHolder { name = "Max", color = Color.white });
        Get<UIColorStyle>(Get<BuilderTactics>(builder, "_tactics"), "_defenceColorStyle").colorStyle = colours;
    }

    /// <summary>
    /// The player profile: the shirts' colour style that the match viewer loads too, and a row for each
    /// of the five skills of a position, whose plus button tells the training panel.
    /// </summary>
    static void PlayerProfile(PlayerProfileWindowData data)
    {
        data.ShirtStyle = Game.AssetsManager.GetResource<ColorStyle>(ResourceNames.TshirtColorStyle, string.Empty);
        var skills = new PlayerSkillItem[5];
        for (int i = 0; i < skills.Length; i++)
        {
            skills[i] = Child<PlayerSkillItem>(data.TrainingPanel, "Skill" + i);
            Click(Get<SelravexUIButton>(skills[i], "_buttonAdd"), data.TrainingPanel.OnPlusClick);
        }
        Set(data.TrainingPanel, "_skillItems", skills);
    }

    /// <summary>The perk master class's choice: three cards to choose from, a slot for each of five perks.</summary>
    static void ChoosePerkWindow(ChoosePerkWindow window)
    {
        var cards = Get<List<PerkCard>>(window, "_perkCards");
        for (int i = 0; i < 3; i++)
        {
            var card = Child<PerkCard>(window, "Card" + i);
            card.gameObject.AddComponent<Toggle>();
            Perk(Get<Perk>(card, "_perk"));
            cards.Add(card);
        }
        var perks = Get<List<Perk>>(window, "_perks");
        for (int i = 0; i < 5; i++)
        {
            perks.Add(Perk(Child<Perk>(window, "Perk" + i)));
        }
    }

    /// <summary>A perk's background is coloured by its level.</summary>
    static Perk Perk(Perk perk)
    {
        perk.backgroundImage.gameObject.AddComponent<UIColorStyle>();
        return perk;
    }

    /// <summary>Registers what the prefab of a window or part holds, on its main component.</summary>
    static void Prefab<T>(PrefabNames name, Action<T> setup) where T : Component
    {
        Prefab(_ways.GetPath(name), setup);
    }

    static void Prefab<T>(string path, Action<T> setup) where T : Component
    {
        EngineLoop.RegisterPrefab(path, prefab => setup(prefab.GetComponent<T>() ?? prefab.AddComponent<T>()));
    }

    /// <summary>A popup, its right button calling RightButtonClick, with what else its prefab holds.</summary>
    static void Popup<T>(PrefabNames name, Action<T> setup = null) where T : PopupInfoWindow
    {
        Prefab<T>(name, popup =>
        {
            Click(popup.RightButton, popup.RightButtonClick);
            setup?.Invoke(popup);
        });
    }

    /// <summary>A dialog popup, its right button calling RightButtonClick and its left LeftButtonClick.</summary>
    static void Dialog<T>(PrefabNames name, Action<T> setup = null) where T : PopupDialogWindow
    {
        Popup<T>(name, popup =>
        {
            Click(popup.LeftButton, popup.LeftButtonClick);
            setup?.Invoke(popup);
        });
    }

    /// <summary>The control's click calls the handler, as its saved On Click listener does.</summary>
    internal static void Click(Component control, UnityAction handler)
    {
        var button = control.GetComponent<Button>() ?? control.gameObject.AddComponent<SelravexUIButton>();
        UnityEventTools.AddPersistentListener(button.onClick, handler);
    }

    /// <summary>A tab bar of count tabs, each with its page beside the others; a tab's selection selects its page.</summary>
    static void Tabs(TabsMenu menu, int count)
    {
        var group = menu.gameObject.AddComponent<ToggleGroup>();
        var panel = Get<RectTransform>(Get<ScrollMenuTransitionController>(menu, "_scrollTransitionController"), "_panel");
        menu.Buttons = new MenuTabButton[count];
        menu.Contents = new RectTransform[count];
        for (int i = 0; i < count; i++)
        {
            menu.Buttons[i] = Child<MenuTabButton>(menu, "Tab" + i);
            Set(menu.Buttons[i], "_index", i);
            UnityEventTools.AddPersistentListener(Get<MenuTabButton.MenuTabEvent>(menu.Buttons[i], "_onTabSelected"), menu.OnSelectTab);
            menu.Buttons[i].Toggle.group = group;
            menu.Contents[i] = Child<RectTransform>(panel, "Page" + i);
            menu.Contents[i].anchoredPosition = new Vector2(i * 100, 0);
        }
    }

    /// <summary>A serialized field of a part, as the prefab holds it.</summary>
    public static T Get<T>(object owner, string field)
    {
        return (T)Find(owner.GetType(), field).GetValue(owner);
    }

    static void Set(object owner, string field, object value)
    {
        Find(owner.GetType(), field).SetValue(owner, value);
    }

    static FieldInfo Find(Type type, string field)
    {
        for (; type != null; type = type.BaseType)
        {
            var info = type.GetField(field, Fields | BindingFlags.DeclaredOnly);
            if (info != null)
            {
                return info;
            }
        }
        throw new MissingFieldException(field);
    }

    /// <summary>A new child of the part carrying a T, its own references filled as placeholders.</summary>
    static T Child<T>(Component parent, string name) where T : Component
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child.AddComponent<T>();
    }
}
