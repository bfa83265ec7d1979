// SmartFox 2X client stand-in: the client of the game server stand-in (stubs/GameServer). It talks plain TCP
// in frames (Core/Packet.cs); a reader thread turns what arrives into events, which ProcessEvents raises
// on the caller's thread while ThreadSafeMode is on (the default), or the reader raises at once when off.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Util;

namespace Sfs2X
{
    public class SmartFox
    {
        readonly object _lock = new object();
        readonly Dictionary<string, List<EventListenerDelegate>> _listeners = new Dictionary<string, List<EventListenerDelegate>>();
        readonly Queue<BaseEvent> _events = new Queue<BaseEvent>();

        TcpClient _client;
        Stream _stream;
        // Raised on each Connect and Disconnect, so a reader thread of an older connection stays silent.
        int _generation;
        bool _connecting;
        bool _connected;

        public SmartFox()
        {
            Config = new ConfigData();
            ThreadSafeMode = true;
        }

        /// <summary>
        /// A WebGL build asks for WebSockets; the stand-in connects over TCP all the same.
        /// </summary>
        public SmartFox(UseWebSocket useWebSocket)
            : this()
        {
        }

        public ConfigData Config { get; private set; }
        public string SessionToken { get; private set; }
        public bool ThreadSafeMode { get; set; }
        /// <summary>
        /// This flag is only kept here; this client never falls back to a BlueBox HTTP tunnel, as
        /// the SmartFox 2X client can when a socket connection fails.
        /// </summary>
        public bool UseBlueBox { get; set; }

        public bool IsConnected
        {
            get { lock (_lock) return _connected; }
        }

        public void AddEventListener(string eventType, EventListenerDelegate listener)
        {
            lock (_listeners)
            {
                List<EventListenerDelegate> list;
                if (!_listeners.TryGetValue(eventType, out list))
                {
                    list = new List<EventListenerDelegate>();
                    _listeners.Add(eventType, list);
                }
                list.Add(listener);
            }
        }

        public void RemoveAllEventListeners()
        {
            lock (_listeners)
            {
                _listeners.Clear();
            }
        }

        /// <summary>
        /// Connects in the background; SFSEvent.CONNECTION tells how it went.
        /// </summary>
        public void Connect(string host, int port)
        {
            int generation;
            lock (_lock)
            {
                if (_connected || _connecting)
                {
                    return;
                }
                Config.Host = host;
                Config.Port = port;
                _connecting = true;
                generation = ++_generation;
            }
            var reader = new Thread(() => Run(generation, host, port)) { IsBackground = true, Name = "Sfs2X reader" };
            reader.Start();
        }

        public void Disconnect()
        {
            Close("manual");
        }

        public void HandleClientDisconnection(string reason)
        {
            Close(reason);
        }

        public void Send(BaseRequest request)
        {
            lock (_lock)
            {
                if (!_connected)
                {
                    return;
                }
                try
                {
                    Packet.Write(_stream, request.ToPacket());
                }
                catch (IOException)
                {
                    // The reader thread sees the broken connection and reports it.
                    _client.Close();
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        public void ProcessEvents()
        {
            while (true)
            {
                BaseEvent evt;
                lock (_events)
                {
                    if (_events.Count == 0)
                    {
                        return;
                    }
                    evt = _events.Dequeue();
                }
                Dispatch(evt);
            }
        }

        void Close(string reason)
        {
            lock (_lock)
            {
                bool wasConnected = _connected;
                _generation++;
                _connected = false;
                _connecting = false;
                if (_client != null)
                {
                    _client.Close();
                    _client = null;
                    _stream = null;
                }
                if (!wasConnected)
                {
                    return;
                }
            }
            Raise(SFSEvent.CONNECTION_LOST, "reason", reason);
        }

        void Run(int generation, string host, int port)
        {
            var client = new TcpClient();
            Stream stream;
            try
            {
                client.NoDelay = true;
                client.Connect(host, port);
                stream = client.GetStream();
                var handshake = new SFSObject();
                handshake.PutUtfString(Packet.Action, Packet.Handshake);
                Packet.Write(stream, handshake);
                var reply = Packet.Read(stream);
                if (reply == null || reply.GetUtfString(Packet.Action) != Packet.Handshake)
                {
                    throw new IOException("The server did not answer the handshake");
                }
                lock (_lock)
                {
                    if (generation != _generation)
                    {
                        client.Close();
                        return;
                    }
                    _client = client;
                    _stream = stream;
                    _connecting = false;
                    _connected = true;
                    SessionToken = reply.GetUtfString("tk");
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is InvalidDataException)
            {
                client.Close();
                lock (_lock)
                {
                    if (generation != _generation)
                    {
                        return;
                    }
                    _connecting = false;
                }
                Raise(SFSEvent.CONNECTION, "success", false, "errorCode", (short)1, "errorMessage", e.Message);
                return;
            }
            Raise(SFSEvent.CONNECTION, "success", true);

            try
            {
                SFSObject packet;
                while ((packet = Packet.Read(stream)) != null)
                {
                    Receive(packet);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidDataException)
            {
            }
            lock (_lock)
            {
                if (generation != _generation)
                {
                    return;
                }
                _generation++;
                _connected = false;
                client.Close();
                _client = null;
                _stream = null;
            }
            Raise(SFSEvent.CONNECTION_LOST, "reason", "unknown");
        }

        void Receive(SFSObject packet)
        {
            switch (packet.GetUtfString(Packet.Action))
            {
                case Packet.Login:
                    // Here the data parameter is always an empty SFSObject, while the SmartFox 2X
                    // client passes on whatever custom data the zone's login handler added to its
                    // reply.
                    Raise(SFSEvent.LOGIN, "user", new User(packet.GetInt("id"), packet.GetUtfString("u")), "data", new SFSObject());
                    break;
                case Packet.LoginError:
                    Raise(SFSEvent.LOGIN_ERROR, "errorCode", (short)packet.GetInt("ec"), "errorMessage", packet.GetUtfString("em"));
                    break;
                case Packet.Extension:
                    Raise(SFSEvent.EXTENSION_RESPONSE, "cmd", packet.GetUtfString("c"), "params", (SFSObject)packet.GetSFSObject("p"));
                    break;
            }
        }

        void Raise(string type, params object[] args)
        {
            var parameters = new Dictionary<string, object>();
            for (int i = 0; i < args.Length; i += 2)
            {
                parameters[(string)args[i]] = args[i + 1];
            }
            var evt = new SFSEvent(type, parameters);
            if (ThreadSafeMode)
            {
                lock (_events)
                {
                    _events.Enqueue(evt);
                }
            }
            else
            {
                Dispatch(evt);
            }
        }

        void Dispatch(BaseEvent evt)
        {
            EventListenerDelegate[] listeners;
            lock (_listeners)
            {
                List<EventListenerDelegate> list;
                if (!_listeners.TryGetValue(evt.Type, out list))
                {
                    return;
                }
                listeners = list.ToArray();
            }
            foreach (var listener in listeners)
            {
                listener(evt);
            }
        }
    }
}
