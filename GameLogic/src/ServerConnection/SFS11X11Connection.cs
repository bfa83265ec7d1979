/*
 * Keeps one SmartFoxServer client alive across scenes and turns its events into game-level server
 * events raised through Game.ServerEventSystem. ConnectionSetup stores the address, then Init
 * creates the client, attaches the handlers and starts connecting; RequestLogin sends the login
 * once a connection is open. Client events reach the handlers only through ProcessEvents in
 * Update. Extension responses are acknowledged and deduplicated by push id, then matched by name
 * to a command in Game.ServerCMDs. Their payload is rebuilt as a protobuf message by reflection
 * and raised as the command's ok or error event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using selrizo;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UIManager;
using UnityEngine;
using Resources = UnityEngine.Resources;
using SmartFox = Sfs2X.SmartFox;


namespace ServerConnection
{
    public class SFS11X11Connection : MonoBehaviour
    {
        public SFSGameData SFSGameData { get; private set; }
        public SmartFox SmartFox { get; private set; }
        public bool IsConnected => SmartFox != null && SmartFox.IsConnected;
        /// <summary>
        /// Reads SmartFox without a null check, so Init must have run; while not connected it
        /// yields an empty string.
        /// </summary>
        public string SessionToken => SmartFox.IsConnected ? SmartFox.SessionToken : string.Empty;
        
        /// <summary>
        /// Capacity of _lastPushIDs. Once 64 distinct ids are held, adding a 65th drops the oldest,
        /// so a repeat older than that window is processed again.
        /// </summary>
        private const int MaxPushIdCount = 64;
        private const string ZoneName = "selrizo-lobby";

        private string _serverIP;
        private int _tcpServerPort;

        /// <summary>
        /// Recently acknowledged push ids in arrival order, oldest first, used by
        /// OnExtensionResponse to drop pushes that arrive more than once.
        /// </summary>
        private readonly LinkedList<long> _lastPushIDs = new LinkedList<long>();
        /// <summary>
        /// Compared with cmd.GetHashCode() on each response, only to keep ping traffic out of the
        /// logs.
        /// </summary>
        private readonly int _ping = "ping".GetHashCode();
        
        /// <summary>
        /// Searched in this order for the type named by a command's Class: first the assembly
        /// holding the game's generated protobuf types, then Google.Protobuf's own, which holds the
        /// well-known wrapper types.
        /// </summary>
        private readonly Assembly _protoAssembly = typeof(SocialAccounts).Assembly;
        private readonly Assembly _protoTypesAssembly = typeof(Int32Value).Assembly;

        private void Awake()
        {
            // Publishes this component as the shared connection and keeps it across scene loads,
            // so scene changes do not destroy the connection.
            Game.SFS11X11Connection = this;
            DontDestroyOnLoad(gameObject);
        }

        private void Update()
        {
            if (SmartFox != null)
            {
                // With ThreadSafeMode on, the client queues its events, and they reach the
                // handlers below only here, once per frame, on Unity's main thread.
                SmartFox.ProcessEvents();
            }
        }
        
        /// <summary>
        /// Only stores the address. It must be called before Init, which passes these fields to
        /// Connect.
        /// </summary>
        public void ConnectionSetup(string url, int tcpPort)
        {
            _serverIP = url;
            _tcpServerPort = tcpPort;
        }

        public void Init()
        {
            // Each call builds new game data, with a new AuthManager, and a new client that
            // replaces the previous one.
            SFSGameData = new SFSGameData();

            // A WebGL player cannot open raw TCP sockets, so the client uses WebSockets there.
            // SetComandFromServer reads payloads differently on that platform to match.
            if (Application.platform == RuntimePlatform.WebGLPlayer)
            {
                Debug.Log("Create smartfox for WebGLPlayer (using WebSockets)");
                SmartFox = new SmartFox(Sfs2X.Util.UseWebSocket.WS);
            }
            else
            {
                Debug.Log("Create simple smartfox");
                SmartFox = new SmartFox();
            }
            // Handlers are attached before Connect so the CONNECTION result is not missed.
            // Disconnect removes all of them, and only a client built by a later Init gets them
            // back.
            SmartFox.AddEventListener(SFSEvent.CONNECTION, OnConnection);
            SmartFox.AddEventListener(SFSEvent.LOGIN, OnLogin);
            SmartFox.AddEventListener(SFSEvent.LOGIN_ERROR, OnLoginError);
            SmartFox.AddEventListener(SFSEvent.CONFIG_LOAD_SUCCESS, OnConfigLoad);
            SmartFox.AddEventListener(SFSEvent.CONFIG_LOAD_FAILURE, OnConfigFail);

            SmartFox.AddEventListener(SFSEvent.ROOM_JOIN, OnJoinRoom);
            SmartFox.AddEventListener(SFSEvent.ROOM_JOIN_ERROR, OnJointRoomFailed);

            SmartFox.AddEventListener(SFSEvent.PUBLIC_MESSAGE, OnPublicMessage);
            
            SmartFox.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
            
            SmartFox.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
            
            Debug.LogFormat("_smartFox.Connect({0}, {1})", _serverIP, _tcpServerPort);
            // Connect returns at once; the outcome arrives later as the CONNECTION event and is
            // handled in OnConnection.
            SmartFox.Connect(_serverIP, _tcpServerPort);
            Debug.Log("Other staff after connect call");
            SmartFox.ThreadSafeMode = true;
            SmartFox.UseBlueBox = false;
        }
        
        private void OnConnectionLost(BaseEvent e)
        {
            Debug.Log("ServerConnection.OnConnectionLost");
            Disconnect();
            Game.ServerEventSystem.Rise(ServerEvent.OnConnectionLost);
        }
        
        private void OnLoginError(BaseEvent evt)
        {
            Debug.Log($"Login failed: Code: {evt.Params["errorCode"]} --- Message: {evt.Params["errorMessage"]}");
            Disconnect();
            // The game's error message begins with a numeric code and an underscore; a message
            // without one, such as the server's own, gives code 0.
            var errorParam = evt.Params["errorMessage"].ToString().Split('_');
            // TryParse leaves code at 0 on failure. For "7_banned" the split gives "7", so code 7
            // is raised as the RequestErrorCode.
            int.TryParse(errorParam[0], out int code);
            var resultParam = (common.RequestErrorCode)code;
            Game.ServerEventSystem.Rise(ServerEvent.OnLoginError, resultParam);
        }

        private static void OnLogin(BaseEvent evt)
        {
            Debug.Log("smartFox OnLogin");
            Game.ServerEventSystem.Rise(ServerEvent.OnLogin);
        }

        private static void OnJoinRoom(BaseEvent e)
        {
            Debug.Log("Joined to room: " + e.Params["room"]);
        }

        private static void OnJointRoomFailed(BaseEvent e)
        {
            Debug.Log($"Join to room failed: Code: {e.Params["errorCode"]} --- Message: {e.Params["errorMessage"]}");
        }

       private static void OnPublicMessage(BaseEvent e)
        {
            Room room = (Room)e.Params["room"];
            User sender = (User)e.Params["sender"];

            Debug.Log($"[{room.Name}]<{sender.Name}>:{e.Params["message"]}");
        }
        
        private static void OnConfigFail(BaseEvent evt)
        {
            Debug.Log("Failed to load config file");
        }

        private void OnConnection(BaseEvent evt)
        {
            Debug.LogFormat("ServerConnection.OnConnection, evt = {0}", evt);
            // Both the event's success flag and the client's own state must agree; a success while
            // IsConnected is false raises nothing.
            if ((bool) evt.Params["success"])
            {
                Debug.Log("Connected");
                if (SmartFox.IsConnected)
                {
                    Game.NetworkChecker.CheckConnect = true;
                    Game.ServerEventSystem.Rise(ServerEvent.OnConnection);
                }
            }
            else
            {
                Debug.Log($"Connection failed: Code: {evt.Params["errorCode"]} --- Message: {evt.Params["errorMessage"]}");
                // A failed attempt tears the client down and raises OnConnectionError instead of
                // OnConnection.
                Disconnect();
                Game.ServerEventSystem.Rise(ServerEvent.OnConnectionError);
            }
        }

        private void OnConfigLoad(BaseEvent evt)
        {
            Debug.Log("smartFox OnConfigLoad");
            Disconnect();
            // Reconnects to the host and port from the loaded config, which take the place of the
            // address given to ConnectionSetup.
            SmartFox.Connect(SmartFox.Config.Host, SmartFox.Config.Port);
        }

        public void RequestLogin()
        {
            Debug.LogFormat("ServerConnection.RequestLogin, zoneName {0}", ZoneName);
            // User name and password are empty; the login data travels in the protocol's login
            // parameters. The result comes back as the LOGIN or LOGIN_ERROR event.
            var loginRequest = new LoginRequest(string.Empty, string.Empty, ZoneName, Game.ServerEventSystem.Protocol.GetLoginRequest());
            SmartFox.Send(loginRequest);
        }
        
        public void Disconnect()
        {
            Debug.Log("ServerConnection.Disconnect");
            // Nothing is torn down when there is no client or it is already closed, and in that
            // case the listeners stay attached.
            if (SmartFox == null || !SmartFox.IsConnected)
            {
                return;
            }
            // Listeners are removed first, so events produced by this disconnect reach none of the
            // handlers here.
            SmartFox.RemoveAllEventListeners();
            SmartFox.Disconnect();
            SmartFox.HandleClientDisconnection("application_quit");
            Debug.Log("Disconnect");
        }

        private void OnExtensionResponse(BaseEvent baseEvent)
        {
            var cmd = (string)baseEvent.Params["cmd"];
            var eparams = (SFSObject)baseEvent.Params["params"];

            // Stays 0 when the payload has no ack key, and only positive ids take part in
            // acknowledgement and deduplication.
            var pushId = 0L;
            if (eparams.ContainsKey("ack"))
            {
                pushId = eparams.GetLong("ack");
                Debug.Log("<color=white>ack</color> id = " + pushId);
            }

            if (pushId > 0)
            {
                // A repeat is dropped before decoding and is not confirmed again, so its command's
                // handlers run only once for it.
                if (_lastPushIDs.Contains(pushId))
                {
                    Debug.LogWarning("Push with id = " + pushId + " already processed!");
                    // toss it
                    return;
                }

                Debug.Log("<color=white>confirm_delivery</color> id = " + pushId);
                // The confirmation goes out before the response is decoded or handled.
                SmartFox.Send(new ExtensionRequest("confirm_delivery", Game.ServerEventSystem.Protocol.GetCommonInt64(pushId)));
                // store
                _lastPushIDs.AddLast(pushId);
                // Trims from the oldest end. Since each call adds one id, this removes at most
                // one.
                while (_lastPushIDs.Count > MaxPushIdCount)
                {
                    _lastPushIDs.RemoveFirst();
                }
            }

            // The decoded code alone picks the path. Ok takes the success branch, and any other
            // code passes the decoded response on to the error event.
            var response = Game.ServerEventSystem.Protocol.DecodeResponse(eparams);
            if(response.Code == common.RequestErrorCode.Ok)
            {
                if (cmd.GetHashCode() != _ping)
                {
                    Debug.Log(cmd + " Response OK");
                }
                SetComandFromServer(cmd, eparams, false);
            }
            else
            {
                if (cmd.GetHashCode() != _ping)
                {
                    Debug.Log(cmd + " Response error");
                }
                SetComandFromServer(cmd, eparams, true, response);
            }
        }

        private void SetComandFromServer(string cmd, SFSObject eparams, bool error = false, SFSProtocolResponse response = null)
        {            
            // Commands are matched by exact name, and the first match wins. An unknown name is
            // only logged, and no event is raised for it.
            var serverCMD = Game.ServerCMDs.Commands.Find(item => item.CMD == cmd);
            if (serverCMD == null)
            {
                Debug.LogWarning("Server response for unknown command - " + cmd);
                return;
            }
            if (!error)
            {
                object data = null;
                // With an empty Class, data stays null, so only the command's OkResponse event
                // fires, and it carries null.
                if (!string.IsNullOrEmpty(serverCMD.Class))
                {
                    var protoType = _protoAssembly.GetType(serverCMD.Class) ?? _protoTypesAssembly.GetType(serverCMD.Class);
                    byte[] messageBytes = null;
                    // WebGL responses carry the protobuf bytes as a Base64 string under "w", while
                    // other platforms send a raw byte array under "b". A missing value leaves
                    // messageBytes null.
                    if (Application.platform == RuntimePlatform.WebGLPlayer)
                    {
                        var responseString = eparams.GetUtfString("w");
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            messageBytes = Convert.FromBase64String(responseString);
                        }
                        else
                        {
                            Debug.Log(cmd + " response string IsNullOrEmpty");
                        }
                    }
                    else
                    {
                        messageBytes = eparams.GetByteArray("b")?.Bytes;
                    }
                    
                    if (messageBytes != null)
                    {
                        // The message is built through its parameterless constructor and then
                        // filled by MergeFrom, which parses the protobuf wire bytes into it.
                        var constructorInfo = protoType.GetConstructor(new System.Type[]{});
                        if (constructorInfo == null)
                        {
                            WindowsManager.OpenPopup<PopupInfoWindow>("constructorInfo == null " + protoType, null, true, false, ResourceNames.NoSound);
                        }
                        else
                        {
                            var protoMessage = constructorInfo.Invoke(null) as IMessage;
                            protoMessage.MergeFrom(messageBytes);
                            data = protoMessage;
                        }
                    }
                    else
                    {
                        if (protoType != null)
                        {
                            // Without bytes, subscribers still get an empty default instance when
                            // the type was found.
                            data = Activator.CreateInstance(protoType);
                        }
                        Debug.Log(cmd + " response dont have data");
                    }
                    
                }

                // ResponseOk receives every non-null payload, whatever the command, before the
                // command's own OkResponse event is raised.
                if (data != null)
                {
                    Game.ServerEventSystem.Rise(ServerEvent.ResponseOk, data);
                }
                Game.ServerEventSystem.Rise(serverCMD.OkResponse, data);
            }
            else
            {
                // A positive ErrorResponse is the command's own error event, and it receives the
                // decoded response with its code and message. Otherwise the preloader is hidden
                // and a popup offers a restart through Game.Reinit.StartReinit.
                if (serverCMD.ErrorResponse > 0)
                {
                    Game.ServerEventSystem.Rise(serverCMD.ErrorResponse, response);
                }
                else
                {
                    Debug.LogWarning("unknown server error at " + cmd + ", response.Code " + response.Code + ", response.Message " + response.Message);
                    Game.Preloader.Hide();
                    WindowsManager.OpenPopup<PopupInfoWindow>("something_goes_wrong", Game.Reinit.StartReinit, false, true, ResourceNames.NopeSound);
                }                
            }
        }

        public void OnApplicationQuit()
        {
            if (SmartFox != null)
            {
                // Closes the client when Unity quits, leaving its listeners attached, and sets
                // CheckConnect back to false.
                SmartFox.Disconnect();
                
                Debug.Log("smartFox.Disconnect()");
                Game.NetworkChecker.CheckConnect = false;
            }
        }
    }
}
