// Game server stand-in: the in-memory profile of one login, kept while the server runs.
using System;
using System.Collections.Generic;
using Google.Protobuf;

namespace GameServer
{
    public class Profile
    {
        internal Profile(Server server, string login, long id, common.AuthType authType)
        {
            Server = server;
            Created = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            Login = login;
            Id = id;
            Data = new selrizo.Profile { Account = new selrizo.Account { Login = login, AuthType = authType } };
        }

        /// <summary>The login id the client signs in with (its device id).</summary>
        public string Login { get; private set; }
        public long Id { get; private set; }
        /// <summary>The game profile that the handlers read and change.</summary>
        public selrizo.Profile Data { get; private set; }
        /// <summary>The server that holds the profile, with the other managers' profiles.</summary>
        public Server Server { get; private set; }

        /// <summary>When the server made the profile, in milliseconds since 1970 (UTC).</summary>
        public long Created { get; private set; }
        /// <summary>When its last session ended, in milliseconds since 1970 (UTC); 0 before the first.</summary>
        public long LastOnline { get; private set; }

        internal Session Session
        {
            get { return _session; }
            set
            {
                if (_session != null && value == null)
                {
                    LastOnline = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                }
                _session = value;
            }
        }

        Session _session;

        readonly List<KeyValuePair<long, Action>> _work = new List<KeyValuePair<long, Action>>();

        public bool Online
        {
            get { return Session != null; }
        }

        /// <summary>
        /// Pushes a message to the logged-in client under the command cmd; it is sent again until the
        /// client confirms it. Nothing is sent while the profile is offline.
        /// </summary>
        public void Push(string cmd, IMessage message)
        {
            var session = Session;
            if (session != null)
            {
                session.Push(cmd, message);
            }
        }

        /// <summary>
        /// Runs work once the server's clock (milliseconds since 1970, UTC) reaches time: the end of
        /// timed work such as a build. It runs on the server's timer, under the lock that handlers run
        /// under, online or not. It may be armed from outside that lock too (a test's start of a bracket).
        /// </summary>
        public void At(long time, Action work)
        {
            lock (_work)
            {
                _work.Add(new KeyValuePair<long, Action>(time, work));
            }
        }

        /// <summary>Drops the timed work not yet run, as when the club it was for is gone.</summary>
        public void ClearWork()
        {
            lock (_work)
            {
                _work.Clear();
            }
        }

        internal void RunDueWork(long now)
        {
            List<KeyValuePair<long, Action>> due;
            lock (_work)
            {
                due = _work.FindAll(w => w.Key <= now);
                _work.RemoveAll(w => w.Key <= now);
            }
            foreach (var work in due)
            {
                work.Value();
            }
        }
    }
}
