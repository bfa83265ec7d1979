// What the game's prefabs hold as the editor saved them, beyond the blank placeholder prefabs of the
// Unity stand-in: the lists and arrays of parts (tabs, pitch cells, skill rows), the parts two panels
// share, the data assets a part reads, inspector values, and the saved listeners that join a control
// to its handler. Each is registered with the stand-in by the prefab's Resources path and set once on
// the prefab asset when it loads; every instance copies it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Animations;
using Builder;
using Buildings;
using ChangeForm;
using Library11x11;
using ManagerInfo;
using MatchCentre;
using Promo;
using Selravex.UI;
using selrizo;
using Shop;
using Tournament;
using UI;
using UIManager;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Viewer.UI;
using Viewer.UI.Statistics;
using Perk = UIManager.Perk;

public static class Prefabs
{
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    static Ways _ways;

    /// <summary>The positions on the pitch, each with its place in the builder and its emblem in the position's choice.</summary>
    static readonly Positions[] PitchPositions = { Positions.GK, Positions.LD, Positions.CD, Positions.RD, Positions.LWD, Positions.DM, Positions.RWD, Positions.LM, Positions.CM, Positions.RM, Positions.LW, Positions.AM, Positions.RW, Positions.LF, Positions.CF, Positions.RF };

    public static void Register()
    {
        _ways = Resources.Load<Ways>("ScriptableObjects/Ways");

        // A new manager's club: the name typed in, saved by its button. The window keeps out of the
        // window stack: after a refused name's popup it opens itself again.
        Prefab<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow, window =>
        {
            window.IgnoreStack = true;
            Click(Child<SelravexUIButton>(window, "SaveButton"), window.OnSaveClick);
        });

        // The team window's tabs, the squad and the contracts; its formation button opens the builder.
        Prefab<TeamWindow>(PrefabNames.TeamWindow, window =>
        {
            Tabs(Get<TabsMenu>(window, "_menu"), 2);
            Click(Child<SelravexUIButton>(window, "FormationButton"), window.OnFormationClick);
            ContractPlates(window);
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
        Popup<TalentWindow>(PrefabNames.TalentWindow, TalentWindow);
        Dialog<ChoosePositionWindow>(PrefabNames.ChoosePositionWinow, ChoosePositionWindow);

        // The popup that tells something, closed by its button.
        Popup<PopupInfoWindow>(PrefabNames.PopupInfoWindow);
        // A tooltip's own animator: its clip shows it on enable and, at its end, gives it back to the pool.
        Prefab<Tooltips.InfoTooltip>(PrefabNames.InfoTooltip, tooltip =>
        {
            Events(OwnController(tooltip, "Show").AddState("Show", 1f), "OnAnimationEnd");
        });

        // An injured player's healing for medkits.
        Dialog<HealPlayerWindow>(PrefabNames.HealPlayerWindow);

        // The club's new name: the save button of the free first rename, the priced one of the later
        // ones, and the cancel button.
        Prefab<TeamRenameWindow>(PrefabNames.TeamRenameWindow, window =>
        {
            Click(Get<GameObject>(window, "_save").transform, window.OnSaveClick);
            Click(Get<GameObject>(window, "_prise").transform, window.OnSaveClick);
            Click(Child<SelravexUIButton>(window, "CancelButton"), window.OnCancelClick);
        });

        Prefab<PvpLeagueWindow>(PrefabNames.PvpLeagueWindow, PvpLeagueWindow);
        Dialog<SponsorPackWindow>(PrefabNames.SponsorPackWindow, SponsorPackWindow);
        Popup<SponsorPackRewardsWindow>(PrefabNames.SponsorPackRewardsWindow, SponsorPackRewardsWindow);
        Prefab<ChooseOpponentWindow>(PrefabNames.ChooseOpponentWindow, ChooseOpponentWindow);

        // The footballers on the pitch, in 2D and in 3D.
        Prefab<Viewer.FootballerPuppet2d>(PrefabNames.Footballer2d, Footballer);
        Prefab<Viewer3d.FootballerPuppet3d>(PrefabNames.FootballerLow, puppet =>
        {
            Footballer(puppet);
            // The 3D footballer's animator, and the shirt and skin materials of its body.
            puppet.gameObject.AddComponent<Animator>();
            Get<SkinnedMeshRenderer>(puppet._renderer, "_renderer").materials = new[] { new Material((Shader)null), new Material((Shader)null) };
        });

        Prefab<MatchStatisticWindow>(PrefabNames.MatchStatisticWindow, MatchStatisticWindow);
        // A row of the statistics' events: its tap lights the event's mark on the timeline.
        Prefab<RowEvent>(PrefabNames.StatisticEventRow, row => Click(row, row.OnRowEventClick));
        // A player card of the statistics' line-ups wears a shirt.
        Prefab<PlayerCellShort>(PrefabNames.StatisticShortPlayerCell, card => Set(card, "_shirt", Child<ShirtItem>(card, "Shirt")));

        Popup<MatchRewardsWindow>(PrefabNames.MatchRewardsWindow, MatchRewardsWindow);
        Popup<LeagueChangeWindow>(PrefabNames.LeagueChangeWindow, LeagueChangeWindow);

        Prefab<ShopWindow>(PrefabNames.Shop, ShopWindow);
        // The shop's packs, each a prefab of its own that the shop holds and the pack opening shows,
        // its background in the opening's style of the pack.
        var packStyles = PackStyles();
        foreach (var (file, id, style) in new[] { ("ShopPackRare", 1, BoosterpackOpeningGlow1.Rare), ("ShopPackUnique", 2, BoosterpackOpeningGlow1.Unique), ("ShopPackLegendary", 3, BoosterpackOpeningGlow1.Legendary) })
        {
            Prefab<ShopPackItem>(ShopPackPath(file), pack =>
            {
                Set(pack, "_id", id);
                PackItem(pack, style, packStyles);
            });
        }
        Prefab<ManagerPackItem>(ShopPackPath("ManagerPack"), pack =>
        {
            PackItem(pack, BoosterpackOpeningGlow1.Manager, packStyles);
            ManagerPackBadge(pack);
        });
        // A starter pack on offer: both its picture and its button show the offer; the offer's window,
        // which has a buy button of its own, shows it without its button and prices.
        foreach (var file in new[] { "StarterPack1", "StarterPack2" })
        {
            Prefab<StarterPackItem>(ShopPackPath(file), pack =>
            {
                var button = Get<SelravexUIButton>(pack, "_bottomButton");
                Click(Get<SelravexUIButton>(pack, "_packButton"), pack.OnInfoClick);
                Click(button, pack.OnButtonClick);
                Set(pack, "_disableForStarterPackWindow", new[] { button.gameObject, Get<Component>(pack, "_oldPriceText").gameObject, Get<Component>(pack, "_newPriceText").gameObject });
            });
        }
        // A booster pack, bought in the store.
        Prefab<BoosterPackItem>(PrefabNames.BoosterPackItem, item => Click(Get<SelravexUIButton>(item, "_button"), item.OnButtonClick));
        Dialog<ShopPackWindow>(PrefabNames.ShopPackWindow, window =>
            Set(Get<UIPackRewards>(window, "_rewardsContent"), "_playerTxtRarityStyle", RarityColours()));
        Prefab<PackOpenAnimationWindow>(PrefabNames.PackOpenAnimationWindow, window => PackOpenAnimationWindow(window, packStyles));
        // A reward's window: a tap on it hurries its animation, its button closes it, and so does its clip's
        // end; a contracts' counter counts up from the clip's text popup.
        Popup<ResourcePackRewardWindow>(PrefabNames.ResourcePackRewardWindow, window =>
        {
            Click(Child<SelravexUIButton>(window, "Background"), window.OnClick);
            var clip = OwnController(window, "Reward").AddState("Reward", 1f);
            Event(clip, 0.1f, "OnTextPopupAnimationEvent");
            Events(clip, "OnAnimationEnd");
        });
        Prefab<FootballerAnimationWindow>(PrefabNames.FootballerAnimationWindow, FootballerAnimationWindow);
        Prefab<ContractInfoWindow>(PrefabNames.ContractInfoWindow, window =>
        {
            Set(window, "_contractsInfoStyle", RarityColours());
            Click(Child<SelravexUIButton>(window, "Button"), window.OnButtonClick);
        });
        // The confirmation of a resource pack's purchase.
        Prefab<ResourcesConfirmPopUp>(PrefabNames.ResourcesConfirmPopUp, popup =>
        {
            Click(Child<SelravexUIButton>(popup, "ConfirmButton"), popup.OnConfirmBtnClick);
            Click(Child<SelravexUIButton>(popup, "CancelButton"), popup.OnCancelBtnClick);
        });
        // The missing amount of a resource for boosters: the right button exchanges, the left one closes.
        Dialog<ExchangeCurrency>(PrefabNames.ExchangeCurrency);
        // Too few boosters: the offerwall's free boosters, or the shop's boosters by either buy button.
        Prefab<NotEnoughBoosters>(PrefabNames.NotEnoughBoosters, popup =>
        {
            Click(popup.freeBoosterBtn.transform, popup.OnFreeBoosterClick);
            Click(popup.buyBtn.transform, popup.OnBuyBtnClick);
            Click(popup.buyBtnFull.transform, popup.OnBuyBtnClick);
        });
        Prefab<StarterPacksWindow>(PrefabNames.StarterPacksWindow, StarterPacksWindow);
        // An old user's gift, taken by its button.
        Popup<GetGiftPopup>(PrefabNames.GetGiftPopup);
        // The beta test's popup: its support button shows the FAQ, the others open the game's pages.
        Prefab<BetaTestPopup>(PrefabNames.BetaTestPopup, BetaTestPopup);

        Prefab<QuestsWindow>(PrefabNames.QuestsWindow, QuestsWindow);
        // A quest's row: its button takes a completed quest's reward, or leads to where the quest is done;
        // its reward box shows up to three rewards.
        Prefab<TaskRow>(PrefabNames.TaskRow, row =>
        {
            Click(Get<SelravexUIButton>(row, "_button"), row.OnButtonClick);
            RewardItems(Get<RewardBox>(row, "_rewardBox"));
            // The row's own animator: a new row's clip lets the panel go on at its end, the taken
            // reward's clip removes the row at its end.
            var controller = OwnController(row);
            Events(controller.AddState("NewTask", 0.5f), "NewQuestAnimationComplete");
            Events(controller.AddState("NewReadytask", 0.5f), "NewQuestAnimationComplete");
            Events(controller.AddState("PressToCompleted", 0.5f), "OnPressToCompletedFinish");
        });
        // The manager's new level: its button may ask for a rating; a tap on it hurries its animation, whose
        // end goes on with the tutorial.
        Popup<ManagerLevelUpAnimationWindow>(PrefabNames.ManagerLevelUpAnimationWindow, window =>
        {
            AnimationWindow(window);
            Events(OwnController(window, "LevelUp").AddState("LevelUp", 1f), "OnAnimationEnd");
        });
        // The manager pack's window: its right button leads to the day's quests or opens the pack.
        Dialog<Shop.ManagerPackWindow>(PrefabNames.ManagerPackWindow);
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
            // The window's own animator: its change to another building shows that building once
            // the change clip has faded out.
            Event(OwnController(window).AddState("Change", 0.5f), 0.25f, "OnChangeAnimationFadeReached");
        });
        // A complex's bubble over the city, shown and filled by its animator, collects what the complex gathered;
        // the collection's clip hides it at its end.
        Prefab<ResourceBubble>(PrefabNames.ResourceBubble, bubble =>
        {
            Events(Controller(bubble.gameObject.AddComponent<Animator>()).AddState("BubbleOnClick", 0.5f), "OnHideAnimationEnd");
            Click(Get<RectTransform>(bubble, "_bg"), bubble.OnPointerClick);
        });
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

        // The match centre, each PvP tournament's card opening its schedule, and the two schedules.
        Prefab<MatchCentreWindow>(PrefabNames.MatchCentre, MatchCentre);
        // A card's own animator: its close clip, as its tournament leaves the list, removes the card at its end.
        Prefab<PvPTourCard>(PrefabNames.CardPvPTour, card =>
        {
            Click(card, card.OnClick);
            Events(OwnController(card).AddState("Close", 0.5f, trigger: "close"), "OnCloseAnimationEnd");
        });
        Prefab<WorldTournamentScheduleWindow>(PrefabNames.WorldTournamentScheduleWindow, WorldTournamentSchedule);
        Prefab<PvPTournamentScheduleWindow>(PrefabNames.TournamentScheduleWindow, PvPTournamentSchedule);
        // Each tier's cup: the model that the schedule's rotator turns.
        foreach (string cup in new[] { "PvPCup1_1", "PvPCup1_2", "PvPCup2_1" })
        {
            Prefab<PvPTourCupData>(_ways.GetPath(ResourceNames.TourCups) + "/" + cup, data => Child<MeshRenderer>(data, "Cup"));
        }
        // The badge that a window's tab or button loads.
        Prefab<NotificationIcon>(PrefabNames.NotificationIcon, Badge);

        // The top 100, each manager's row opening that manager's profile.
        Prefab<Top100Window>(PrefabNames.Top100Window, Top100);
        Prefab<TopPlayerElement>(PrefabNames.TopPlayerElement, row => Click(row, row.OnClick));
        Prefab<ManagerInfoWindow>(PrefabNames.ManagerInfo, ManagerInfo);
        // The club's kit, its style and colours chosen, then confirmed by the dialog's right button.
        Prefab<ChangeFormWindow>(PrefabNames.ChangeFormWindow, ChangeFormWindow);
        Dialog<ChangeFormConfirmWindow>(PrefabNames.ChangeFormConfirmWindow);

        // The popup that asks, by its two buttons.
        Dialog<PopupDialogWindow>(PrefabNames.PopupDialogWindow);
    }

    /// <summary>
    /// The league window: its play, league info and best-100 buttons, and four sponsor pack slots, each
    /// with its empty place; a slot's sign button signs its pack or collects it, its skip button boosts
    /// the opening for boosters.
    /// </summary>
    static void PvpLeagueWindow(PvpLeagueWindow window)
    {
        Click(Child<SelravexUIButton>(window, "PlayButton"), window.PlayOnClick);
        Click(Child<SelravexUIButton>(window, "LeagueInfoButton"), window.LeagueInfoOnClick);
        Click(Child<SelravexUIButton>(window, "Top100Button"), window.Top100Click);
        var slots = Get<List<UISponsorPack>>(window, "_uiSponsorPacks");
        var empty = Get<List<GameObject>>(window, "_emptyPacks");
        for (int i = 0; i < 4; i++)
        {
            var slot = Child<UISponsorPack>(window, "SponsorPack" + i);
            Click(Get<SelravexUIButton>(slot, "_sign"), slot.SignOnClick);
            Click(Get<GameObject>(slot, "_skipGameObject").transform, slot.SkipOnClick);
            slots.Add(slot);
            empty.Add(Child<RectTransform>(window, "EmptyPack" + i).gameObject);
        }
    }

    /// <summary>A sponsor pack's offer: a picture for each type of pack, hidden until its pack shows.</summary>
    static void SponsorPackWindow(SponsorPackWindow window)
    {
        var images = Get<List<SelravexUIImage>>(window, "_images");
        foreach (string type in Game.Parameters.PacksParameters.SponsorPacks.SelectMany(pack => pack.Type).Distinct())
        {
            var image = Child<SelravexUIImage>(window, type);
            image.gameObject.SetActive(false);
            images.Add(image);
        }
    }

    /// <summary>
    /// A sponsor pack's rewards: each reward item in a slot of its own, which hides when the item has no
    /// reward, its resource and its picture, which its style colours; the contracts' rarity colours and
    /// their counter, which counts up from the item's text popup; a tap on the window hurries its
    /// animation, whose open part's end goes on with the tutorial.
    /// </summary>
    static void SponsorPackRewardsWindow(SponsorPackRewardsWindow window)
    {
        AnimationWindow(window);
        Event(OwnController(window, "Open").AddState("Open", 1f), 0.5f, "WindowOpenAnimationEnd");
        foreach (var (field, resource) in new[] { ("_moneyReward", selrizo.ResourceType.Money), ("_xpReward", selrizo.ResourceType.Xp), ("_boosterReward", selrizo.ResourceType.Boosters), ("_proReward", selrizo.ResourceType.ProPoints), ("_contractsReward", selrizo.ResourceType.RareContract) })
        {
            var item = Get<AnimationResourceRewardItem>(window, field);
            Set(item, "_resType", resource);
            item.transform.SetParent(Child<RectTransform>(window, "Reward").transform, false);
            var picture = Get<UIColorStyle>(item, "_imageStyle").gameObject;
            if (picture.GetComponent<Graphic>() == null)
            {
                picture.AddComponent<SelravexUIImage>();
            }
        }
        var contracts = Get<AnimationContractRewardItem>(window, "_contractsReward");
        Set(contracts, "_contractStyle", RarityColours());
        Event(Controller(contracts.gameObject.AddComponent<Animator>(), "TextPopup").AddState("TextPopup", 1f), 0.1f, "OnTextPopupAnimationEvent");
    }

    /// <summary>The league's opponents: three slots, each with its team's name, flag, shirt, rating and button.</summary>
    static void ChooseOpponentWindow(ChooseOpponentWindow window)
    {
        for (int i = 0; i < 3; i++)
        {
            var slot = Child<RectTransform>(window, "Slot" + i);
            Get<List<GameObject>>(window, "_slots").Add(slot.gameObject);
            Get<List<SelravexUIText>>(window, "_teamNames").Add(Child<SelravexUIText>(slot, "Name"));
            Get<List<FlagItem>>(window, "_flags").Add(Child<FlagItem>(slot, "Flag"));
            Get<List<PictogramShirtItem>>(window, "_shirts").Add(Child<PictogramShirtItem>(slot, "Shirt"));
            Get<List<SelravexUIText>>(window, "_elos").Add(Child<SelravexUIText>(slot, "Elo"));
            Get<List<SelravexUIButton>>(window, "_chooseButtons").Add(Child<SelravexUIButton>(slot, "Choose"));
        }
    }

    /// <summary>A footballer's name, outline and stamina colours by rarity, and its shirt's colours.</summary>
    static void Footballer(Viewer.FootballerPuppet puppet)
    {
        foreach (var field in new[] { "_nameStyle", "_outlineStyle", "_staminaStyle" })
        {
            Set(puppet, field, Colours(Game.Parameters.PlayersProgress.BonusForRarity.Count));
        }
        Set(puppet, "_shirtStyle", Game.AssetsManager.GetResource<ColorStyle>(ResourceNames.TshirtColorStyle, string.Empty));
    }

    /// <summary>
    /// The match statistics: the continue button after a period and the cross during it; the tabs'
    /// toggles in one group, each showing its page (the stats' toggle on its own object, shown after a
    /// period); the timeline's event item; a place in each line-up grid for each position on the pitch;
    /// the window's own animator, whose open clip tells its end to the tutorial after a period.
    /// </summary>
    static void MatchStatisticWindow(MatchStatisticWindow window)
    {
        Events(OwnController(window).AddState("Open", 0.5f, trigger: "Open"), "OnOpenAnimationEnded");
        Click(Get<GameObject>(window, "_continueObj").transform, window.OnContinueClick);
        Click(Get<GameObject>(window, "_crossObj").transform, window.OnCrossClick);

        var tabs = Child<ToggleGroup>(window, "Tabs");
        Tab(tabs, Get<SelravexUIToggle>(window, "_timeLineToggle"), window.TimeLineTabClick);
        Tab(tabs, Get<GameObject>(window, "_statsTabObj").AddComponent<SelravexUIToggle>(), window.StatsTabClick);
        Tab(tabs, Child<SelravexUIToggle>(tabs, "LineupsTab"), window.LineupsTabClick);
        Tab(tabs, Child<SelravexUIToggle>(tabs, "PreviewTab"), window.PreviewTab);

        var timeline = Get<TimelineController>(Get<TimeLineTab>(window, "_timeLineTab"), "_timeline");
        Get<GameObject>(timeline, "_timelineEventItem").AddComponent<TimelineEventItem>();
        var lineups = Get<LineupsTab>(window, "_lineupsTab");
        foreach (var grid in new[] { "_playerGrid", "_opponentGrid" })
        {
            foreach (var position in Enum.GetNames(typeof(Positions)).Where(p => p.All(char.IsUpper)))
            {
                Child<RectTransform>(Get<Transform>(lineups, grid), position);
            }
        }
    }

    /// <summary>A tab's toggle in the group: its change shows or hides its page.</summary>
    static void Tab(ToggleGroup group, SelravexUIToggle toggle, UnityAction<bool> page)
    {
        toggle.transform.SetParent(group.transform, false);
        toggle.group = group;
        UnityEventTools.AddPersistentListener(toggle.onValueChanged, page);
    }

    /// <summary>
    /// A match's rewards: the resource of each reward item, an image under each of its styles; a tap on
    /// the window hurries its animation.
    /// </summary>
    static void MatchRewardsWindow(MatchRewardsWindow window)
    {
        AnimationWindow(window);
        MatchRewardsPacks(window);
        foreach (var (field, resource) in new[] { ("_moneyReward", selrizo.ResourceType.Money), ("_xpReward", selrizo.ResourceType.Xp), ("_pvpRatingReward", selrizo.ResourceType.Elo), ("_proReward", selrizo.ResourceType.ProPoints), ("_boosterReward", selrizo.ResourceType.Boosters) })
        {
            Set(Get<AnimationResourceRewardItem>(window, field), "_resType", resource);
        }
        foreach (var style in window.GetComponentsInChildren<UIColorStyle>(true))
        {
            if (style.GetComponent<Graphic>() == null)
            {
                style.gameObject.AddComponent<Image>();
            }
        }
    }

    /// <summary>
    /// The league change: its sound as it shows, its particles in the leagues' colours; a tap on the
    /// window hurries its animation.
    /// </summary>
    static void LeagueChangeWindow(LeagueChangeWindow window)
    {
        AnimationWindow(window);
        window.gameObject.AddComponent<SoundOnEnablePlayer>();
        var leagues = Colours(Game.Parameters.LeaguesParameters.Leagues.Count);
        Set(window, "_particlesLightingStyle", leagues);
        Set(window, "_particlesBokehStyle", leagues);
    }

    /// <summary>A tap anywhere on an animated window hurries its animation.</summary>
    static void AnimationWindow(AnimationWindow window)
    {
        Click(window, window.OnClick);
    }

    /// <summary>A colour style of count colours.</summary>
    static ColorStyle Colours(int count)
    {
        var style = ScriptableObject.CreateInstance<ColorStyle>();
        for (int i = 0; i < count; i++)
        {
            style.stylesList.Add(new ColorStyle.ImageStyleHolder { name = "Color" + i, color = Color.white });
        }
        return style;
    }

    /// <summary>A colour for each of the players' rarities, as the rarity styles hold them.</summary>
    static ColorStyle RarityColours()
    {
        var rarities = ScriptableObject.CreateInstance<ColorStyle>();
        foreach (var rarity in Game.Parameters.PlayersProgress.Progress.RarePlayers)
        {
            rarities.stylesList.Add(new ColorStyle.ImageStyleHolder { name = rarity.Name, color = Color.white });
        }
        return rarities;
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
    /// The manager pack's badge of the quests' count or the time to the next pack: a part of its own,
    /// hidden while the pack can be collected.
    /// </summary>
    static void ManagerPackBadge(ManagerPackItem item)
    {
        var badge = Child<RectTransform>(item, "TimeBadge");
        foreach (var field in new[] { "_timeBadgeImage", "_timeToStartText", "_timerValueText", "_counterText" })
        {
            Get<Component>(item, field).transform.SetParent(badge, false);
        }
    }

    /// <summary>
    /// The team builder: its three tabs, a pitch cell for each position of a formation (three places in
    /// the central ones) that tells the builder of a player put on, taken off or swapped, or refused,
    /// the set pieces' tabs and slots, the squad list's filter shared with the builder, its close button
    /// and the clubs' names, and the tactics.
    /// </summary>
    static void TeamBuilder(TeamBuilder builder)
    {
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
        foreach (Positions position in PitchPositions)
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

    /// <summary>
    /// The talent gained: five stars in their container, each with a state for no round of talent and
    /// one for each of its three rounds, every state with its animator.
    /// </summary>
    static void TalentWindow(TalentWindow window)
    {
        var container = Get<GameObject>(window, "_talentStarsContainer").transform;
        var stars = Get<List<TalentStar>>(window, "_talentStars");
        for (int i = 0; i < 5; i++)
        {
            var star = Child<TalentStar>(container, "Star" + i);
            for (int state = 0; state < 4; state++)
            {
                var animator = Child<Animator>(star, "State" + state);
                Get<List<GameObject>>(star, "_gameObjectStates").Add(animator.gameObject);
                Get<List<Animator>>(star, "_animators").Add(animator);
            }
            stars.Add(star);
        }
    }

    /// <summary>The combination position's choice: an emblem for each position of the pitch, whose button chooses it.</summary>
    static void ChoosePositionWindow(ChoosePositionWindow window)
    {
        var emblems = Get<List<PositionEmblem>>(window, "_positionEmblems");
        foreach (Positions position in PitchPositions)
        {
            var emblem = Child<PositionEmblem>(window, position.ToString());
            emblem.Position = position;
            Click(Get<SelravexUIButton>(emblem, "_button"), emblem.OnClick);
            emblems.Add(emblem);
        }
    }

    /// <summary>The shirt that a player card shows.</summary>
    static void PlayerCellShirt(PlayerCellPoolComponent cell)
    {
        var data = cell.GetComponent<PlayerCellData>() ?? cell.gameObject.AddComponent<PlayerCellData>();
        data.PlayerShirt = Child<ShirtItem>(cell, "Shirt");
    }

    /// <summary>
    /// The match centre: the world tour's card opens its country's schedule, the lock takes the
    /// manager to the building that opens the centre, the place of a tournament still to come tells
    /// so, and the trophies button shows the hall of fame; its badge counts the new cups.
    /// </summary>
    static void MatchCentre(MatchCentreWindow window)
    {
        var worldTour = Get<WorldTourCard>(window, "_worldTourCard");
        Click(worldTour, worldTour.OnClick);
        Click(Get<GameObject>(window, "_lock").transform, window.OnLockClick);
        Click(Child<SelravexUIButton>(Get<LayoutElement>(window, "_contentLayoutElement"), "ComingSoon"), window.OnEmptyTournamentClick);
        Click(Get<SelravexUIButton>(window, "_trophiesButton"), window.OnTrophiesClick);
        Badge(Get<NotificationIcon>(window, "_notificationIcon"));
    }

    /// <summary>
    /// A badge's own animator: its change clip shows the new value at its end, its close clip hides the
    /// badge at its end.
    /// </summary>
    internal static void Badge(NotificationIcon badge)
    {
        var controller = OwnController(badge);
        Events(controller.AddState("TextChange", 0.3f, trigger: "ChangeUpStart"), "TextChangeAnimationEnd");
        Events(controller.AddState("Close", 0.3f, trigger: "Close"), "OnCloseAnimationEnd");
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
    /// A schedule's stage items, one for each stage of the largest bracket, each with a reward box of up
    /// to three prizes, and the state's timer in a box of its own with its icons, which the window hides
    /// together.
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
            var stage = Child<TournamentStageItem>(window, "Stage" + i);
            RewardItems(Get<RewardBox>(stage, "_reward"));
            stages.Add(stage);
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
    /// The kit's editor: a tab for the style and one for each colour in one group, the style's on; a
    /// button for each style in the styles' panel and for each colour in the colours' panel; the
    /// preview in the shirts' palette.
    /// </summary>
    static void ChangeFormWindow(ChangeFormWindow window)
    {
        var bar = Child<ToggleGroup>(window, "Tabs");
        var tabs = Get<List<SelravexUIToggle>>(window, "_menuTabs");
        foreach (ChangeFormMenuType menu in Enum.GetValues(typeof(ChangeFormMenuType)))
        {
            var tab = Child<SelravexUIToggle>(bar, menu.ToString());
            tab.isOn = menu == ChangeFormMenuType.FormStyle;
            tab.group = bar;
            tabs.Add(tab);
        }
        var styles = Get<GameObject>(window, "_stylesPanel").transform;
        for (var style = FormStyle.K_332; style < FormStyle.TOTAL_COUNT; style++)
        {
            Get<List<SelravexUIButton>>(window, "_styleButtons").Add(Child<SelravexUIButton>(styles, style.ToString()));
        }
        var colors = Get<GameObject>(window, "_colorsPanel").transform;
        for (var color = FormColor.Black; color < FormColor.TOTAL_COUNT; color++)
        {
            Get<List<SelravexUIButton>>(window, "_colorButtons").Add(Child<SelravexUIButton>(colors, color.ToString()));
        }
        Set(Get<ShirtItem>(window, "_preview"), "_shirtStyle", Game.AssetsManager.GetResource<ColorStyle>(ResourceNames.TshirtColorStyle, string.Empty));
    }

    /// <summary>A perk's background is coloured by its level.</summary>
    static Perk Perk(Perk perk)
    {
        perk.backgroundImage.gameObject.AddComponent<UIColorStyle>();
        return perk;
    }

    /// <summary>
    /// The team window's contracts page: a plate for each kind of contract, whose sign button signs a
    /// player once there are contracts enough and whose info button tells about them.
    /// </summary>
    static void ContractPlates(TeamWindow window)
    {
        var page = Get<TabsMenu>(window, "_menu").Contents[1];
        foreach (var type in new[] { ResourceType.RareContract, ResourceType.UniqueContract, ResourceType.LegendaryContract, ResourceType.SuperiorContract })
        {
            var plate = Child<ContractPlayerPlate>(page, type.ToString());
            Set(plate, "_contractType", type);
            Click(Get<WindowButton>(plate, "_signButton"), plate.OnButtonClick);
            Click(Child<SelravexUIButton>(plate, "InfoButton"), plate.OnInfoClick);
        }
    }

    /// <summary>
    /// The shop: its four tabs, boosters, packs, resources and VIP, the first three pages being the
    /// panels themselves. The packs' scrolled content holds the manager's pack first (the starter packs
    /// on offer go in after it) and the three shop packs; the boosters' page the scrolled content that
    /// the booster packs are put in, the offerwall's pack and the button to the VIP benefits; the
    /// resources' carousel a page of three packs of each resource, whose selector brings it to the middle.
    /// </summary>
    static void ShopWindow(ShopWindow shop)
    {
        var menu = Get<TabsMenu>(shop, "_menu");
        Tabs(menu, 4);
        var boosters = Get<BoosterPacksPanel>(shop, "_boosterPacksPanel");
        var packs = Get<ShopPacksPanel>(shop, "_shopPacksPanel");
        var resources = Get<ResourcePacksPanel>(shop, "_resourcePacksPanel");
        var panels = new Component[] { boosters, packs, resources };
        for (int i = 0; i < panels.Length; i++)
        {
            var page = (RectTransform)panels[i].transform;
            page.SetParent(menu.Contents[i].parent, false);
            page.SetSiblingIndex(i);
            page.anchoredPosition = menu.Contents[i].anchoredPosition;
            UnityEngine.Object.DestroyImmediate(menu.Contents[i].gameObject);
            menu.Contents[i] = page;
        }

        var scroll = Get<ScrollRect>(packs, "_scrollRect");
        scroll.content = (RectTransform)Child<LayoutElement>(scroll, "Content").transform;
        UnityEngine.Object.DestroyImmediate(Get<ManagerPackItem>(packs, "_managerPack").gameObject);
        Set(packs, "_managerPack", Pack<ManagerPackItem>("ManagerPack", scroll.content));
        foreach (var file in new[] { "ShopPackRare", "ShopPackUnique", "ShopPackLegendary" })
        {
            Get<List<ShopPackItem>>(packs, "_shopPacks").Add(Pack<ShopPackItem>(file, scroll.content));
        }

        scroll = Get<ScrollRect>(boosters, "_scrollRect");
        scroll.content = Child<RectTransform>(scroll, "Content");
        var tapjoy = Get<TapjoyPackItem>(boosters, "_tapjoyPack");
        Click(tapjoy, tapjoy.OnButtonClick);
        Click(Child<SelravexUIButton>(boosters, "BenefitsButton"), shop.OnBenefitsClick);

        var carousel = Get<HorizontalLayoutGroup>(resources, "_contentGroup").transform;
        resources.GetComponent<ScrollRect>().content = (RectTransform)carousel;
        foreach (var field in new[] { "_proPacks", "_moneyPacks", "_xpPacks" })
        {
            var group = Get<ResourcePackGroup>(resources, field);
            group.transform.SetParent(carousel, false);
            for (int i = 0; i < 3; i++)
            {
                var item = Child<ResourcePackItem>(group, "Pack" + i);
                Set(item, "_purchaseSound", ResourceNames.Click2Sound);
                Click(Get<SelravexUIButton>(item, "_button"), item.OnButtonClick);
                group.PackItems.Add(item);
            }
            var selector = group.Selector.GetComponent<Button>() ?? group.Selector.AddComponent<SelravexUIButton>();
            UnityEventTools.AddObjectPersistentListener(selector.onClick, resources.OnSelectorClick, group);
        }
    }

    /// <summary>The Resources path of a pack's prefab.</summary>
    static string ShopPackPath(string file)
    {
        return _ways.GetPath(ResourceNames.ShopPackDir) + "/" + file;
    }

    /// <summary>A copy of a pack's prefab in a part of another prefab.</summary>
    static T Pack<T>(string file, Transform parent) where T : Component
    {
        var pack = UnityEngine.Object.Instantiate(Resources.Load<T>(ShopPackPath(file)), parent);
        pack.name = file;
        return pack;
    }

    /// <summary>A pack of the shop's packs tab: its background's style, its buy button, and its picture, whose tap tells what it holds.</summary>
    static void PackItem(BaseShopPackItem pack, BoosterpackOpeningGlow1 style, ColorStyle styles)
    {
        var background = Get<UIColorStyle>(pack, "_bgStyle");
        background.colorStyle = styles;
        background.UpdateStyle((int)style);
        Click(Get<SelravexUIButton>(pack, "_button"), pack.OnButtonClick);
        Click(Child<SelravexUIButton>(pack, "InfoButton"), pack.OnInfoClick);
    }

    /// <summary>The packs' styles, named as the pack opening's colours are.</summary>
    static ColorStyle PackStyles()
    {
        var styles = ScriptableObject.CreateInstance<ColorStyle>();
        foreach (var name in Enum.GetNames(typeof(BoosterpackOpeningGlow1)))
        {
            styles.stylesList.Add(new ColorStyle.ImageStyleHolder { name = name, color = Color.white });
        }
        return styles;
    }

    /// <summary>
    /// The pack opening: the explosion's colours by the pack's style, and the cut zone across the pack,
    /// measured from its left edge, whose drag cuts the pack open. Its animator idles the pack as it opens;
    /// the completed cut plays its last clip, whose end closes the window.
    /// </summary>
    static void PackOpenAnimationWindow(PackOpenAnimationWindow window, ColorStyle packStyles)
    {
        var controller = OwnController(window, "PackIdle");
        Event(controller.AddState("PackIdle", 1f), 0f, "OnStartIdleAnimation");
        Events(controller.AddState("PackOpened", 1f, trigger: "CutCompleted"), "OnLastAnimationComplete");
        Set(window, "_explosionParticlesStyle", packStyles);
        var cutZone = Get<RectTransform>(window, "_cutZone");
        cutZone.pivot = new Vector2(0, 0.5f);
        cutZone.sizeDelta = new Vector2(800, 200);
        var trigger = cutZone.gameObject.AddComponent<EventTrigger>();
        foreach (var (type, handler) in new (EventTriggerType, UnityAction<BaseEventData>)[] { (EventTriggerType.Drag, window.OnDragCutZone), (EventTriggerType.EndDrag, window.OnEndDrag) })
        {
            var entry = new EventTrigger.Entry { eventID = type };
            UnityEventTools.AddPersistentListener(entry.callback, handler);
            trigger.triggers.Add(entry);
        }
    }

    /// <summary>
    /// A new player's window: five talent stars, the two background patterns, the shirts' colours; its
    /// button goes on buying, the other one opens the player's profile, a tap on it hurries its animation.
    /// </summary>
    static void FootballerAnimationWindow(FootballerAnimationWindow window)
    {
        var talent = Get<TalentAnimationItem>(window, "_talent");
        var stars = new Selravex.UI.SelravexUIImage[5];
        var animations = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            stars[i] = Child<CanvasGroup>(talent, "Star" + i).gameObject.AddComponent<Selravex.UI.SelravexUIImage>();
            animations[i] = Child<RectTransform>(talent, "StarAnimation" + i).gameObject;
        }
        Set(talent, "_talentStars", stars);
        Set(talent, "_animationItems", animations);
        Set(window, "_patternSprites", new[] { Resources.Load<Sprite>("Pattern"), Resources.Load<Sprite>("PatternSuperior") });
        Set(window, "_shirtStyle", Game.AssetsManager.GetResource<ColorStyle>(ResourceNames.TshirtColorStyle, string.Empty));
        Click(window.RightButton, window.ContinueBuying);
        Click(Get<SelravexUIButton>(window, "_profileButton"), window.OpenProfile);
        Click(Child<SelravexUIButton>(window, "Background"), window.OnClick);
    }

    /// <summary>The beta test's popup: the support button and the Telegram, VK and Facebook buttons.</summary>
    static void BetaTestPopup(BetaTestPopup popup)
    {
        Click(Child<SelravexUIButton>(popup, "SupportButton"), popup.OpenHelpShift);
        Click(Child<SelravexUIButton>(popup, "TelegramButton"), popup.OnTelegramClick);
        Click(Child<SelravexUIButton>(popup, "VKButton"), popup.OnVKClick);
        Click(Child<SelravexUIButton>(popup, "FacebookButton"), popup.OnFacebookClick);
    }

    /// <summary>
    /// The starter packs' offer: the arrows that page through the offers, a page dot that the window
    /// copies for each offer, and its two contents that take turns sliding in, each with its buy button
    /// and the special offers' particle colours; the slide's end swaps them.
    /// </summary>
    static void StarterPacksWindow(StarterPacksWindow window)
    {
        var controller = OwnController(window);
        Events(controller.AddState("ChangeRight", 0.5f, trigger: "changeRight"), "OnChangeAnimationEnd");
        Events(controller.AddState("ChangeLeft", 0.5f, trigger: "changeLeft"), "OnChangeAnimationEnd");
        Click(Get<SelravexUIButton>(window, "_leftArrow"), window.OnLeftClick);
        Click(Get<SelravexUIButton>(window, "_rightArrow"), window.OnRightClick);
        Get<List<Animator>>(window, "_pageDots").Add(Child<Animator>(Get<GameObject>(window, "_paginator").transform, "Dot"));
        var specialOfferColors = Resources.Load<ColorStyle>("Styles/SpecialOfferColorStyle");
        foreach (var field in new[] { "_mainContent", "_otherContent" })
        {
            var content = Get<StarterPacksWindowContent>(window, field);
            Set(content, "_starterPacksWindow", window);
            Set(content, "_particlesMinColor", specialOfferColors);
            Click(Child<SelravexUIButton>(content, "BuyButton"), content.OnButtonClick);
        }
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

    /// <summary>A dialog popup, its left button calling LeftButtonClick too, with what else its prefab holds.</summary>
    static void Dialog<T>(PrefabNames name, Action<T> setup = null) where T : PopupDialogWindow
    {
        Popup<T>(name, dialog =>
        {
            Click(dialog.LeftButton, dialog.LeftButtonClick);
            setup?.Invoke(dialog);
        });
    }

    /// <summary>The control's click calls the handler, as its saved On Click listener does.</summary>
    internal static void Click(Component control, UnityAction handler)
    {
        var button = control.GetComponent<Button>() ?? control.gameObject.AddComponent<SelravexUIButton>();
        UnityEventTools.AddPersistentListener(button.onClick, handler);
    }

    /// <summary>
    /// The animator's controller as the editor saved it, made at its first use; its states are added to
    /// it, the first state a state machine enters by itself named as its default state.
    /// </summary>
    internal static RuntimeAnimatorController Controller(Animator animator, string defaultState = null)
    {
        if (animator.runtimeAnimatorController == null)
        {
            animator.runtimeAnimatorController = new RuntimeAnimatorController { defaultState = defaultState };
        }
        return animator.runtimeAnimatorController;
    }

    /// <summary>A reward box's three reward items, shown as far as its rewards go.</summary>
    static void RewardItems(RewardBox box)
    {
        Set(box, "_rewardItems", new[] { Child<RewardItem>(box, "Reward0"), Child<RewardItem>(box, "Reward1"), Child<RewardItem>(box, "Reward2") });
    }

    /// <summary>
    /// The part's animator on the part's own object, where its clips' events reach the part, in place of
    /// the placeholder that its _animator field got; its controller, as Controller makes it.
    /// </summary>
    internal static RuntimeAnimatorController OwnController(Component part, string defaultState = null)
    {
        UnityEngine.Object.DestroyImmediate(Get<Animator>(part, "_animator").gameObject);
        Set(part, "_animator", part.gameObject.AddComponent<Animator>());
        return Controller(Get<Animator>(part, "_animator"), defaultState);
    }

    /// <summary>The events saved on the clip: each a method of the animator's object that the clip calls at its end.</summary>
    internal static AnimationClip Events(AnimationClip clip, params string[] methods)
    {
        foreach (var method in methods)
        {
            Event(clip, clip.length, method);
        }
        return clip;
    }

    /// <summary>An event saved on the clip: a method of the animator's object that the clip calls at that time.</summary>
    internal static AnimationClip Event(AnimationClip clip, float time, string method)
    {
        clip.AddEvent(new AnimationEvent { functionName = method, time = time });
        return clip;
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

    /// <summary>Sets a serialized field of a part: an inspector value, a reference to another part or to an asset.</summary>
    internal static void Set(object owner, string field, object value)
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
