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

        Prefab<Animations.MatchRewardsWindow>(PrefabNames.MatchRewardsWindow, MatchRewardsPacks);
        Prefab<PvpLeagueWindow>(PrefabNames.PvpLeagueWindow, SponsorPackSlots);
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

    /// <summary>The match rewards' sponsor pack and shop pack: their particles' colours, one for each rarity.</summary>
    static void MatchRewardsPacks(Animations.MatchRewardsWindow window)
    {
        var rarities = Resources.Load<ColorStyle>("Styles/SpecialOfferColorStyle");
        foreach (Component pack in new Component[] { Get<Animations.AnimationSponsorPackRewardItem>(window, "_sponsorPackReward"), Get<Animations.AnimationShopPackRewardItem>(window, "_shopPackReward") })
        {
            Set(pack, "_lightingColorStyle", rarities);
            Set(pack, "_bokehColorStyle", rarities);
        }
    }

    /// <summary>
    /// The league window's four sponsor pack slots, each with the empty place shown while it holds no
    /// pack; a slot's button starts its pack's opening, or collects the opened pack.
    /// </summary>
    static void SponsorPackSlots(PvpLeagueWindow window)
    {
        for (int i = 0; i < 4; i++)
        {
            var slot = Child<UISponsorPack>(window, "SponsorPack" + i);
            Click(Get<SelravexUIButton>(slot, "_sign"), slot.SignOnClick);
            Get<List<UISponsorPack>>(window, "_uiSponsorPacks").Add(slot);
            Get<List<GameObject>>(window, "_emptyPacks").Add(Child<RectTransform>(window, "EmptyPack" + i).gameObject);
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
