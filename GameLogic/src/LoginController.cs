using GameLogic;
using Params;
using selrizo;
using ServerConnection;
using UIManager;
using UnityEngine;

/// <summary>
/// Runs the start of the game in the Login scene: the internal settings, the general config, the
/// bundles, the parameters and the engine, then the lobby balancer, the connection, the login and
/// the profile; at last it loads Main, or the scene of a match in progress. Every failure ends in
/// the login error popup, whose button starts the game over.
/// </summary>
public class LoginController : MonoBehaviour
{
    private const string MAIN_SCENE = "Main";

    [SerializeField] private LoadingProgressBar _progressBar;

    private void Start()
    {
        Game.InternalSettings = InternalSettings.CreateFromJson();
        // The general config comes first: the bundles' address depends on the approval build flag.
        Connect.Init(OnGeneralConfigLoaded, ShowLoginError);
    }

    private void OnDestroy()
    {
        Game.ServerEventSystem.Remove(this);
    }

    private void OnGeneralConfigLoaded()
    {
        Game.BundlesManager.StartDownload(OnBundlesLoaded, OnBundlesError, _progressBar);
    }

    private void OnBundlesError(string error)
    {
        Debug.LogError(error);
        ShowLoginError();
    }

    private void OnBundlesLoaded()
    {
        // The parameters and the engine's data may come from the bundles, so they are read only now.
        Game.Parameters = new Parameters();
        Game.Init();
        Connect.RequestBalancers(OnServerChosen, Game.Reinit.StartReinit);
    }

    private void OnServerChosen()
    {
        Game.ServerEventSystem.Add(ServerEvent.OnConnection, OnConnection);
        Game.ServerEventSystem.Add(ServerEvent.OnConnectionError, OnLoginFailed);
        Game.ServerEventSystem.Add(ServerEvent.OnLogin, OnLogin);
        Game.ServerEventSystem.Add(ServerEvent.OnLoginError, OnLoginFailed);
        Game.SFS11X11Connection.Init();
    }

    private void OnConnection(object arg)
    {
        Game.SFS11X11Connection.RequestLogin();
    }

    private void OnLogin(object arg)
    {
        Game.ServerEventSystem.Add(ServerEvent.GetProfile, OnProfileReceived);
        Game.ServerEventSystem.Add(ServerEvent.GetProfileError, OnLoginFailed);
        Game.ServerEventSystem.Request(ServerEvent.GetProfile, Game.ServerEventSystem.Protocol.GetAccountRequest());
    }

    private void OnProfileReceived(object arg)
    {
        var profile = (Profile)arg;
        Game.Instance.OnProfileReceived(profile);
        Game.State.InitFromProfile(profile);
        Game.SFS11X11Connection.SFSGameData.AuthManager.InitFromProfile(profile.Account);
        Game.NetworkChecker.StartCheck();
        Game.LoginToSDK();

        var matchId = profile.LoginNotifications.PvpMatchIdToRestore;
        if (matchId != null)
        {
            Game.ServerEventSystem.Add(ServerEvent.RestorePvpMatch, OnMatchRestore);
            Game.ServerEventSystem.Request(ServerEvent.RestorePvpMatch, Game.ServerEventSystem.Protocol.GetCommonInt64(matchId.Value));
            return;
        }

        Game.SceneLoader.LoadScene(MAIN_SCENE);
    }

    private void OnMatchRestore(object arg)
    {
        string scene = Game.State.Match.RestoreMatch((MatchRestore)arg);
        Game.SceneLoader.LoadScene(string.IsNullOrEmpty(scene) ? MAIN_SCENE : scene);
    }

    private void OnLoginFailed(object arg)
    {
        ShowLoginError();
    }

    private void ShowLoginError()
    {
        Game.Preloader.Hide();
        WindowsManager.OpenPopup<PopupInfoWindow>("login_error", Game.Reinit.StartReinit, true, true, ResourceNames.NopeSound);
    }
}
