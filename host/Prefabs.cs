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
using UnityEngine.EventSystems;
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

        // The team window's tabs, the squad and the contracts; its formation button opens the builder.
        Prefab<TeamWindow>(PrefabNames.TeamWindow, window =>
        {
            Tabs(Get<TabsMenu>(window, "_menu"), 2);
            Click(Child<SelravexUIButton>(window, "FormationButton"), window.OnFormationClick);
        });

        // The transfer market's tabs, buying and selling; the sell list's rows one under another.
        Prefab<TransferWindow>(PrefabNames.TransferWindow, window =>
        {
            Tabs(Get<TabsMenu>(window, "_menu"), 2);
            var scroll = Get<ScrollRect>(Get<TransferSellPanel>(window, "_sellPanel"), "_scrollRect");
            scroll.content = (RectTransform)Child<VerticalLayoutGroup>(scroll, "Content").transform;
        });

        // The squad's, the market's and the opponents' player cards, each its cell component on one prefab.
        Prefab<PlayerCellPoolComponent>(PrefabNames.PlayerCell, PlayerCellShirt);
        // A perk's icon on a player's card: a tap on a locked one sounds the refusal.
        Prefab<PerkItem>(PrefabNames.PerkItem, item => Click(item, item.OnClick));

        Prefab<TeamBuilder>(PrefabNames.TeamBuilder, TeamBuilder);
        // The squad list's cell is dragged out to the pitch; the pitch's avatars are dragged and dropped on.
        Prefab<TeamBuilderPlayerCell>(PrefabNames.BuilderPlayerCell, cell =>
        {
            cell.gameObject.AddComponent<BuilderPlayerCellPoolComponent>();
            cell.gameObject.AddComponent<PlayerCellDragScript>();
        });
        Prefab<TeamBuilderAvatarPlayerCell>(PrefabNames.TeamBuilderAvatarPlayerCell, cell => cell.gameObject.AddComponent<AvatarDragAndDrop>());

        Prefab<TeamPlayerProfileWindow>(PrefabNames.PlayerProfileWindow, PlayerProfile);
        // The 3D player's body and skin materials.
        Prefab<PlayerRenderer>(PrefabNames.InterfacePlayer, player =>
            Get<SkinnedMeshRenderer>(player, "_renderer").materials = new[] { Resources.Load<Material>("PlayerShirt"), Resources.Load<Material>("PlayerSkin") });

        // The popup that offers to finish work for boosters: its wait button, with its sound, closes it;
        // what its other button does is the caller's.
        Prefab<SkipPopup>(PrefabNames.SkipPopup, popup =>
        {
            popup.LeftButton.gameObject.AddComponent<SoundPlayer>();
            Click(popup.LeftButton, popup.LeftButtonClick);
        });

        // What a master class's end offers: a perk, the talent gained, a combination position.
        Dialog<ChoosePerkWindow>(PrefabNames.ChoosePerkWindow, ChoosePerkWindow);
        Popup<TalentWindow>(PrefabNames.TalentWindow);
        Dialog<ChoosePositionWindow>(PrefabNames.ChoosePositionWinow, ChoosePositionWindow);

        // The popup that tells something, closed by its button.
        Popup<PopupInfoWindow>(PrefabNames.PopupInfoWindow);
        // The offer of what the club lacks for boosters, which the training, the master classes and the
        // market open.
        Prefab<ExchangeCurrency>(PrefabNames.ExchangeCurrency, ExchangeCurrencyButtons);

        // An injured player's healing for medkits.
        Dialog<HealPlayerWindow>(PrefabNames.HealPlayerWindow);

        // The manager's profile, which the HUD's club name opens: what the club's rename needs of it.
        Prefab<ManagerInfo.ManagerInfoWindow>(PrefabNames.ManagerInfo, window =>
        {
            ManagerInfoTabs(window);
            ManagerInfoChangeNameButton(window);
        });

        // The club's new name: the save button of the free first rename, the priced one of the later
        // ones, and the cancel button.
        Prefab<TeamRenameWindow>(PrefabNames.TeamRenameWindow, window =>
        {
            Click(Get<GameObject>(window, "_save").transform, window.OnSaveClick);
            Click(Get<GameObject>(window, "_prise").transform, window.OnSaveClick);
            Click(Child<SelravexUIButton>(window, "CancelButton"), window.OnCancelClick);
        });
    }

    /// <summary>
    /// The team builder: its three tabs, a pitch cell for each position of a formation (three places in
    /// the central ones) that tells the builder of a player put on, taken off or swapped, or refused,
    /// the set pieces' tabs and slots, the squad list's filter shared with the builder, its close button
    /// and the clubs' names, and the tactics.
    /// </summary>
    static void TeamBuilder(TeamBuilder builder)
    {
        // The builder keeps the line-up it opened on for its lifetime, so each opening is a new one.
        builder.DestroyOnClose = true;
        Set(builder, "_filter", Get<TeamPanel>(builder, "_teamPanel").Filter);
        Click(Get<SelravexUIButton>(builder, "_closeButton"), builder.OnCloseButtonClick);
        // The clubs' names open their managers' profiles.
        var info = Get<TeamInfo>(builder, "_teamInfo");
        Click(Get<Selravex.UI.SelravexUIText>(info, "_playerTeamNameText"), builder.OnPlayerTeamNameClick);
        Click(Get<Selravex.UI.SelravexUIText>(info, "_matchPlayerTeamNameText"), builder.OnPlayerTeamNameClick);
        Click(Get<Selravex.UI.SelravexUIText>(info, "_enemyTeamNameText"), builder.OnOpponentTeamNameClick);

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
            UnityEventTools.AddPersistentListener(Get<AvatarDropCellField.DropProblemCallback>(cell, "_dropProblemCallback"), builder.ShowAddPlayerProblem);
            field._cells.Add(cell);
        }

        // A set piece's taker on each side; five penalty shooters. A change of takers tells the builder.
        var roles = Get<BuilderRoles>(builder, "_roles");
        foreach (var name in new[] { "_cornerLeftCell", "_cornerRightCell", "_freeKickLeftCell", "_freeKickRightCell", "_penaltyShootersCell" })
        {
            var cell = Get<AvatarDropCellRoles>(roles, name);
            cell.MaxPlayerCount = name == "_penaltyShootersCell" ? 5 : 1;
            var slots = Get<List<RoleCell>>(cell, "_roleCells");
            for (int i = 0; i < cell.MaxPlayerCount; i++)
            {
                var slot = Child<RoleCell>(cell, "Slot" + i);
                Set(slot, "_dropCell", cell);
                slots.Add(slot);
            }
            UnityEventTools.AddVoidPersistentListener(Get<AvatarDropCellBase.ChangellCallback>(cell, "OnChange"), builder.OnRolesChanged);
        }

        // The set pieces' tabs, the free kicks' on as the roles open, then the corners' and the penalties'.
        var roleTabs = Child<ToggleGroup>(roles, "RoleTabs");
        foreach (FootballerRole role in new[] { FootballerRole.FreeKick, FootballerRole.Corner, FootballerRole.Penalty })
        {
            var toggle = role == FootballerRole.FreeKick ? Get<SelravexUIToggle>(roles, "_freekickToggle") : Child<SelravexUIToggle>(roleTabs, role.ToString());
            toggle.transform.SetParent(roleTabs.transform, false);
            var tab = toggle.gameObject.AddComponent<RoleTabButton>();
            Set(tab, "_roleType", role);
            UnityEventTools.AddPersistentListener(Get<RoleTabButton.RoleTabEvent>(tab, "_onTabSelected"), roles.SetRoleType);
            toggle.group = roleTabs;
            toggle.SetIsOnWithoutNotify(role == FootballerRole.FreeKick);
        }

        Tactics(Get<BuilderTactics>(builder, "_tactics"));
    }

    /// <summary>
    /// The builder's tactics: the attack slider from 0 to 100, which writes the strategy as the finger
    /// leaves it; a toggle for each game style and one for each pass style, one of each group on; the
    /// pressing toggle; the colour pair of the defence and attack labels.
    /// </summary>
    static void Tactics(BuilderTactics tactics)
    {
        var slider = Get<Slider>(tactics, "_generalTacticSlider");
        slider.minValue = 0;
        slider.maxValue = 100;
        UnityEventTools.AddPersistentListener(slider.onValueChanged, tactics.OnGeneralTacticChange);
        var pointerUp = new EventTrigger.Entry { eventID = EventTriggerType.PointerUp };
        UnityEventTools.AddPersistentListener(pointerUp.callback, tactics.OnGeneralTacticPointerUp);
        slider.gameObject.AddComponent<EventTrigger>().triggers.Add(pointerUp);

        var gameStyles = Child<ToggleGroup>(tactics, "GameStyles");
        foreach (GameStyle style in new[] { GameStyle.TECH, GameStyle.COMBO, GameStyle.SHOOT })
        {
            var toggle = Child<GameStyleTacticToggle>(gameStyles, style.ToString());
            Set(toggle, "_gameStyle", style);
            UnityEventTools.AddPersistentListener(Get<GameStyleTacticToggle.GameStyleTacticToggleEvent>(toggle, "_onSelected"), tactics.OnSelectGameStyle);
            toggle.Toggle.group = gameStyles;
            Get<List<GameStyleTacticToggle>>(tactics, "_gameStyleToggles").Add(toggle);
        }
        var passStyles = Child<ToggleGroup>(tactics, "PassStyles");
        foreach (PassStyle style in new[] { PassStyle.SHORT, PassStyle.MID, PassStyle.LONG })
        {
            var toggle = Child<PassTacticToggle>(passStyles, style.ToString());
            Set(toggle, "_passStyle", style);
            UnityEventTools.AddPersistentListener(Get<PassTacticToggle.PassTacticToggleEvent>(toggle, "_onSelected"), tactics.OnSelectPassStyle);
            toggle.Toggle.group = passStyles;
            Get<List<PassTacticToggle>>(tactics, "_passTacticToggles").Add(toggle);
        }
        UnityEventTools.AddPersistentListener(Get<Toggle>(tactics, "_pressingToggle").onValueChanged, tactics.OnPressingChange);

        var colours = ScriptableObject.CreateInstance<ColorStyle>();
        colours.stylesList.Add(new ColorStyle.ImageStyleHolder { name = "Min", color = Color.gray });
        colours.stylesList.Add(new ColorStyle.ImageStyleHolder { name = "Max", color = Color.white });
        Get<UIColorStyle>(tactics, "_defenceColorStyle").colorStyle = colours;
    }

    /// <summary>
    /// The player profile, whose prefab serves the squad's players and the market's (a window component
    /// each): the shirts' colour style that the match viewer loads too; the training and master class
    /// tabs' buttons; the shirt number's button and field; the training panel's train and save buttons
    /// and a row for each of the five skills of a position, whose plus button tells the panel; each
    /// master class's start, complete and locked buttons; the market's buy button.
    /// </summary>
    static void PlayerProfile(TeamPlayerProfileWindow profile)
    {
        var data = profile.GetComponent<PlayerProfileWindowData>();
        data.ShirtStyle = Game.AssetsManager.GetResource<ColorStyle>(ResourceNames.TshirtColorStyle, string.Empty);
        Click(data.TrainingButton, profile.SelectTraining);
        UnityEventTools.AddBoolPersistentListener(data.MasterClassButton.onClick, profile.SelectMasterClass, false);
        Click(data.SetNumberButton, profile.OnChangeNumberClick);
        UnityEventTools.AddPersistentListener(data.PlayerNumberInput.onEndEdit, profile.OnInputEndEdit);

        var training = data.TrainingPanel;
        Click(Get<WindowButton>(training, "_trainButton"), training.OnTrainButtonClick);
        Click(Get<WindowButton>(training, "_saveButton"), training.OnSaveButtonClick);
        var skills = new PlayerSkillItem[5];
        for (int i = 0; i < skills.Length; i++)
        {
            skills[i] = Child<PlayerSkillItem>(training, "Skill" + i);
            Click(Get<SelravexUIButton>(skills[i], "_buttonAdd"), training.OnPlusClick);
        }
        Set(training, "_skillItems", skills);

        foreach (var name in new[] { "_perkPanel", "_positionPanel", "_talentPanel", "_rarityPanel" })
        {
            var panel = Get<MCPanel>(data.MasterClassPanel, name);
            Click(Get<SelravexUIButton>(panel, "_startButton"), panel.OnStartClick);
            Click(Get<SelravexUIButton>(panel, "_completeButton"), panel.OnCompleteClick);
            Click(Get<SelravexUIButton>(panel, "_lockedButton"), panel.OnLockedButtonClick);
        }

        var buy = profile.gameObject.AddComponent<BuyPlayerProfileWindow>();
        Click(Get<WindowButton>(data.TransferPanel, "_buyButton"), buy.OnBuyClick);
    }

    /// <summary>
    /// The perk master class's choice: three cards to choose from, one on at a time, whose toggles tell
    /// their cards; a slot for each of five perks.
    /// </summary>
    static void ChoosePerkWindow(ChoosePerkWindow window)
    {
        var cards = Get<List<PerkCard>>(window, "_perkCards");
        var group = Child<ToggleGroup>(window, "Cards");
        for (int i = 0; i < 3; i++)
        {
            var card = Child<PerkCard>(group, "Card" + i);
            var toggle = card.gameObject.AddComponent<Toggle>();
            toggle.group = group;
            UnityEventTools.AddPersistentListener(toggle.onValueChanged, card.OnClick);
            Perk(Get<Perk>(card, "_perk"));
            cards.Add(card);
        }
        var perks = Get<List<Perk>>(window, "_perks");
        for (int i = 0; i < 5; i++)
        {
            perks.Add(Perk(Child<Perk>(window, "Perk" + i)));
        }
    }

    /// <summary>The combination position's choice: an emblem for each position of the pitch, whose button chooses it.</summary>
    static void ChoosePositionWindow(ChoosePositionWindow window)
    {
        var emblems = Get<List<PositionEmblem>>(window, "_positionEmblems");
        foreach (Positions position in new[] { Positions.GK, Positions.LD, Positions.CD, Positions.RD, Positions.LWD, Positions.DM, Positions.RWD, Positions.LM, Positions.CM, Positions.RM, Positions.LW, Positions.AM, Positions.RW, Positions.LF, Positions.CF, Positions.RF })
        {
            var emblem = Child<PositionEmblem>(window, position.ToString());
            emblem.Position = position;
            Click(Get<SelravexUIButton>(emblem, "_button"), emblem.OnClick);
            emblems.Add(emblem);
        }
    }

    /// <summary>The shirt that an opponent's player card shows.</summary>
    static void PlayerCellShirt(PlayerCellPoolComponent cell)
    {
        var data = cell.GetComponent<PlayerCellData>() ?? cell.gameObject.AddComponent<PlayerCellData>();
        data.PlayerShirt = Child<ShirtItem>(cell, "Shirt");
    }

    /// <summary>The offer of a missing resource for boosters: its exchange button and its later button.</summary>
    static void ExchangeCurrencyButtons(ExchangeCurrency popup)
    {
        Click(popup.RightButton, popup.RightButtonClick);
        Click(popup.LeftButton, popup.LeftButtonClick);
    }

    /// <summary>The manager's profile's tabs, the profile's and the line-up's, each showing its panel.</summary>
    static void ManagerInfoTabs(ManagerInfo.ManagerInfoWindow window)
    {
        var group = Child<ToggleGroup>(window, "Tabs");
        var tabs = Get<List<ManagerInfo.ManagerInfoTabButton>>(window, "_tabButtons");
        foreach (ManagerInfo.ManagerInfoTabType type in new[] { ManagerInfo.ManagerInfoTabType.Profile, ManagerInfo.ManagerInfoTabType.Lineup })
        {
            var tab = Child<ManagerInfo.ManagerInfoTabButton>(group, type.ToString());
            Set(tab, "_tabType", type);
            UnityEventTools.AddPersistentListener(tab.OnTabSelected, window.OnSelectTab);
            tab.Toggle.group = group;
            tabs.Add(tab);
        }
    }

    /// <summary>The manager's own profile's button that renames the club.</summary>
    static void ManagerInfoChangeNameButton(ManagerInfo.ManagerInfoWindow window)
    {
        Click(Get<GameObject>(window, "_changeNameObj").transform, window.OnChangeNameClick);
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

    /// <summary>A dialog popup, its left button calling LeftButtonClick and its right one RightButtonClick, with what else its prefab holds.</summary>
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
