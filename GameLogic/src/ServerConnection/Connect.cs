/*
 * Loads the game's general configuration and then picks a lobby server, reporting each stage
 * through caller-supplied success and error callbacks. Init creates the roster and balancer, then
 * downloads the config JSON; once it is parsed into GeneralParameters, the success callback fires.
 * RequestBalancers must follow Init, since it uses the balancer Init creates. It subscribes to the
 * balancer's events, and whichever event fires first calls back and then runs Clear.
 */
using System;
using System.Text;
using Selravex;
using Selravex.Extentions;
using Selravex.Managers;
using UnityEngine;
using UnityEngine.Networking;

namespace ServerConnection
{
    public static class Connect
    {
        #region Parameters

        public static GeneralParameters GeneralParameters;
        public static SFSProfileRoster SFSProfileRoster;

        #endregion

        #region Lobby

        private static LobbyBalancer _lobbyBalancer;
        private static Action _onEndInit;
        private static Action _onInitError;

        #endregion

        public static void Init(Action onEnd, Action onError = null)
        {
            SFSProfileRoster = new SFSProfileRoster();
            
            _lobbyBalancer = new LobbyBalancer();
            _onEndInit = onEnd;
            _onInitError = onError;

            // A timestamp query is appended so each request URL differs.
            SelravexWWWHelper.Instance.ExecWWW(
                Game.InternalSettings.GetGeneralConfigURL + "?" + SelravexUtils.TimeStamp(), OnGeneralDowload);
        }

        /// <summary>
        /// Replaces the callbacks given to Init, so any still pending from Init now point at these.
        /// </summary>
        public static void RequestBalancers(Action onEnd, Action onError = null)
        {
            _lobbyBalancer.onServerWasChosen += LobbyBalancerOnServerWasChosen;
            _lobbyBalancer.onError += OnError;

            _onEndInit = onEnd;
            _onInitError = onError;

            _lobbyBalancer.RequestLobbyBalance();
        }

        /// <summary>
        /// Unsubscribing keeps a later RequestBalancers call from attaching a second handler pair.
        /// The null check lets Clear run before Init.
        /// </summary>
        public static void Clear()
        {
            if (_lobbyBalancer != null)
            {
                _lobbyBalancer.onServerWasChosen -= LobbyBalancerOnServerWasChosen;
                _lobbyBalancer.onError -= OnError;
            }

            _onEndInit = null;
            _onInitError = null;
        }

        #region Private Methods

        private static void OnGeneralDowload(object arg1, UnityWebRequest www)
        {
            // A null request is treated as a failed download, and parsing is skipped.
            if (www == null)
            {
                _onInitError.InvokeSafe();
                return;
            }

            var text = Encoding.UTF8.GetString(www.downloadHandler.data);
            InitGeneralParamsFromJson(text);
        }

        private static void LobbyBalancerOnServerWasChosen()
        {
            // The callback is invoked before Clear nulls it.
            _onEndInit.InvokeSafe();
            Clear();
        }

        private static void OnError()
        {
            _onInitError.InvokeSafe();
            Clear();
        }

        private static void InitGeneralParamsFromJson(string text)
        {
            GeneralParameters = JsonUtility.FromJson<GeneralParameters>(text);
            GeneralParameters.Init();
            _onEndInit.InvokeSafe();
        }

        #endregion
    }
}
