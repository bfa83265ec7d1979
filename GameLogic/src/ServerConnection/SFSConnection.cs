/*
 * Chooses the game server that the connection will use. GeneralParameters holds per-platform
 * balancer lists filled from serialised configuration; its Init must run first to choose the
 * default or approval list, which GetUnusedBalancer then draws from.
 * LobbyBalancer.RequestLobbyBalance fetches one unused balancer URL, parses the JSON reply into
 * candidate servers and passes the least-loaded one to Game.SFS11X11Connection.ConnectionSetup
 * before raising onServerWasChosen. A failed attempt moves on to the next unused balancer until
 * none remain; then a retry popup opens, and closing it raises onError.
 */
using System;
using Sfs2X;
using Sfs2X.Util;
using Sfs2X.Core;
using Sfs2X.Logging;
using UnityEngine;

using Sfs2X.Entities.Variables;
using Sfs2X.Requests;
using System.Collections.Generic;
using selrizo;
using System.Linq;
using UnityEngine.Networking;
using Selravex.Vendetta;
using Random = UnityEngine.Random;
using UnityEngine.SceneManagement;
using SelravexNet;

namespace ServerConnection
{
    public class GeneralParameters
    {
        [Serializable]
        public class Platform
        {
            public string PlatformName;

            public DefaultBalancersParams DefaultBalancers;
            public ApprovalBalancerParams ApprovalBalancers;
            public SFSDefaultParams SFSDefault;
        }

        [Serializable]
        public class DefaultBalancersParams
        {
            public List<BalancerParams> Balancers;
            public string NewsUrl;
        }

        [Serializable]
        public class ApprovalBalancerParams : DefaultBalancersParams
        {
            public int Version;
        }

        [Serializable]
        public class BalancerParams
        {
            public int ID;
            public string Url;
        }

        [Serializable]
        public class SFSDefaultParams
        {
            public string ServerIP;
            public int ServerPort;
        }

        /// <summary>
        /// Configured entries, searched by PlatformName in Init.
        /// </summary>
        public List<Platform> SFSBalancers;
        public bool IsApprovalBuild { get; private set; }
        public List<BalancerParams> CurrentBalancers { get; private set; }
        public string CurrentNewsUrl { get; private set; }

        public void Init()
        {
            string platformString = "VK";
            // iPhone maps to "iOS" and Android to "Android"; every other runtime uses "VK".
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                platformString = "iOS";
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                platformString = "Android";
            }
            else
            {
                platformString = "VK";
            }
            Platform pform = SFSBalancers.Find(x => x.PlatformName == platformString);
            // The approval list is chosen only when ApprovalBalancers.Version equals 253.
            if (pform.ApprovalBalancers.Version == 253)
            {
                IsApprovalBuild = true;
                CurrentBalancers = pform.ApprovalBalancers.Balancers;
                CurrentNewsUrl = pform.ApprovalBalancers.NewsUrl;
            }
            else
            {
                IsApprovalBuild = false;
                CurrentBalancers = pform.DefaultBalancers.Balancers;
                CurrentNewsUrl = pform.DefaultBalancers.NewsUrl;
            }
        }

        /// <summary>
        /// With an empty used list, returns a random entry. Otherwise returns the first entry, in
        /// CurrentBalancers order, that has not been used, and null once every entry has been used.
        /// For example, with [A, B, C] and A drawn first, later calls return B, then C, then null.
        /// </summary>
        public BalancerParams GetUnusedBalancer(List<BalancerParams> usedBalancers)
        {
            if (usedBalancers.Count == 0)
            {
                return GetRandomBalancer();
            }
            foreach (var balancer in CurrentBalancers)
            {
                if (usedBalancers.IndexOf(balancer) < 0)
                {
                    return balancer;
                }
            }
            return null;
        }

        private BalancerParams GetRandomBalancer()
        {
            // The integer overload of Random.Range excludes its upper bound, so the index falls in
            // 0 to Count-1.
            int balancerIndex = UnityEngine.Random.Range(0, CurrentBalancers.Count);
            return CurrentBalancers[balancerIndex];
        }
    }


    public class LobbyBalancer
    {
        [Serializable]
        public class BalancerChooser
        {
            /// <summary>
            /// JsonUtility fills these serialised fields by name, so the reply's JSON keys must
            /// match the field names Balancers, Address, Port, SWSPort and Load.
            /// </summary>
            [SerializeField]
            private List<Balancer> Balancers;

            /// <summary>
            /// Each read sorts the list in place by ascending Load and returns the first entry; an
            /// empty list returns null.
            /// </summary>
            public Balancer MinLoad
            {
                get
                {
                    if (Balancers.Count > 0)
                    {
                        Balancers.Sort(delegate (Balancer a, Balancer b)
                        {
                            return a.GetLoad().CompareTo(b.GetLoad());
                        });
                        return Balancers[0];
                    }
                    return null;
                }
            }
        }

        [Serializable]
        public class Balancer
        {
            [SerializeField]
            private string Address;
            [SerializeField]
            private int Port;
            [SerializeField]
            private int SWSPort;
            [SerializeField]
            private float Load;

            public int GetPort()
            {
                return Port;
            }

            public string GetUrl()
            {
                return Address;
            }

            public float GetLoad()
            {
                return Load;
            }
        }

        bool serverWasChosen;
        public bool ServerWasChosen
        {
            get { return serverWasChosen; }
            private set { serverWasChosen = value; }
        }

        public event Action onServerWasChosen;
        public event Action onError;

        void OnError()
        {
            // The popup's right button is labelled "retry". onError is raised only when the popup
            // closes, not when it opens.
            var win1 = UIManager.WindowsManager.OpenPopup<UIManager.PopupInfoWindow>("login_error", null, true, true, ResourceNames.NopeSound);
            win1.RightButtonText.Alias = "retry";
            win1.OnClose += OnErrorWindowClose;
        }

        private void OnErrorWindowClose(UIManager.Window obj, bool removeFromStack)
        {
            // The handler is detached first, so each popup raises onError only once.
            obj.OnClose -= OnErrorWindowClose;
            onError.InvokeSafe();
        }

        /// <summary>
        /// Balancers already tried in the current round; ClearUsedBalancers starts a new round.
        /// </summary>
        List<GeneralParameters.BalancerParams> usedBalancers = new List<GeneralParameters.BalancerParams>();

        public void ClearUsedBalancers()
        {
            usedBalancers.Clear();
        }

        public void RequestLobbyBalance()
        {
            var lobbyBalancer = Connect.GeneralParameters.GetUnusedBalancer(usedBalancers);

            if (lobbyBalancer != null)
            {
                Debug.Log(string.Format("binfo != null, binfo url = {0}", lobbyBalancer.Url));
                // Each balancer is marked used before its request, so the retries made from
                // BalancerResponse end once every balancer has been tried.
                usedBalancers.Add(lobbyBalancer);
                SelravexWWWHelper.Instance.ExecWWW(lobbyBalancer.Url + "?" + Selravex.SelravexUtils.TimeStamp(), BalancerResponse);
            }
            else
            {
                Debug.LogWarning(string.Format("LobbyBalancer: Server was not chosen."));
                ServerWasChosen = false;
                OnError();
            }
        }

        void BalancerResponse(object url, UnityWebRequest www = null)
        {
            // A null request means the helper returned no response. A parse exception is logged
            // and handled the same way as a reply with no servers.
            if (www != null)
            {
                Balancer minBalancer = null;
                try
                {
                    string bresponse = System.Text.Encoding.UTF8.GetString(www.downloadHandler.data);
                    Debug.Log(string.Format("Balancer response: {0}", bresponse));
                    BalancerChooser response = JsonUtility.FromJson<BalancerChooser>(bresponse);
                    minBalancer = response != null ? response.MinLoad : null;
                }
                catch (Exception e)
                {
                    Debug.LogWarning(string.Format("Balancer response could not be parsed: {0}", e.Message));
                }
                if (minBalancer != null)
                {
                    Debug.Log(string.Format("Balancer: {0} {1} {2}", minBalancer.GetUrl(), minBalancer.GetPort(), minBalancer.GetLoad()));
                    // The connection is set up before ServerWasChosen changes and the event is
                    // raised, so listeners already find the address in place.
                    Game.SFS11X11Connection.ConnectionSetup(minBalancer.GetUrl(), minBalancer.GetPort());

                    ServerWasChosen = true;
                    onServerWasChosen.InvokeSafe();
                    return;
                }
            }
            else
            {
                Debug.Log("Balancer response: null");
            }
            // Reached on a null or unparseable reply or an empty balancer list. It tries the next unused balancer
            // and ends in OnError once all have been tried.
            RequestLobbyBalance();
        }
    }
}
