/*
 * A static wrapper around one SmartFoxServer client that connects, logs in and turns server
 * traffic into game events. ConnectionSetup must store the host and port before Init, which
 * creates the client (binary WebSocket on WebGL), registers the handlers and connects. Update must
 * be called regularly, because thread-safe mode queues events until ProcessEvents runs.
 * Connection, login and loss outcomes are re-raised on Game.ServerEventSystem. Extension responses
 * are deduplicated by ack id, confirmed to the server, decoded, and matched to a configured
 * ServerCMD. That command's protobuf type is found by name and filled from the payload before its
 * OK or error event is raised.
 */
using System;
using System.Collections.Generic;
using common;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X.Util;
using UnityEngine;

namespace ServerConnection
{
	public static class SFSConnection
	{
		private static SmartFox _smartFox;
		private static SFSGameData _sfsGameData = new SFSGameData();
		private static string _serverIP;
		private static int _tcpServerPort;

		public static SFSGameData SFSGameData
		{
			get { return _sfsGameData; }
			private set { _sfsGameData = value; }
		}

		public static SmartFox SmartFox
		{
			get
			{
				return _smartFox;
			}

			private set
			{
				_smartFox = value;
			}
		}
		
		public static bool IsConnected
		{
			get
			{
				// This is false before Init and after the client drops.
				return _smartFox != null && _smartFox.IsConnected;
			}
		}

		public static string SessionToken
		{
			get
			{
				// This needs Init to have run, because _smartFox is not null-checked here.
				if (_smartFox.IsConnected)
				{
					return _smartFox.SessionToken;
				}
				return string.Empty;
			}
		}

		public static void Update()
		{
			if (_smartFox != null)
			{
				// With ThreadSafeMode on, SmartFox queues its events and dispatches them only
				// here, on the thread that calls Update.
				_smartFox.ProcessEvents();
			}
		}

		/// <summary>
		/// Only stores the values. Init reads them when it connects.
		/// </summary>
		public static void ConnectionSetup(string url, int tcpPort)
		{
			_serverIP = url;
			_tcpServerPort = tcpPort;
		}

		public static void Init()
		{
			if (Application.platform == RuntimePlatform.WebGLPlayer)
			{
				UnityEngine.Debug.Log("Create smartfox for WebGLPlayer (using WebSockets)");
				// WebGL builds cannot open raw TCP sockets, so the client uses binary WebSocket
				// mode there.
				_smartFox = new SmartFox(UseWebSocket.WS_BIN);
			}
			else
			{
				UnityEngine.Debug.Log("Create simple smartfox");
				_smartFox = new SmartFox();
			}
			
			_smartFox.AddEventListener(SFSEvent.CONNECTION, OnConnection);
			_smartFox.AddEventListener(SFSEvent.LOGIN, OnLogin);
			_smartFox.AddEventListener(SFSEvent.LOGIN_ERROR, OnLoginError);
			_smartFox.AddEventListener(SFSEvent.CONFIG_LOAD_SUCCESS, OnConfigLoad);
			_smartFox.AddEventListener(SFSEvent.CONFIG_LOAD_FAILURE, OnConfigFail);
			_smartFox.AddEventListener(SFSEvent.ROOM_JOIN, OnJoinRoom);
			_smartFox.AddEventListener(SFSEvent.ROOM_JOIN_ERROR, OnJointRoomFailed);
			_smartFox.AddEventListener(SFSEvent.PUBLIC_MESSAGE, OnPublicMessage);
			_smartFox.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
			_smartFox.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
			
			Debug.LogFormat("_smartFox.Connect({0}, {1})", _serverIP, _tcpServerPort);
			_smartFox.Connect(_serverIP, _tcpServerPort);
			Debug.Log("Other staff after connect call");
			
			_smartFox.ThreadSafeMode = true;
			// Turning BlueBox off means the client does not fall back to HTTP tunnelling when a
			// socket connection fails.
			_smartFox.UseBlueBox = false;
		}

		private static void OnConnectionLost(BaseEvent e)
		{
            Debug.LogFormat("ServerConnection.OnConnectionLost");
			// Disconnect only acts while the client still reports connected, so after a loss it
			// may do nothing before the event is raised.
			Disconnect();
			Game.ServerEventSystem.Rise(ServerEvent.OnConnectionLost, null);
		}

		private static void OnLoginError(BaseEvent evt)
		{
			Debug.Log(string.Format("Login failed: Code: {0} --- Message: {1}", evt.Params["errorCode"],
				evt.Params["errorMessage"]));
			Disconnect();
			// The game's error message starts with a numeric code followed by an underscore, for
			// example "12_text" gives code 12; a message without one gives code 0.
			string[] errorMessageParts = evt.Params["errorMessage"].ToString().Split('_');
			int.TryParse(errorMessageParts[0], out int code);
			// The cast accepts any integer, including values with no named RequestErrorCode
			// member.
			RequestErrorCode errorCode = (RequestErrorCode)code;
			Game.ServerEventSystem.Rise(ServerEvent.OnLoginError, errorCode);
		}

		private static void OnLogin(BaseEvent evt)
		{
            Debug.LogFormat("smartFox OnLogin");
            Game.ServerEventSystem.Rise(ServerEvent.OnLogin, null);
		}

		private static void OnJoinRoom(BaseEvent e)
		{
			Debug.Log("Joined to room: " + e.Params["room"]);
		}

		private static void OnJointRoomFailed(BaseEvent e)
		{
			Debug.Log(string.Format("Join to room failed: Code: {0} --- Message: {1}", e.Params["errorCode"],
				e.Params["errorMessage"]));
		}

		private static void OnPublicMessage(BaseEvent e)
		{
		    Room room = (Room) e.Params["room"];
			User sender = (User)e.Params["sender"];
			Debug.Log(string.Format("[{0}]<{1}>:{2}", room.Name, sender.Name, e.Params["message"]));
		}

		private static void OnConfigFail(BaseEvent evt)
		{
			Debug.Log("Failed to load config file");
		}

		private static void OnConnection(BaseEvent evt)
		{
			Debug.LogFormat("ServerConnection.OnConnection, evt = {0}", evt);
            // On success the game's connection event fires only if the client also reports
            // connected. On failure the client is disconnected and an error event is raised.
            if ((bool)evt.Params["success"])
			{
				Debug.Log(string.Format("Connected - {0}", _smartFox.SessionToken));
				if (SmartFox.IsConnected)
				{
                    Game.NetworkChecker.CheckConnect = true;
                    Game.ServerEventSystem.Rise(ServerEvent.OnConnection, null);
                }
			}
			else
			{
				Debug.Log(string.Format("Connection failed: Code: {0} --- Message: {1}", evt.Params["errorCode"],
					evt.Params["errorMessage"]));
                Disconnect();
				Game.ServerEventSystem.Rise(ServerEvent.OnConnectionError, null);
			}
		}

		private static void OnConfigLoad(BaseEvent evt)
		{
			Debug.Log("smartFox OnConfigLoad");
			// After an external config loads, any current connection is dropped and a new one is
			// opened to the config's host and port.
			Disconnect();

			_smartFox.Connect(_smartFox.Config.Host, _smartFox.Config.Port);
		}

		public static void RequestLogin()
		{
			const string zoneName = "selrizo-lobby";
			Debug.LogFormat("ServerConnection.RequestLogin, zoneName {0}", zoneName);
			// The user name and password are empty. The login data travels in the params object
			// built by the protocol, into the fixed lobby zone.
			LoginRequest loginRequest = new LoginRequest(string.Empty, string.Empty, zoneName, Game.ServerEventSystem.Protocol.GetLoginRequest());
			_smartFox.Send(loginRequest);
		}

		public static void Disconnect()
		{
            Debug.Log("ServerConnection.Disconnect");
			if (_smartFox != null && _smartFox.IsConnected)
			{
				// Listeners are removed before disconnecting, so this client raises no further
				// events here. Only a later Init registers handlers again, on a new client.
				_smartFox.RemoveAllEventListeners();
				_smartFox.Disconnect();
				_smartFox.HandleClientDisconnection("application_quit");
                Debug.Log("Disconnect");
			}
		}

		/// <summary>
		/// How many recent ack ids are remembered. When a 65th id is added, the oldest is dropped.
		/// </summary>
		private const int MaxPushIdCount = 64;
		
		/// <summary>
		/// Oldest first, which lets the trim loop remove from the front.
		/// </summary>
		private static LinkedList<long> _lastPushIDs = new LinkedList<long>();


		private static void OnExtensionResponse(BaseEvent baseEvent)
		{
			string cmd = (string)baseEvent.Params["cmd"];
			SFSObject eparams = (SFSObject)baseEvent.Params["params"];

			long ack = 0;
			if (eparams.ContainsKey("ack"))
			{
				ack = eparams.GetLong("ack");
                Debug.Log("<color=white>ack</color> id = " + ack);
			}

			// An ack of 0, or a missing ack, skips both deduplication and delivery confirmation.
			if (ack > 0)
			{
				// A repeated ack returns before confirming again and before decoding, so the
				// duplicate push is dropped entirely. The scan is linear but bounded by 64.
				if (_lastPushIDs.Contains(ack) == true)
				{
				    Debug.LogWarning("Push with id = " + ack + " already processed!");
					return;
				}

				Debug.Log("<color=white>confirm_delivery</color> id = " + ack);
				// Delivery is confirmed before the payload is decoded or handled.
				_smartFox.Send(new ExtensionRequest("confirm_delivery", Game.ServerEventSystem.Protocol.GetCommonInt64(ack)));
				_lastPushIDs.AddLast(ack);

				while (_lastPushIDs.Count > MaxPushIdCount) _lastPushIDs.RemoveFirst();
			}

			SFSProtocolResponse decodedResponse = Game.ServerEventSystem.Protocol.DecodeResponse(eparams);
			if (decodedResponse.Code == RequestErrorCode.Ok)
			{
				// Hash codes are compared instead of strings. The result only keeps ping responses
				// out of the log.
				if (cmd.GetHashCode() != _ping)
				{
					Debug.Log(cmd + " Response OK");
				}
                
				SetComandFromServer(cmd, eparams);
			}
			else
			{
                if (cmd.GetHashCode() != _ping)
				{
					Debug.Log(cmd + " Response error");
				}

				SetComandFromServer(cmd, eparams, true, decodedResponse);
			}
		}

		private static void SetComandFromServer(string cmd, SFSObject eparams, bool error = false, SFSProtocolResponse response = null)
		{
			// Takes the first configured command whose CMD equals cmd exactly.
			ServerCMD newCmd = Game.ServerCMDs.Commands.Find(item => item.CMD == cmd);

			if (newCmd == null)
			{
                Debug.LogWarning("Server response for unknown command - " + cmd);
			}
			else
			{
				if (error == false)
				{
					object args = null;

					if (!string.IsNullOrEmpty(newCmd.Class))
					{
						// The type is looked up by full name, first in the assembly holding
						// selrizo.SocialAccounts and then in the one holding Int32Value.
						System.Type t = _assembly1.GetType(newCmd.Class);
						if (t == null)
						{
              				t = _assembly2.GetType(newCmd.Class);
						}
                        
						byte[] data = null;
						// On WebGL the payload arrives as a base64 string under "w", and elsewhere
						// as a byte array under "b".
						if (Application.platform == RuntimePlatform.WebGLPlayer)
						{
							string base64Str = eparams.GetUtfString("w");
							if (!string.IsNullOrEmpty(base64Str))
							{
								data = Convert.FromBase64String(base64Str);
							}
                            else
							{
							    Debug.Log(cmd + " response string IsNullOrEmpty");
							}
						}
						else
						{
							ByteArray byteArray = eparams.GetByteArray("b");
							if (byteArray != null)
							{
								data = byteArray.Bytes;
							}
						}
						
						if (data != null)
						{
							// The message type needs a public parameterless constructor. Without
							// one a popup shows the type name and args stays null.
							var constructorInfo = t.GetConstructor(System.Type.EmptyTypes);
							if (constructorInfo == null)
							{
								UIManager.WindowsManager.OpenPopup<UIManager.PopupInfoWindow>("constructorInfo == null " + t, null, true, false, ResourceNames.NoSound);
							}
							else
							{
							    IMessage ss = constructorInfo.Invoke(null) as IMessage;
								ss.MergeFrom(data);
								args = ss;
							}
                        }
                        else
                        {
							if (t != null)
							{
								// With no payload, a default instance is still passed so handlers
								// receive an object of the expected type.
								args = Activator.CreateInstance(t);
							}
							Debug.Log(cmd + " response dont have data");
						}
					}

					// ResponseOk is raised only with a non-null args. The command's own OkResponse
					// is always raised, possibly with null.
					if (args != null)
					{
						Game.ServerEventSystem.Rise(ServerEvent.ResponseOk, args);
					}
					Game.ServerEventSystem.Rise(newCmd.OkResponse, args);
				}
				else if (newCmd.ErrorResponse > 0)
				{
				    Game.ServerEventSystem.Rise(newCmd.ErrorResponse, response);
				}
				else
				{
					Debug.LogWarning("unknown server error at " + cmd + ", response.Code " + response.Code + ", response.Message " + response.Message);
					Game.Preloader.Hide();
					UIManager.WindowsManager.OpenPopup<UIManager.PopupInfoWindow>("something_goes_wrong", Game.Reinit.StartReinit, false, true, ResourceNames.NopeSound);
				}
			}
		}

        /// <summary>
        /// Unlike Disconnect, this does not check IsConnected or remove the listeners, and it also
        /// clears the network checker's flag.
        /// </summary>
        public static void OnApplicationQuit()
		{
			if (_smartFox != null)
			{
				_smartFox.Disconnect();
				Debug.Log("smartFox.Disconnect()");
				Game.NetworkChecker.CheckConnect = false;
			}
		}

		/// <summary>
		/// The hash of "ping" is computed once, for the comparisons in OnExtensionResponse.
		/// </summary>
		private static readonly int _ping = "ping".GetHashCode();

		private static System.Reflection.Assembly _assembly1 = typeof(selrizo.SocialAccounts).Assembly;
		private static System.Reflection.Assembly _assembly2 = typeof(Int32Value).Assembly;
	}
}
