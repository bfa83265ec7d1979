// What each scene of the game holds: the root objects that the Unity scene would create, registered
// with the Unity stand-in under the scene's name. A scene's objects are built inactive and woken
// together, as a scene's are when it loads; serialized fields that a scene would set are written
// through JsonUtility.FromJsonOverwrite, references to assets set as the scene holds them, the rest the
// prefab stand-in fills with placeholders.
using System.Collections.Generic;
using GameLogic;
using Selravex.UI;
using ServerConnection;
using Tooltips;
using Tutorial;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The scene that the game starts in: it holds InitGame and the managers kept for the whole run.</summary>
    public const string First = "Init";
    public const string Login = "Login";
    public const string UnloadAllResources = "UnloadAllResources";
    public const string Main = "Main";
    public const string Viewer = "Viewer 3D";
    public const string HallOfFame = "HallOfFame";

    public static void Register()
    {
        // What the prefabs that the scenes' parts load hold, as the editor saved them.
        Prefabs.Register();

        EngineLoop.RegisterScene(First, () =>
        {
            var game = Root("Game");
            game.AddComponent<DontDestroyOnLoad>();
            game.AddComponent<BundlesManager>();
            game.AddComponent<GlobalTimer>();
            game.AddComponent<ReinitHandler>();
            game.AddComponent<NetworkChecker>();
            game.AddComponent<SFS11X11Connection>();
            game.AddComponent<LocalNotificationController>();
            // The sound manager plays through three sources: sounds, music and the background.
            for (int i = 0; i < 3; i++) game.AddComponent<AudioSource>();
            game.AddComponent<SoundManager>();
            // The pool keeps its objects under its own, and clearing it destroys them all.
            Child<GObjectPoolManager>("Pool", game);
            Child<Preloader>("Preloader", game);
            var tutorial = Child<TutorialController>("Tutorial", game);
            // The tutorial's line is an image.
            tutorial.GetComponentInChildren<TutorialUILine>(true).gameObject.AddComponent<UnityEngine.UI.Image>();
            Child<HintsController>("Hints", game);
            Child<TooltipsController>("Tooltips", game);
            game.SetActive(true);

            new GameObject("InitGame").AddComponent<InitGame>();
        });

        EngineLoop.RegisterScene(Login, () =>
        {
            var canvas = Root("Canvas");
            canvas.AddComponent<Canvas>();
            Child<LoginController>("Login", canvas);
            canvas.AddComponent<CanvasHolder>();
            canvas.SetActive(true);

            // The testers' panel, kept from here on: the profile's permissions show it or destroy it.
            var cheats = Root("CheatPanel");
            cheats.AddComponent<DontDestroyOnLoad>();
            var cheatPanel = cheats.AddComponent<CheatPanel>();
            Prefabs.Click(Child<SelravexUIButton>("AddResources", cheats), cheatPanel.OnAddResourcesClick);
            Prefabs.Click(Child<SelravexUIButton>("ResetProfile", cheats), cheatPanel.OnResetProfileClick);
            cheats.SetActive(true);
        });

        EngineLoop.RegisterScene(UnloadAllResources, () =>
            new GameObject("UnloadAllResources").AddComponent<UnloadAllResourcesController>());

        EngineLoop.RegisterScene(Main, () =>
        {
            var world = Root("World");
            Child<Camera>("CityCamera", world).gameObject.tag = "CityCamera";
            var cameraShifter = Child<CameraShifter>("CameraShifter", world);
            // The scene starts with no building in focus.
            Object.DestroyImmediate(cameraShifter.FocusTarget.gameObject);
            cameraShifter.FocusTarget = null;
            foreach (BuildingParams building in Game.Parameters.BuildingsParameters.Buildings)
            {
                var view = Child<BuildingWorldView>("Building" + building.Id, world);
                view.gameObject.tag = "Buildings";
                JsonUtility.FromJsonOverwrite("{\"_buildingId\":" + building.Id + "}", view);
            }

            var canvas = Root("Canvas");
            canvas.AddComponent<Canvas>();
            Child<UIBuildingPanelsHolder>("BuildingPanels", canvas);
            var hud = Child<MainHUD>("MainHUD", canvas);
            // The HUD's controls: the menu button, the club's name, each resource's counter (the resource it
            // counts) and the shop.
            Prefabs.Click(Prefabs.Get<Animator>(hud, "_menuButtonAnimator"), hud.OnMainMenuClick);
            Prefabs.Click(Prefabs.Get<SelravexUIText>(hud, "_teamNameText"), hud.OnTeamInfoClick);
            Prefabs.Click(Prefabs.Get<MainHUDResource>(hud, "_moneyRes"), hud.OnMoneyClick);
            Prefabs.Click(Prefabs.Get<MainHUDResource>(hud, "_expRes"), hud.OnExpClick);
            Prefabs.Click(Prefabs.Get<MainHUDResource>(hud, "_proPointsRes"), hud.OnProClick);
            Prefabs.Click(Prefabs.Get<MainHUDResource>(hud, "_boostersRes"), hud.OnBoosterClick);
            foreach (var (field, resource) in new[] { ("_moneyRes", selrizo.ResourceType.Money), ("_expRes", selrizo.ResourceType.Xp), ("_proPointsRes", selrizo.ResourceType.ProPoints), ("_boostersRes", selrizo.ResourceType.Boosters), ("_medKitRes", selrizo.ResourceType.Medkit) })
            {
                Prefabs.Set(Prefabs.Get<MainHUDResource>(hud, field), "_resource", resource);
            }
            Prefabs.Click(Child<SelravexUIButton>("ShopButton", hud.gameObject), hud.OnShopClick);
            // The HUD's banners: the beta test's and the gift's scripts on their objects, each opening
            // its window; the promo banner's particle palettes and badge.
            var betaTestBanner = Prefabs.Get<GameObject>(hud, "_betaTestBanner").AddComponent<BetaTestBanner>();
            Prefabs.Click(betaTestBanner, betaTestBanner.OnBannerClick);
            var giftBanner = Prefabs.Get<GameObject>(hud, "_giftBanner").AddComponent<GiftBanner>();
            Prefabs.Click(giftBanner, giftBanner.OnBannerClick);
            var promoBanner = Prefabs.Get<Promo.PromoBanner>(hud, "_promoBanner");
            Prefabs.Click(promoBanner, promoBanner.OnBannerClick);
            var specialOfferColors = Resources.Load<ColorStyle>("Styles/SpecialOfferColorStyle");
            Prefabs.Set(promoBanner, "_smallParticlesMaxColor", specialOfferColors);
            Prefabs.Set(promoBanner, "_raysMinColor", specialOfferColors);
            Prefabs.Badge(Prefabs.Get<NotificationIcon>(promoBanner, "_notificationIcon"));

            // The main menu that the HUD's menu button opens (the HUD's own, the one main menu of the
            // scene): a button for each of its windows, named as OnButtonClick tells them apart; its own
            // animator.
            var mainMenu = Prefabs.Get<MainMenu>(hud, "_mainMenu");
            var menuButtons = new List<SelravexUIButton>();
            foreach (string name in new[] { "MenuProfile", "MenuSettings", "MenuSupport", "MenuWiki", "MenuRating" })
            {
                var button = Child<SelravexUIButton>(name, mainMenu.gameObject);
                UnityEventTools.AddObjectPersistentListener(button.onClick, mainMenu.OnButtonClick, button.gameObject);
                menuButtons.Add(button);
            }
            Prefabs.Set(mainMenu, "_buttons", menuButtons.ToArray());
            MenuAnimator(mainMenu);
            // Above its buttons the menu shows the manager's level and VIP rank, each with a bar of its points.
            Child<ManagerLevelBar>("ManagerLevelBar", mainMenu.gameObject);
            Child<VipRankBar>("VipRankBar", mainMenu.gameObject);

            // The bottom menu: the bar's toggles in one group, each window button with its window; the
            // tournaments button of its own kind, which opens the schedule during a PvP tournament. The
            // bar's own animator, as the main menu's; each button's badge.
            var bottomMenu = Child<MainBottomMenu>("MainBottomMenu", canvas);
            Prefabs.Set(bottomMenu, "_tournamentsButton", Child<MainBottomMenuTounamentButton>("TournamentsButton", bottomMenu.gameObject));
            var bottomGroup = bottomMenu.gameObject.AddComponent<ToggleGroup>();
            Prefabs.Get<MainBottomMenuButton>(bottomMenu, "_homeButton").Toggle.group = bottomGroup;
            foreach (var (field, window) in new[] { ("_teamButton", PrefabNames.TeamWindow), ("_transferButton", PrefabNames.TransferWindow), ("_tasksButton", PrefabNames.QuestsWindow), ("_tournamentsButton", PrefabNames.MatchCentre), ("_playMatchButton", PrefabNames.PvpLeagueWindow) })
            {
                var button = Prefabs.Get<MainBottomMenuWindowButton>(bottomMenu, field);
                JsonUtility.FromJsonOverwrite("{\"_windowName\":" + (int)window + "}", button);
                button.Toggle.group = bottomGroup;
            }
            MenuAnimator(bottomMenu);
            foreach (var button in bottomMenu.GetComponentsInChildren<MainBottomMenuButton>(true))
            {
                Prefabs.Badge(button.NotificationIcon);
            }
            Child<TapundelSpawner>("Tapundels", canvas);
            // The manager's level-up window is queued by its handler.
            Child<ManagerLevelUpHandler>("ManagerLevelUp", canvas);
            canvas.AddComponent<CanvasHolder>().SaveStack = true;

            world.SetActive(true);
            canvas.SetActive(true);
        });

        EngineLoop.RegisterScene(Viewer, () =>
        {
            var canvas = Root("Canvas");
            canvas.AddComponent<Canvas>();
            var viewer = Child<Viewer.ViewerController>("Viewer", canvas);
            // The viewer's data assets: the clips the 3D post-processor fits to the frames, and the
            // default timings of the events on screen.
            Prefabs.Set(viewer, "_animationsList", Resources.Load<AnimationsListCreator>("ScriptableObjects/AnimationsList"));
            Prefabs.Set(viewer, "_eventTimings", ScriptableObject.CreateInstance<ViewerTimings>());
            // The match HUD is a part of the canvas of its own; its timeline marks the events with
            // copies of an event item.
            Object.DestroyImmediate(Prefabs.Get<MatchUiController>(viewer, "_uiController").gameObject);
            var matchUi = Child<MatchUiController>("MatchUI", canvas);
            Prefabs.Set(viewer, "_uiController", matchUi);
            Prefabs.Get<GameObject>(Prefabs.Get<Viewer.UI.TimelineController>(matchUi.ViewerPlayer, "_timeline"), "_timelineEventItem").AddComponent<Viewer.UI.TimelineEventItem>();
            // The HUD's controls: the teams' names open their managers' profiles, a tap on the blank
            // pitch (behind the HUD's other parts) shows or hides the player bar, the skip button ends the
            // period on screen; the bar's pause button holds its pause and play icons.
            Prefabs.Click(Prefabs.Get<Text>(matchUi, "_playerName"), matchUi.OnPlayerTeamClick);
            Prefabs.Click(Prefabs.Get<Text>(matchUi, "_opponentName"), matchUi.OnOpponentTeamClick);
            var pitch = Child<SelravexUIButton>("BlankSpace", matchUi.gameObject);
            pitch.transform.SetAsFirstSibling();
            Prefabs.Click(pitch, matchUi.OnBlankSpaceClick);
            Prefabs.Click(Prefabs.Get<GameObject>(matchUi, "_skipButton").transform, matchUi.ViewerPlayer.OnSkipClick);
            var pause = Child<SelravexUIButton>("PauseButton", Prefabs.Get<GameObject>(matchUi.ViewerPlayer, "_panel"));
            Prefabs.Get<GameObject>(matchUi.ViewerPlayer, "_pauseIcon").transform.SetParent(pause.transform, false);
            Prefabs.Get<GameObject>(matchUi.ViewerPlayer, "_playIcon").transform.SetParent(pause.transform, false);
            Prefabs.Click(pause, matchUi.ViewerPlayer.OnPauseClick);
            // The teams' panel before each period: its own animator's Close clip hides it at its end.
            var preTime = Prefabs.Get<Viewer3d.PreTimeInfo>(matchUi, "_preTimeInfo");
            Prefabs.Events(Prefabs.OwnController(preTime).AddState("Close", 0.5f), "OnCloseAnimationEnd");
            // The tournaments' quick messages: the loudspeaker's toggle opens its panel, whose buttons send
            // the emoji messages (ids 1 to 9, as SmileMatchMessage names their clips) and whose blank space
            // behind closes it, as the HUD's settings toggle does when it opens. The club's and the
            // opponent's messages show in a column each, a text message's place and an emoji's.
            var loudspeaker = Prefabs.Get<GameObject>(matchUi, "_loudspeaker").AddComponent<LoudspeakerController>();
            UnityEventTools.AddPersistentListener(Prefabs.Get<SelravexUIToggle>(loudspeaker, "_toggle").onValueChanged, loudspeaker.OnLoudspeakerClick);
            var panel = Prefabs.Get<Animator>(loudspeaker, "_panelAnimator").gameObject;
            Prefabs.Click(Child<SelravexUIButton>("BlankSpace", panel), loudspeaker.OnBlankSpaceClick);
            for (int message = 1; message <= 9; message++)
            {
                UnityEventTools.AddIntPersistentListener(Child<SelravexUIButton>("Message" + message, panel).onClick, loudspeaker.OnMessageClick, message);
            }
            UnityEventTools.AddPersistentListener(Prefabs.Get<GameObject>(matchUi, "_settings").AddComponent<SelravexUIToggle>().onValueChanged, loudspeaker.OnSettingsClick);
            foreach (var side in new[] { "_playerMessagesController", "_opponentMessagesController" })
            {
                var messages = Prefabs.Get<MatchMessagesController>(loudspeaker, side);
                var column = Prefabs.Get<VerticalLayoutGroup>(messages, "_verticalLayoutGroup").gameObject;
                Object.DestroyImmediate(Prefabs.Get<MatchMessage>(messages, "_textMessage").gameObject);
                Object.DestroyImmediate(Prefabs.Get<MatchMessage>(messages, "_smileMessage").gameObject);
                // Each message's own animator: as it hides, its fade clip frees its place at its end.
                var text = Child<TextMatchMessage>("TextMessage", column);
                Prefabs.Events(Prefabs.Controller(text.gameObject.AddComponent<Animator>()).AddState("Fade", 0.5f, boolName: "on", value: false), "OnFadeAnimationEnd");
                var smile = Child<SmileMatchMessage>("SmileMessage", column);
                Prefabs.Events(Prefabs.Controller(smile.gameObject.AddComponent<Animator>()).AddState("Fade", 0.5f, boolName: "on", value: false), "OnFadeAnimationEnd");
                Prefabs.Set(messages, "_textMessage", text);
                Prefabs.Set(messages, "_smileMessage", smile);
            }
            // The 2D and the 3D view each look through a camera.
            Prefabs.Get<CameraManager>(viewer, "_camera2d").gameObject.AddComponent<Camera>();
            Prefabs.Get<CameraManager>(viewer, "_camera3d").gameObject.AddComponent<Camera>();
            // The screen fade darkens an image on its object.
            Prefabs.Get<FadeInFadeOutController>(viewer, "_fadeController").gameObject.AddComponent<UnityEngine.UI.Image>();
            canvas.AddComponent<CanvasHolder>();
            canvas.SetActive(true);
        });

        EngineLoop.RegisterScene(HallOfFame, () =>
        {
            var canvas = Root("Canvas");
            canvas.AddComponent<Canvas>();
            var hall = Child<HallofFame3dController>("HallOfFame", canvas);
            // The hall's shelves side by side, a place for each tournament's cup; the container of the
            // cups' models, one for each tier's cup and named as its Cup, and of an empty shelf for
            // each place that no won cup takes. A cup's own animator plays its New clip, at whose end
            // the hall goes on to the next new cup.
            var places = Prefabs.Get<List<GameObject>>(hall, "_cupsPlaceHolder");
            var container = Prefabs.Get<Transform>(hall, "_cupContainer").gameObject;
            foreach (var tournament in Game.Parameters.PvPTournamentParameters.Tournaments)
            {
                var place = Child<Transform>("CupPlace" + places.Count, hall.gameObject);
                place.localPosition = new Vector3(2f * places.Count, 0f, 0f);
                places.Add(place.gameObject);
                Child<Transform>("EmptyShelf", container);
                foreach (var tier in tournament.Tiers)
                {
                    var cup = Child<HallCup3d>(tier.Cup, container);
                    Prefabs.Events(Prefabs.OwnController(cup).AddState("New", 1f, trigger: "New"), "NewAnimationCompleted");
                }
            }
            // The back button goes back to Main.
            Prefabs.Click(Child<SelravexUIButton>("BackButton", canvas), hall.BackClick);
            canvas.AddComponent<CanvasHolder>();
            canvas.SetActive(true);
        });
    }

    /// <summary>
    /// A menu's own animator, led by its "Opened" bool and "Instantly" trigger: its open and close clips
    /// lock its buttons from their start to their end; the instant open unlocks them, the instant close
    /// leaves them as they are.
    /// </summary>
    static void MenuAnimator(MonoBehaviour menu)
    {
        var controller = Prefabs.OwnController(menu);
        Prefabs.Events(controller.AddState("InstantlyOpened", 0f, "Instantly", "Opened", true), "OnAnimationEnd");
        controller.AddState("InstantlyClosed", 0f, "Instantly", "Opened", false);
        foreach (var (state, opened) in new[] { ("Open", true), ("Close", false) })
        {
            Prefabs.Events(Prefabs.Event(controller.AddState(state, 0.3f, boolName: "Opened", value: opened), 0f, "OnAnimationStart"), "OnAnimationEnd");
        }
    }

    /// <summary>A root object of the scene, inactive until the scene's objects are all in place.</summary>
    static GameObject Root(string name)
    {
        var root = new GameObject(name);
        root.SetActive(false);
        return root;
    }

    static T Child<T>(string name, GameObject parent) where T : Component
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child.AddComponent<T>();
    }
}
