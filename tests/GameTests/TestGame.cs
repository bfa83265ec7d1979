// The started program for the tests: the host's scenes, the game server stand-in on a free loopback port
// and the client pointed at it through its balancer list (Resources/Settings/Balancers.json beside the
// tests). The Unity stand-in's statics live as long as the test process, so the program starts once:
// Start() brings it to the Main scene, logged in to a new club, with its tutorial done and a squad. A
// fresh start goes through the game's own reinit path (Restart), a new account included.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using GameServer;
using Google.Protobuf;
using Newtonsoft.Json.Linq;
using UIManager;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class TestGame
{
    const string BalancersFile = "Resources/Settings/Balancers.json";
    const string TutorialFile = "Resources/Parameters/TutorialSteps.json";
    static readonly TimeSpan Patience = TimeSpan.FromSeconds(20);

    static bool _started;

    /// <summary>The game server stand-in that the client logs in to.</summary>
    public static Server Server { get; private set; }

    /// <summary>
    /// When set (the default), every account's tutorial counts as done once the server hands out its
    /// profile, so Main opens without the tutorial; a tutorial test clears it before its new account.
    /// </summary>
    public static bool SkipTutorial = true;

    /// <summary>The login id of the signed-in account.</summary>
    public static string Login
    {
        get { return Game.Profile.Account.Login; }
    }

    /// <summary>
    /// Starts the program once per test process; afterwards it is in Main, logged in to a new club with a
    /// squad.
    /// </summary>
    public static void Start()
    {
        if (!_started)
        {
            _started = true;
            Server = StartServer();
            PointAt(Server.Port);

            Scenes.Register();
            SceneManager.LoadScene(Scenes.First);
            Require(InMain, "the Main scene with a profile");
        }
        else
        {
            // Each test begins with a club of its own, as the first one does: none of another test's
            // squad, league, buildings or resources carries over.
            Restart(newAccount: true);
        }
        if (Game.State.Team.PlayersCount == 0)
        {
            GenerateTeam("Test Club");
        }
        RunFrames(1);
    }

    /// <summary>
    /// Starts another game server stand-in on a free port of 127.0.0.1, serving the given zone (the
    /// client's by default); it hands out profiles as the test game's does. The caller stops it.
    /// </summary>
    public static Server StartServer(string zone = "selrizo-lobby")
    {
        var server = new Server(new ServerSettings { Port = 0, Zone = zone });
        server.Handle<selrizo.AccountRequest>("get_profile", GetProfile);
        server.Start();
        return server;
    }

    /// <summary>Writes the balancer list so that the client's next login goes to this port of 127.0.0.1.</summary>
    public static void PointAt(int port)
    {
        File.WriteAllText(Path.Combine(AppContext.BaseDirectory, BalancersFile),
            "{\"Balancers\":[{\"Address\":\"127.0.0.1\",\"Port\":" + port + ",\"SWSPort\":0,\"Load\":0}]}");
    }

    /// <summary>
    /// Starts the game over through ReinitHandler, as a connection error popup does, and runs it to Main,
    /// or until the condition holds (a match restored into the viewer); with newAccount the device forgets
    /// its login id first, so the server makes a new account.
    /// </summary>
    public static void Restart(bool newAccount = false, Func<bool> until = null)
    {
        if (newAccount)
        {
            Game.SFS11X11Connection.SFSGameData.AuthManager.Clear();
        }
        Game.Reinit.StartReinit();
        Require(until ?? InMain, "the game after a restart");
        RunFrames(1);
    }

    /// <summary>True in the Main scene with a profile, once nothing is loading.</summary>
    public static bool InMain()
    {
        return SceneManager.GetActiveScene().name == Scenes.Main && Game.Profile != null && !Game.Preloader.IsShowed;
    }

    /// <summary>A tap on a control (a button, a toggle, a bottom menu button), and a frame for what follows.</summary>
    public static void Tap(Component control)
    {
        ExecuteEvents.Execute(control.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        RunFrames(1);
    }

    /// <summary>A tap on the control under the part whose saved listener calls the method.</summary>
    public static void Tap(Component part, string method)
    {
        Tap(Control(part, method));
    }

    /// <summary>A tap on the control of the active scene whose saved listener calls the method.</summary>
    public static void Tap(string method)
    {
        Tap(SceneManager.GetActiveScene().GetRootGameObjects().Select(root => Control(root.transform, method, required: false)).First(c => c != null));
    }

    /// <summary>The control under the part (or the part itself) whose saved listener calls the method.</summary>
    public static Component Control(Component part, string method, bool required = true)
    {
        foreach (Component component in part.GetComponentsInChildren<Component>(true))
        {
            for (Type type = component.GetType(); type != null && type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var saved = field.GetValue(component) as UnityEventBase;
                    if (saved != null && Enumerable.Range(0, saved.GetPersistentEventCount()).Any(i => saved.GetPersistentMethodName(i) == method))
                    {
                        return component;
                    }
                }
            }
        }
        if (required)
        {
            throw new InvalidOperationException("No control under " + part.name + " calls " + method + ".");
        }
        return null;
    }

    /// <summary>A tap on the bottom menu's button of the window, once the bar's clips have unlocked it.</summary>
    public static void TapBottomMenu(PrefabNames window)
    {
        Require(() => Object.FindObjectsOfType<MainBottomMenuWindowButton>().Any(b => b.WindowName == window), "the bottom menu's button of " + window);
        Tap(Object.FindObjectsOfType<MainBottomMenuWindowButton>().First(b => b.WindowName == window));
    }

    /// <summary>Opens the main menu by the HUD's menu button and taps its button of that name, once its open clip has unlocked it.</summary>
    public static void TapMainMenu(string button)
    {
        Tap("OnMainMenuClick");
        var control = Object.FindObjectOfType<MainMenu>().GetComponentsInChildren<SelravexUIButton>(true).First(b => b.name == button);
        Require(() => control.interactable, "the main menu's button " + button);
        Tap(control);
    }

    /// <summary>The popup on top, if any.</summary>
    public static PopupInfoWindow Popup
    {
        get { return Game.WindowsManager.GetCurrentPopup() as PopupInfoWindow; }
    }

    public static void RunFrames(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            EngineLoop.RunFrame();
        }
    }

    /// <summary>
    /// Runs frames until the condition holds, giving the server's answers the real time they take (at
    /// most 20 s); false if it never did.
    /// </summary>
    public static bool RunUntil(Func<bool> condition)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.Elapsed > Patience)
            {
                return false;
            }
            EngineLoop.RunFrame();
            System.Threading.Thread.Sleep(1);
        }
        return true;
    }

    /// <summary>Runs frames until the condition holds; throws, naming what was awaited, if it never does.</summary>
    public static void Require(Func<bool> condition, string what)
    {
        if (!RunUntil(condition))
        {
            throw new TimeoutException("Waited in vain for " + what + " (scene " + SceneManager.GetActiveScene().name + (Game.Profile == null ? ", no profile" : "") + (Game.Preloader.IsShowed ? ", loading" : "") + ").");
        }
    }

    /// <summary>Names the club in the GenerateTeamWindow that Main opens for a new club, as a new manager does, and waits for the squad.</summary>
    public static void GenerateTeam(string name)
    {
        var window = Game.WindowsManager.GetActiveWindow<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow);
        window.GetComponentInChildren<Selravex.UI.SelravexUIInput>(true).text = name;
        Tap(window, "OnSaveClick");
        Require(() => Game.State.Team.PlayersCount > 0 && !Game.Preloader.IsShowed, "the generated squad");
    }

    static IMessage GetProfile(selrizo.AccountRequest request, GameServer.Profile profile)
    {
        var reply = GameServer.Handlers.ProfileHandler.GetProfile(request, profile);
        if (SkipTutorial)
        {
            var chains = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, TutorialFile)))["_tutorialChains"];
            foreach (string chain in chains.Select(c => (string)c["Name"]).Where(c => !reply.DetailedProfile.Tutorials.Contains(c)))
            {
                reply.DetailedProfile.Tutorials.Add(chain);
            }
        }
        return reply;
    }
}
