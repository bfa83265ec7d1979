using Facebook.Unity;
using Firebase.Messaging;
using Library11x11;
using selrizo;
using Selravex.GamingService;
using Selravex.Utils;
using Newtonsoft.Json;
using Params;
using ServerConnection;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GameLogic;
using Tooltips;
using Tutorial;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using selrizo.Quality;
using GameState = GameLogic.GameState;
using UIManager;
using WorldCup;
using Debug = UnityEngine.Debug;

public class Game : Singleton<Game>
{
    private static BundlesManager _bundlesManager;
    public static BundlesManager BundlesManager
    {
        get { return _bundlesManager;}
        set
        {
            _bundlesManager = value;
            AssetsManager = new AssetsManager(Resources.Load<Ways>("ScriptableObjects/Ways"), _bundlesManager);
        }
    }
    public static GlobalTimer Timer;
    public static ReinitHandler Reinit;
    public static SceneLoader SceneLoader = new SceneLoader();
    public static GObjectPoolManager GOPool;
    public static Preloader Preloader;
    public static selrizo.Quality.QualityManager QualityManager = new QualityManager();
    public static NetworkChecker NetworkChecker;
    public static GameLogic.Parameters Parameters;
    public static FacebookHandler FacebookHandler;
    public static GamingService GamingService;
    public static InternalSettings InternalSettings;
    public static AssetsManager AssetsManager;
    public static PaymentManagerllxll PaymentManager;
    public static GameLogic.Settings Settings = new GameLogic.Settings();
    public static WindowsQueue WindowsQueue = new WindowsQueue();
    public static UIBuildingPanelsHolder BuildingPanelsHolder;
    public static CameraShifter CameraShifter;
    public static CheatPanel CheatPanel;
    public static SoundManager SoundManager;
    public static TutorialController TutorController;
    public static TapundelSpawner TapundelSpawner;
    public static LocalNotificationController LocalNotifications;
    public static WorldCupStock WorldCup = new WorldCupStock();
    public static global::OBMENO.OBMENOStock OBMENO = new global::OBMENO.OBMENOStock();
    public static HintsController HintsController;
    public static TooltipsController TooltipsController;
    public static SFS11X11Connection SFS11X11Connection;

    private UIManager.WindowsManager _windowsManager = new UIManager.WindowsManager();
    public static UIManager.WindowsManager WindowsManager
    {
        get
        {
            if (Instance._windowsManager == null)
            {
                Instance._windowsManager = new UIManager.WindowsManager();
            }

            return Instance._windowsManager;
        }
    }
    
    private GameLogic.GameState _state;

    public static GameLogic.GameState State
    {
        get { return Instance._state ?? (Instance._state = new GameState()); }
    }

    private Profile _profile;
    public static Profile Profile
    {
        get { return Instance._profile; }
    }

    public static DetailedProfile DetailedProfile
    {
        get { return Instance._profile != null ? Instance._profile.DetailedProfile : null; }
    }

    public static LoginNotifications LoginNotifications
    {
        get { return Instance._profile.LoginNotifications; }
    }

    public static ClubInfo ClubInfo
    {
        get { return Instance._profile.DetailedProfile.ClubInfo; }
    }

    private ServerCMDs _serverCMDs;

    public static ServerCMDs ServerCMDs
    {
        get { return Instance._serverCMDs ?? (Instance._serverCMDs = Resources.Load<ServerCMDs>("ScriptableObjects/ServerCMDs")); }
    }

    private ServerEventSystem _serverEventSystem;

    public static ServerEventSystem ServerEventSystem
    {
        get { return Instance._serverEventSystem ?? (Instance._serverEventSystem = new ServerEventSystem()); }
    }

    public static void Init()
    {
        Debug.Log("Game.Init()");
        Instance.ObjectInit();
    }

    public static void OnReinit()
    {
        Debug.Log("Game.OnReinit()");

        if (Timer)
        {
            Timer.RemoveAllEventListener();
        }
        
        if(NetworkChecker)
            NetworkChecker.StopCheck();

        if (GOPool)
        {
            GOPool.ClearAll();
        }
        
        if (_bundlesManager)
        {
            _bundlesManager.ClearAll();
        }

        if (TutorController)
        {
            TutorController.Reinit();
        }
        
        WindowsQueue.Clear();
        ServerEventSystem.ClearAll();
        Instance._windowsManager.ClearAll();
        
        if(LocalNotifications)
            LocalNotifications.ClearAll();

        Instance._profile = null;
        Instance._state = null;
        
        QualityManager.ApplyPreset();
    }

    private void ObjectInit()
    {
        System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        InitSdk();       
        InitGenerator();
        QualityManager.ApplyPreset();
       
    }
    
    public void OnProfileReceived(Profile profile)
    {
        Debug.Log("Game.cs OnProfileReceived");
        _profile = profile;
        TutorController.UpdateDataFromProfile();
        InitPaymentSystem();
    }

    void InitGenerator()
    {
        TextAsset[] files = AssetsManager.GetAllResources<TextAsset>(ResourceNames.GeneratorlMults);
        List<Pair<string, string>> mults = new List<Pair<string, string>>();
        foreach (TextAsset ta in files)
        {
            mults.Add(new Pair<string, string>(ta.name, ta.text));
        }
        TextAsset triggsAsset = AssetsManager.GetResource<TextAsset>(ResourceNames.Generator, "triggers.xml");
        TextAsset mainconfigAsset = AssetsManager.GetResource<TextAsset>(ResourceNames.Generator, "config.xml");
         Generator.init(mainconfigAsset.text, triggsAsset.text, mults);
    }

    private void InitSdk()
    {
        GamingService = GamingService.GetPlatformGamingService();
        GamingService.Init();
        FacebookHandler = new FacebookHandler();
    }
    public static void LoginToSDK()
    {
        if (TutorController.IsPushNotificationComplete())
        {
            HelpshiftHandler.Init();
            HelpshiftHandler.SetSdkLanguage(Localization.Language);

            HelpshiftHandler.Login(
                DetailedProfile.ProfileId.ToString(),
                DetailedProfile.DisplayName,
                Connect.SFSProfileRoster.GetEmail()
            );

            LocalNotifications.RegisterLocalNotification();
            
            FirebaseHandler.Init();
        }

        TapjoyHandler.Init(Parameters.AdsParams.GetKey("Tapjoy", InternalSettings.Settings.DefaultBalancerKey));
        TapjoyHandler.SetUserID(DetailedProfile.ProfileId);

        AppsFlyerHandler.Init();

        Debug.Log("LoginToSDK finish");
    }

    void InitPaymentSystem()
    {
        if (PaymentManager == null)
        {
            PaymentManager = new PaymentManagerllxll();
        }
        else
        {
            PaymentManager.FetchAdditionalProducts();
        }
        PaymentManager.UpdateVerifiedTransactions(_profile.DetailedProfile.Receipts);

    }
}

public class SceneLoader
{
    private string _sceneName;

    public void LoadScene(string sceneName, bool withUnloadResources = true)
    {
        _sceneName = sceneName;
        Game.Preloader.Show(Preloader.PreloaderType.Logo);
#if !UNITY_EDITOR
         Game.WindowsManager.OnSceneClose();
#endif
        if (withUnloadResources)
        {
            SceneManager.LoadScene("UnloadAllResources");
        }
        else
        {
            LoadDestScene();
        }
    }

    public void LoadDestScene()
    {
        if (_sceneName == "Viewer 3D")
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }
        else
        {
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }
        SceneManager.LoadScene(_sceneName);
    }
}
