// The inspector wiring of the window prefabs that the blank placeholder prefabs lack: the lists and
// arrays of parts (tabs, pitch cells, skill rows), the parts two panels share, and the data assets a
// part reads. It is set once on the prefab asset, before the window's first instance, as the editor
// would have saved it; each instance copies it.
using System;
using System.Reflection;
using Builder;
using Library11x11;
using UnityEngine;
using UnityEngine.UI;

static class Prefabs
{
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>The prefab asset's main component of the window.</summary>
    public static T Of<T>(PrefabNames name) where T : Component
    {
        return Game.AssetsManager.GetPrefab<T>(name);
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)Find(owner.GetType(), field).GetValue(owner);
    }

    public static void Set(object owner, string field, object value)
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
    public static T Child<T>(Component parent, string name) where T : Component
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child.AddComponent<T>();
    }

    /// <summary>A tab bar of count tabs, each with its page beside the others.</summary>
    public static void Tabs(TabsMenu menu, int count)
    {
        if (menu.Buttons.Length > 0)
        {
            return;
        }
        var group = menu.gameObject.AddComponent<ToggleGroup>();
        var panel = Get<RectTransform>(Get<ScrollMenuTransitionController>(menu, "_scrollTransitionController"), "_panel");
        menu.Buttons = new MenuTabButton[count];
        menu.Contents = new RectTransform[count];
        for (int i = 0; i < count; i++)
        {
            menu.Buttons[i] = Child<MenuTabButton>(menu, "Tab" + i);
            Set(menu.Buttons[i], "_index", i);
            menu.Buttons[i].Toggle.group = group;
            menu.Contents[i] = Child<RectTransform>(panel, "Page" + i);
            menu.Contents[i].anchoredPosition = new Vector2(i * 100, 0);
        }
    }

    /// <summary>The team window's tabs: the squad and the contracts.</summary>
    public static TeamWindow TeamWindow()
    {
        var window = Of<TeamWindow>(PrefabNames.TeamWindow);
        Tabs(Get<TabsMenu>(window, "_menu"), 2);
        return window;
    }

    /// <summary>The transfer market's tabs, buying and selling; the sell list's rows one under another.</summary>
    public static TransferWindow TransferWindow()
    {
        var window = Of<TransferWindow>(PrefabNames.TransferWindow);
        var scroll = Get<ScrollRect>(Get<TransferSellPanel>(window, "_sellPanel"), "_scrollRect");
        if (scroll.content == null)
        {
            Tabs(Get<TabsMenu>(window, "_menu"), 2);
            scroll.content = (RectTransform)Child<VerticalLayoutGroup>(scroll, "Content").transform;
        }
        return window;
    }

    /// <summary>
    /// The team builder: its three tabs, a pitch cell for each position of a formation (three
    /// places in the central ones), the set pieces' slots, the squad list's filter shared with the
    /// builder, the tactic labels' colour pair, the squad list's cells and the pitch's avatars that
    /// are dragged.
    /// </summary>
    public static TeamBuilder TeamBuilder()
    {
        var builder = Of<TeamBuilder>(PrefabNames.TeamBuilder);
        var field = Get<BuilderFieldFormation>(builder, "_fieldFormation");
        if (field._cells.Count > 0)
        {
            return builder;
        }

        // The builder keeps the line-up it opened on for its lifetime, so each opening is a new one.
        builder.DestroyOnClose = true;
        Set(builder, "_filter", Get<TeamPanel>(builder, "_teamPanel").Filter);

        var toggles = Get<TeamBuilderToggles>(builder, "_toggles");
        var group = toggles.gameObject.AddComponent<ToggleGroup>();
        var tabs = Get<System.Collections.Generic.List<BuilderTabButton>>(toggles, "_builderTabButtons");
        foreach (BuilderTabType type in new[] { BuilderTabType.Formation, BuilderTabType.Tactics, BuilderTabType.Roles })
        {
            var tab = Child<BuilderTabButton>(toggles, type.ToString());
            Set(tab, "_tabType", type);
            tab.Toggle.group = group;
            tabs.Add(tab);
        }

        foreach (Positions position in new[] { Positions.GK, Positions.LD, Positions.CD, Positions.RD, Positions.LWD, Positions.DM, Positions.RWD, Positions.LM, Positions.CM, Positions.RM, Positions.LW, Positions.AM, Positions.RW, Positions.LF, Positions.CF, Positions.RF })
        {
            var cell = position == Positions.GK ? Child<AvatarDropCellFieldGK>(field, "GK") : Child<AvatarDropCellField>(field, position.ToString());
            cell.CellPosition = position;
            cell.MaxPlayerCount = position == Positions.CD || position == Positions.DM || position == Positions.CM || position == Positions.AM || position == Positions.CF ? 3 : 1;
            field._cells.Add(cell);
        }

        // A set piece's taker on each side; five penalty shooters.
        var roles = Get<BuilderRoles>(builder, "_roles");
        foreach (var name in new[] { "_cornerLeftCell", "_cornerRightCell", "_freeKickLeftCell", "_freeKickRightCell", "_penaltyShootersCell" })
        {
            var cell = Get<AvatarDropCellRoles>(roles, name);
            cell.MaxPlayerCount = name == "_penaltyShootersCell" ? 5 : 1;
            var slots = Get<System.Collections.Generic.List<RoleCell>>(cell, "_roleCells");
            for (int i = 0; i < cell.MaxPlayerCount; i++)
            {
                slots.Add(Child<RoleCell>(cell, "Slot" + i));
            }
        }

        // The squad list's cell is dragged out to the pitch; the pitch's avatars are dragged and dropped on.
        var listCell = Of<BuilderPlayerCellPoolComponent>(PrefabNames.BuilderPlayerCell).gameObject;
        listCell.AddComponent<TeamBuilderPlayerCell>();
        listCell.AddComponent<PlayerCellDragScript>();
        Of<TeamBuilderAvatarPlayerCell>(PrefabNames.TeamBuilderAvatarPlayerCell).gameObject.AddComponent<AvatarDragAndDrop>();

        var colours = ScriptableObject.CreateInstance<ColorStyle>();
        colours.stylesList.Add(new ColorStyle.ImageStyleHolder { name = "Min", color = Color.gray });
        colours.stylesList.Add(new ColorStyle.ImageStyleHolder { name = "Max", color = Color.white });
        Get<UIColorStyle>(Get<BuilderTactics>(builder, "_tactics"), "_defenceColorStyle").colorStyle = colours;
        return builder;
    }

    /// <summary>
    /// The player profile: the shirts' colour style that the match viewer loads too, the 3D
    /// player's body and skin materials, a row for each of the five skills of a position.
    /// </summary>
    public static PlayerProfileWindowData PlayerProfile()
    {
        var data = Of<PlayerProfileWindowData>(PrefabNames.PlayerProfileWindow);
        if (data.ShirtStyle == null)
        {
            data.ShirtStyle = Game.AssetsManager.GetResource<ColorStyle>(ResourceNames.TshirtColorStyle, string.Empty);
            Get<SkinnedMeshRenderer>(Of<PlayerRenderer>(PrefabNames.InterfacePlayer), "_renderer").materials = new[] { new Material((Shader)null), new Material((Shader)null) };
            var skills = new PlayerSkillItem[5];
            for (int i = 0; i < skills.Length; i++)
            {
                skills[i] = Child<PlayerSkillItem>(data.TrainingPanel, "Skill" + i);
            }
            Set(data.TrainingPanel, "_skillItems", skills);
        }
        return data;
    }

    /// <summary>The popup that offers to finish work for boosters: its wait button's sound.</summary>
    public static SkipPopup SkipPopup()
    {
        var popup = Of<SkipPopup>(PrefabNames.SkipPopup);
        if (popup.LeftButton.GetComponent<SoundPlayer>() == null)
        {
            popup.LeftButton.gameObject.AddComponent<SoundPlayer>();
        }
        return popup;
    }

    /// <summary>The perk master class's choice: three cards to choose from, a slot for each of five perks.</summary>
    public static UIManager.ChoosePerkWindow ChoosePerkWindow()
    {
        var window = Of<UIManager.ChoosePerkWindow>(PrefabNames.ChoosePerkWindow);
        var cards = Get<System.Collections.Generic.List<UIManager.PerkCard>>(window, "_perkCards");
        if (cards.Count == 0)
        {
            for (int i = 0; i < 3; i++)
            {
                var card = Child<UIManager.PerkCard>(window, "Card" + i);
                card.gameObject.AddComponent<Toggle>();
                Perk(Get<UIManager.Perk>(card, "_perk"));
                cards.Add(card);
            }
            var perks = Get<System.Collections.Generic.List<UIManager.Perk>>(window, "_perks");
            for (int i = 0; i < 5; i++)
            {
                perks.Add(Perk(Child<UIManager.Perk>(window, "Perk" + i)));
            }
        }
        return window;
    }

    /// <summary>A perk's background is coloured by its level.</summary>
    static UIManager.Perk Perk(UIManager.Perk perk)
    {
        perk.backgroundImage.gameObject.AddComponent<UIColorStyle>();
        return perk;
    }

    static readonly System.Collections.Generic.HashSet<PlayerProfileWindow> _wiredProfiles = new System.Collections.Generic.HashSet<PlayerProfileWindow>();

    /// <summary>A skill row's plus button tells the training panel too, as the prefab's saved listener does.</summary>
    public static T Listen<T>(T profile) where T : PlayerProfileWindow
    {
        if (_wiredProfiles.Add(profile))
        {
            var panel = profile.GetComponent<PlayerProfileWindowData>().TrainingPanel;
            foreach (var skill in Get<PlayerSkillItem[]>(panel, "_skillItems"))
            {
                Get<SelravexUIButton>(skill, "_buttonAdd").onClick.AddListener(panel.OnPlusClick);
            }
        }
        return profile;
    }

    static readonly System.Collections.Generic.HashSet<TeamBuilder> _wiredBuilders = new System.Collections.Generic.HashSet<TeamBuilder>();

    /// <summary>
    /// The pitch cells' events on a builder window: a player put on, taken off or swapped tells the
    /// builder. The stand-in's events keep no listeners through Instantiate, so each window instance
    /// gets them as the prefab's saved listeners would.
    /// </summary>
    public static TeamBuilder Listen(TeamBuilder builder)
    {
        if (_wiredBuilders.Add(builder))
        {
            foreach (var cell in Get<BuilderFieldFormation>(builder, "_fieldFormation")._cells)
            {
                Get<AvatarDropCellBase.DropCellCallback>(cell, "OnAdd").AddListener(builder.OnAddAvatarOnField);
                Get<AvatarDropCellBase.DropCellCallback>(cell, "OnRemove").AddListener(builder.OnRemoveAvatarOnField);
                Get<AvatarDropCellBase.DropCellSwapCallback>(cell, "OnSwap").AddListener(builder.OnSwapAvatarsOnField);
            }
        }
        return builder;
    }
}
