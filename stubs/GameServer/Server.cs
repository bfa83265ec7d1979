// Game server stand-in: listens on the host and port of its settings, logs clients in to the zone (one
// in-memory Profile per login), and answers each extension command through the handler registered for
// its name ([Command] methods of this assembly, or Handle at run time). A command with no handler is refused
// (BadRequest).
// In a test: var server = new Server(new ServerSettings { Port = 0 }); server.Start(); ... server.Port ...
// server.Stop().
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace GameServer
{
    public class Server : IDisposable
    {
        public const int Ok = (int)common.RequestErrorCode.Ok;
        public const int BadRequest = (int)selrizo.RejectedReason.BadRequest;
        public const string ConfirmDelivery = "confirm_delivery";
        /// <summary>The login parameter that carries the client's login id (its device id).</summary>
        public const string DeviceIdParam = "deviceId";
        /// <summary>The login parameter that carries the client's common.AuthType, as an int.</summary>
        public const string AuthTypeParam = "authType";

        class Handler
        {
            public System.Type RequestType;
            public Func<IMessage, Profile, IMessage> Run;
        }

        readonly ServerSettings _settings;
        readonly object _sync = new object();
        readonly Dictionary<string, Handler> _handlers = new Dictionary<string, Handler>();
        readonly Dictionary<string, Profile> _profiles = new Dictionary<string, Profile>();
        readonly List<Session> _sessions = new List<Session>();
        TcpListener _listener;
        Thread _acceptThread;
        Timer _resendTimer;
        long _lastProfileId;
        int _lastUserId;

        public Server(ServerSettings settings)
        {
            _settings = settings;
            Commands = new CommandTable(settings.ServerCMDsPath);
            foreach (var method in typeof(Server).Assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            {
                var command = method.GetCustomAttribute<CommandAttribute>();
                if (command != null)
                {
                    var handlerMethod = method;
                    _handlers[command.Cmd] = new Handler
                    {
                        RequestType = method.GetParameters()[0].ParameterType,
                        Run = (request, profile) => (IMessage)handlerMethod.Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { request, profile }, null)
                    };
                }
            }
        }

        public CommandTable Commands { get; private set; }
        /// <summary>The settings it runs with; the old version's and the testers' logins are read at each login.</summary>
        public ServerSettings Settings
        {
            get { return _settings; }
        }
        /// <summary>Where the server reports what it does; null keeps it quiet.</summary>
        public Action<string> Log { get; set; }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            _listener = new TcpListener(IPAddress.Parse(_settings.Host), _settings.Port);
            _listener.Start();
            _acceptThread = new Thread(Accept) { IsBackground = true, Name = "GameServer accept" };
            _acceptThread.Start();
            int period = Math.Max(50, _settings.PushResendMilliseconds / 2);
            _resendTimer = new Timer(_ => ResendPending(), null, period, period);
        }

        public void Stop()
        {
            if (_listener == null)
            {
                return;
            }
            _resendTimer.Dispose();
            _listener.Stop();
            _acceptThread.Join();
            lock (_sync)
            {
                foreach (var session in _sessions)
                {
                    session.Close();
                }
            }
            _listener = null;
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Registers (or replaces) the handler of a command: it gets the request message decoded from the
        /// request's "b" and the caller's profile, and returns the reply message.
        /// </summary>
        public void Handle<TRequest>(string cmd, Func<TRequest, Profile, IMessage> handler) where TRequest : IMessage, new()
        {
            lock (_sync)
            {
                _handlers[cmd] = new Handler { RequestType = typeof(TRequest), Run = (request, profile) => handler((TRequest)request, profile) };
            }
        }

        public Profile FindProfile(string login)
        {
            lock (_sync)
            {
                Profile profile;
                return _profiles.TryGetValue(login, out profile) ? profile : null;
            }
        }

        /// <summary>Every profile the server holds, in the order of their ids.</summary>
        public List<Profile> Profiles
        {
            get
            {
                lock (_sync)
                {
                    return _profiles.Values.OrderBy(p => p.Id).ToList();
                }
            }
        }

        /// <summary>
        /// Pushes a KickEvent with the reason to the profile's client and closes its connection once the
        /// client confirms it.
        /// </summary>
        public void Kick(Profile profile, common.KickReason reason)
        {
            lock (_sync)
            {
                var session = profile.Session;
                if (session == null)
                {
                    return;
                }
                profile.Session = null;
                WriteLog("kick " + profile.Login + ": " + reason);
                session.Kick(Commands.CommandFor(typeof(selrizo.KickEvent)), new selrizo.KickEvent { Reason = reason });
            }
        }

        internal void Receive(Session session, SFSObject packet)
        {
            lock (_sync)
            {
                switch (packet.GetUtfString(Packet.Action))
                {
                    case Packet.Handshake:
                        var handshake = new SFSObject();
                        handshake.PutUtfString(Packet.Action, Packet.Handshake);
                        handshake.PutUtfString("tk", session.Token);
                        session.Send(handshake);
                        break;
                    case Packet.Login:
                        Login(session, packet.GetUtfString("z"), packet.GetSFSObject("p"));
                        break;
                    case Packet.Extension:
                        Execute(session, packet.GetUtfString("c"), packet.GetSFSObject("p"));
                        break;
                }
            }
        }

        internal void Remove(Session session)
        {
            lock (_sync)
            {
                _sessions.Remove(session);
                if (session.Profile != null && session.Profile.Session == session)
                {
                    session.Profile.Session = null;
                    WriteLog("logout " + session.Profile.Login);
                }
            }
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                var session = new Session(this, client);
                lock (_sync)
                {
                    _sessions.Add(session);
                }
                session.Start();
            }
        }

        void Login(Session session, string zone, ISFSObject parameters)
        {
            if (zone != _settings.Zone)
            {
                var error = new SFSObject();
                error.PutUtfString(Packet.Action, Packet.LoginError);
                // The server's own refusal, before the game's login handler: no game error code
                // leads its message.
                error.PutInt("ec", BadRequest);
                error.PutUtfString("em", "Unknown zone " + zone);
                session.Send(error);
                return;
            }

            // A client with no login id yet gets a new profile under a new one.
            parameters = parameters ?? new SFSObject();
            string login = parameters.GetUtfString(DeviceIdParam);
            if (string.IsNullOrEmpty(login))
            {
                login = Guid.NewGuid().ToString();
            }
            Profile profile;
            if (!_profiles.TryGetValue(login, out profile))
            {
                profile = new Profile(this, login, ++_lastProfileId, (common.AuthType)parameters.GetInt(AuthTypeParam));
                _profiles.Add(login, profile);
            }
            if (profile.Session != null && profile.Session != session)
            {
                Kick(profile, common.KickReason.AnotherSessionLogin);
            }
            profile.Session = session;
            session.Profile = profile;
            WriteLog("login " + login);

            var reply = new SFSObject();
            reply.PutUtfString(Packet.Action, Packet.Login);
            reply.PutUtfString("u", login);
            reply.PutInt("id", ++_lastUserId);
            reply.PutUtfString("z", zone);
            session.Send(reply);
        }

        void Execute(Session session, string cmd, ISFSObject parameters)
        {
            var body = parameters == null ? null : parameters.GetByteArray("b");
            var bytes = body == null ? new byte[0] : body.Bytes;
            if (cmd == ConfirmDelivery)
            {
                session.Confirm(Int64Value.Parser.ParseFrom(bytes).Value);
                return;
            }
            // Commands count only after login, and from a kicked session not at all.
            if (session.Profile == null || session.Kicked)
            {
                return;
            }

            Handler handler;
            if (!_handlers.TryGetValue(cmd, out handler))
            {
                WriteLog("no handler for " + cmd);
                session.Reply(cmd, BadRequest, "No handler for " + cmd, null);
                return;
            }
            // What the handler pushes to its caller follows the reply.
            session.HoldPushes();
            try
            {
                var request = (IMessage)Activator.CreateInstance(handler.RequestType);
                request.MergeFrom(bytes);
                session.Reply(cmd, Ok, string.Empty, handler.Run(request, session.Profile));
            }
            catch (CommandError e)
            {
                session.Reply(cmd, e.Code, e.Message, null);
            }
            catch (Exception e)
            {
                WriteLog(cmd + " failed: " + e);
                session.Reply(cmd, BadRequest, e.Message, null);
            }
            finally
            {
                session.SendHeldPushes();
            }
        }

        void ResendPending()
        {
            Session[] sessions;
            lock (_sync)
            {
                sessions = _sessions.ToArray();
                long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                foreach (var profile in _profiles.Values)
                {
                    try
                    {
                        profile.RunDueWork(now);
                    }
                    catch (Exception e)
                    {
                        WriteLog("timed work of " + profile.Login + " failed: " + e);
                    }
                }
            }
            foreach (var session in sessions)
            {
                session.ResendPending(TimeSpan.FromMilliseconds(_settings.PushResendMilliseconds));
            }
        }

        internal void WriteLog(string line)
        {
            var log = Log;
            if (log != null)
            {
                log(line);
            }
        }
    }
}
