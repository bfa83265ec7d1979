// Game server stand-in: one client connection. Its reader thread hands each frame to the Server; replies and
// pushes go out through Send. Pushes carry an "ack" id and stay pending until the client confirms them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Util;

namespace GameServer
{
    internal class Session
    {
        class PendingPush
        {
            public SFSObject Packet;
            public DateTime SentAt;
        }

        static long _lastAck;

        readonly Server _server;
        readonly TcpClient _client;
        readonly Stream _stream;
        readonly Dictionary<long, PendingPush> _pending = new Dictionary<long, PendingPush>();
        long _kickAck;
        List<SFSObject> _held;

        public Session(Server server, TcpClient client)
        {
            _server = server;
            _client = client;
            _client.NoDelay = true;
            _stream = client.GetStream();
            Token = Guid.NewGuid().ToString("N");
        }

        public string Token { get; private set; }
        public Profile Profile { get; set; }
        public bool Kicked { get; private set; }

        public void Start()
        {
            new Thread(Run) { IsBackground = true, Name = "GameServer session" }.Start();
        }

        public void Close()
        {
            _client.Close();
        }

        public void Send(SFSObject packet)
        {
            lock (_stream)
            {
                try
                {
                    Packet.Write(_stream, packet);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    // The reader thread sees the closed connection and ends the session.
                    _client.Close();
                }
            }
        }

        public void Reply(string cmd, int code, string message, IMessage body)
        {
            Send(Extension(cmd, Params(code, message, body)));
        }

        public long Push(string cmd, IMessage body)
        {
            long ack = Interlocked.Increment(ref _lastAck);
            var parameters = Params(Server.Ok, string.Empty, body);
            parameters.PutLong("ack", ack);
            var packet = Extension(cmd, parameters);
            lock (_pending)
            {
                _pending[ack] = new PendingPush { Packet = packet, SentAt = DateTime.UtcNow };
                if (_held != null)
                {
                    _held.Add(packet);
                    return ack;
                }
            }
            Send(packet);
            return ack;
        }

        /// <summary>Keeps the pushes from now on until SendHeldPushes, so that they follow a reply.</summary>
        public void HoldPushes()
        {
            lock (_pending)
            {
                _held = new List<SFSObject>();
            }
        }

        public void SendHeldPushes()
        {
            List<SFSObject> held;
            lock (_pending)
            {
                held = _held;
                _held = null;
            }
            foreach (var packet in held)
            {
                Send(packet);
            }
        }

        /// <summary>
        /// Pushes the kick; the connection is closed once the client confirms it. The session answers
        /// nothing more.
        /// </summary>
        public void Kick(string cmd, IMessage kickEvent)
        {
            Kicked = true;
            _kickAck = Push(cmd, kickEvent);
        }

        public void Confirm(long ack)
        {
            lock (_pending)
            {
                _pending.Remove(ack);
            }
            if (Kicked && ack == _kickAck)
            {
                Close();
            }
        }

        public void ResendPending(TimeSpan after)
        {
            var due = new List<SFSObject>();
            var now = DateTime.UtcNow;
            lock (_pending)
            {
                foreach (var push in _pending.Values)
                {
                    if (now - push.SentAt >= after)
                    {
                        push.SentAt = now;
                        due.Add(push.Packet);
                    }
                }
            }
            foreach (var packet in due)
            {
                Send(packet);
            }
        }

        /// <summary>
        /// The parameters of every reply and push: result code "c", message "m", protobuf bytes "b".
        /// </summary>
        static SFSObject Params(int code, string message, IMessage body)
        {
            var parameters = new SFSObject();
            parameters.PutInt("c", code);
            parameters.PutUtfString("m", message ?? string.Empty);
            parameters.PutByteArray("b", new ByteArray(body == null ? new byte[0] : body.ToByteArray()));
            return parameters;
        }

        static SFSObject Extension(string cmd, SFSObject parameters)
        {
            var packet = new SFSObject();
            packet.PutUtfString(Packet.Action, Packet.Extension);
            packet.PutUtfString("c", cmd);
            packet.PutSFSObject("p", parameters);
            return packet;
        }

        void Run()
        {
            try
            {
                SFSObject packet;
                while ((packet = Packet.Read(_stream)) != null)
                {
                    _server.Receive(this, packet);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidDataException)
            {
            }
            catch (Exception e)
            {
                _server.WriteLog("session closed on " + e);
            }
            _client.Close();
            _server.Remove(this);
        }
    }
}
