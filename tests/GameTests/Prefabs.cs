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
