// What the game's prefabs hold as the editor saved them, beyond the blank placeholder prefabs of the
// Unity stand-in: the lists and arrays of parts (tabs, pitch cells, skill rows), the parts two panels
// share, the data assets a part reads, inspector values, and the saved listeners that join a control
// to its handler. Each is registered with the stand-in by the prefab's Resources path and set once on
// the prefab asset when it loads; every instance copies it.
using System;
using System.Collections.Generic;
using System.Reflection;
using Builder;
using Library11x11;
using ManagerInfo;
using MatchCentre;
using Selravex.UI;
using Tournament;
using UI;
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

        // The match centre, each PvP tournament's card opening its schedule, and the two schedules.
        Prefab<MatchCentreWindow>(PrefabNames.MatchCentre, MatchCentre);
        Prefab<PvPTourCard>(PrefabNames.CardPvPTour, card => Click(card, card.OnClick));
        Prefab<WorldTournamentScheduleWindow>(PrefabNames.WorldTournamentScheduleWindow, WorldTournamentSchedule);
        Prefab<PvPTournamentScheduleWindow>(PrefabNames.TournamentScheduleWindow, PvPTournamentSchedule);
        // Each tier's cup: the model that the schedule's rotator turns.
        foreach (string cup in new[] { "PvPCup1_1", "PvPCup1_2", "PvPCup2_1" })
        {
            Prefab<PvPTourCupData>(_ways.GetPath(ResourceNames.TourCups) + "/" + cup, data => Child<MeshRenderer>(data, "Cup"));
        }

        // The top 100, each manager's row opening that manager's profile.
        Prefab<Top100Window>(PrefabNames.Top100Window, Top100);
        Prefab<TopPlayerElement>(PrefabNames.TopPlayerElement, row => Click(row, row.OnClick));
        Prefab<ManagerInfoWindow>(PrefabNames.ManagerInfo, ManagerInfo);
        // A player card of a squad list wears the club's shirt.
        Prefab<PlayerCellData>(PrefabNames.PlayerCell, data => data.PlayerShirt = Child<ShirtItem>(data, "Shirt"));

        // The buttons of the popups that a match and its builder show.
        Prefab<Animations.MatchRewardsWindow>(PrefabNames.MatchRewardsWindow, MatchRewardsButton);
        Dialog<PopupDialogWindow>(PrefabNames.PopupDialogWindow);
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

    /// <summary>
    /// The match centre: the world tour's card opens its country's schedule, the lock takes the
    /// manager to the building that opens the centre, the place of a tournament still to come tells
    /// so, and the trophies button shows the hall of fame.
    /// </summary>
    static void MatchCentre(MatchCentreWindow window)
    {
        var worldTour = Get<WorldTourCard>(window, "_worldTourCard");
        Click(worldTour, worldTour.OnClick);
        Click(Get<GameObject>(window, "_lock").transform, window.OnLockClick);
        Click(Child<SelravexUIButton>(Get<LayoutElement>(window, "_contentLayoutElement"), "ComingSoon"), window.OnEmptyTournamentClick);
        Click(Get<SelravexUIButton>(window, "_trophiesButton"), window.OnTrophiesClick);
    }

    /// <summary>The world tour's schedule: its medal turns on its image; its state and info buttons.</summary>
    static void WorldTournamentSchedule(WorldTournamentScheduleWindow window)
    {
        Get<RawImage>(Get<WorldTournamentMedal>(window, "_medal"), "_image").gameObject.AddComponent<ObjectRotation>();
        Schedule(window, "_stateTimerClock", "_stateTimerLock");
        Click(Get<SelravexUIButton>(window, "_stateBtn"), window.OnStateBtnClick);
        Click(Child<SelravexUIButton>(window, "InfoButton"), window.OnInfoClick);
    }

    /// <summary>A PvP tournament's schedule: its state, info and back buttons.</summary>
    static void PvPTournamentSchedule(PvPTournamentScheduleWindow window)
    {
        Schedule(window, "_stateTimerClock");
        Click(Get<SelravexUIButton>(window, "_stateBtn"), window.OnStateBtnClick);
        Click(Child<SelravexUIButton>(window, "InfoButton"), window.OnInfoClick);
        Click(Get<SelravexUIButton>(window, "_backBtn"), window.Back);
    }

    /// <summary>
    /// A schedule's stage items, one for each stage of the largest bracket, and the state's timer in a
    /// box of its own with its icons, which the window hides together.
    /// </summary>
    static void Schedule(Window window, params string[] timerIcons)
    {
        var box = Child<RectTransform>(window, "Timer");
        Get<SelravexUIText>(window, "_stateTimer").transform.SetParent(box, false);
        foreach (string icon in timerIcons)
        {
            Get<GameObject>(window, icon).transform.SetParent(box, false);
        }
        var stages = Get<List<TournamentStageItem>>(window, "_stageItems");
        for (int i = 0; i < 4; i++)
        {
            stages.Add(Child<TournamentStageItem>(window, "Stage" + i));
        }
    }

    /// <summary>
    /// The top 100: the global and the local board's toggles in one group, the global one on, each
    /// telling the list of a change; the club's own row opens its profile as the others' rows do.
    /// </summary>
    static void Top100(Top100Window window)
    {
        var top = Get<Top100Players>(window, "_top100Players");
        var group = top.gameObject.AddComponent<ToggleGroup>();
        Get<SelravexUIToggle>(top, "_globalToggle").isOn = true;
        foreach (string name in new[] { "_globalToggle", "_localToggle" })
        {
            var toggle = Get<SelravexUIToggle>(top, name);
            toggle.group = group;
            UnityEventTools.AddVoidPersistentListener(toggle.onValueChanged, top.OnToggleChange);
        }
        var self = Get<TopSelfPlayerElement>(top, "_playerElement");
        Click(self, self.OnClick);
    }

    /// <summary>
    /// A manager's profile: the profile and line-up tabs, each selecting its panel; the buttons that
    /// rename the club, change its shirt and show its trophies.
    /// </summary>
    static void ManagerInfo(ManagerInfoWindow window)
    {
        var bar = Child<ToggleGroup>(window, "Tabs");
        var tabs = Get<List<ManagerInfoTabButton>>(window, "_tabButtons");
        foreach (ManagerInfoTabType type in new[] { ManagerInfoTabType.Profile, ManagerInfoTabType.Lineup })
        {
            var toggle = Child<SelravexUIToggle>(bar, type.ToString());
            toggle.group = bar;
            var tab = toggle.gameObject.AddComponent<ManagerInfoTabButton>();
            Set(tab, "_tabType", type);
            UnityEventTools.AddPersistentListener(tab.OnTabSelected, window.OnSelectTab);
            tabs.Add(tab);
        }
        Click(Get<GameObject>(window, "_changeNameObj").transform, window.OnChangeNameClick);
        Click(Get<GameObject>(window, "_changeShirtObj").transform, window.OnChangeFormClick);
        Click(Get<SelravexUIButton>(window, "_trophiesButton"), window.OnTrophiesClick);
    }

    /// <summary>The match's rewards close by their button.</summary>
    static void MatchRewardsButton(Animations.MatchRewardsWindow window)
    {
        Click(window.RightButton, window.RightButtonClick);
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

    /// <summary>A dialog popup, its right and left buttons calling RightButtonClick and LeftButtonClick.</summary>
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
