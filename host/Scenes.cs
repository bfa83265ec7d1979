// What each scene of the game holds: the root objects that the Unity scene would create, registered
// with the Unity stand-in under the scene's name. A scene's objects are built inactive and woken
// together, as a scene's are when it loads; serialized fields that a scene would set are written
// through JsonUtility.FromJsonOverwrite, references to assets set as the scene holds them, the rest the
// prefab stand-in fills with placeholders.
using GameLogic;
using ServerConnection;
using Tooltips;
using Tutorial;
using UnityEngine;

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
            Child<LoginController>("Login", canvas);
            canvas.AddComponent<CanvasHolder>();
            canvas.SetActive(true);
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
            Child<UIBuildingPanelsHolder>("BuildingPanels", canvas);
            var hud = Child<MainHUD>("MainHUD", canvas);
            // The HUD's banners: the gift banner's script on its object, the promo banner's particle palettes.
            Field<GameObject>(hud, "_giftBanner").AddComponent<GiftBanner>();
            var promoBanner = Field<Promo.PromoBanner>(hud, "_promoBanner");
            var specialOfferColors = Resources.Load<ColorStyle>("Styles/SpecialOfferColorStyle");
            Assign(promoBanner, "_smallParticlesMaxColor", specialOfferColors);
            Assign(promoBanner, "_raysMinColor", specialOfferColors);
            Child<MainMenu>("MainMenu", canvas);
            Child<MainBottomMenu>("MainBottomMenu", canvas);
            Child<TapundelSpawner>("Tapundels", canvas);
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
            Assign(viewer, "_animationsList", Resources.Load<AnimationsListCreator>("ScriptableObjects/AnimationsList"));
            Assign(viewer, "_eventTimings", ScriptableObject.CreateInstance<ViewerTimings>());
            // The match HUD is a part of the canvas of its own; its timeline marks the events with
            // copies of an event item.
            Object.DestroyImmediate(Field<MatchUiController>(viewer, "_uiController").gameObject);
            var matchUi = Child<MatchUiController>("MatchUI", canvas);
            Assign(viewer, "_uiController", matchUi);
            Field<GameObject>(Field<Viewer.UI.TimelineController>(matchUi.ViewerPlayer, "_timeline"), "_timelineEventItem").AddComponent<Viewer.UI.TimelineEventItem>();
            // The 2D and the 3D view each look through a camera.
            Field<CameraManager>(viewer, "_camera2d").gameObject.AddComponent<Camera>();
            Field<CameraManager>(viewer, "_camera3d").gameObject.AddComponent<Camera>();
            // The screen fade darkens an image on its object.
            Field<FadeInFadeOutController>(viewer, "_fadeController").gameObject.AddComponent<UnityEngine.UI.Image>();
            canvas.AddComponent<CanvasHolder>();
            canvas.SetActive(true);
        });

        EngineLoop.RegisterScene(HallOfFame, () =>
        {
            var canvas = Root("Canvas");
            Child<HallofFame3dController>("HallOfFame", canvas);
            canvas.AddComponent<CanvasHolder>();
            canvas.SetActive(true);
        });
    }

    /// <summary>A root object of the scene, inactive until the scene's objects are all in place.</summary>
    static GameObject Root(string name)
    {
        var root = new GameObject(name);
        root.SetActive(false);
        return root;
    }

    /// <summary>A serialized field of a part, as the scene holds it.</summary>
    static T Field<T>(Component part, string name)
    {
        return (T)FieldInfo(part, name).GetValue(part);
    }

    /// <summary>Sets a part's reference to an asset, as the scene does.</summary>
    static void Assign(Component part, string name, Object asset)
    {
        FieldInfo(part, name).SetValue(part, asset);
    }

    static System.Reflection.FieldInfo FieldInfo(Component part, string name)
    {
        return part.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
    }

    static T Child<T>(string name, GameObject parent) where T : Component
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child.AddComponent<T>();
    }
}
