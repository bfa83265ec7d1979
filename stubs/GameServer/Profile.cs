// Game server stand-in: the in-memory profile of one login, kept while the server runs.
using Google.Protobuf;

namespace GameServer
{
    public class Profile
    {
        internal Profile(string login, long id, common.AuthType authType)
        {
            Login = login;
            Id = id;
            Data = new selrizo.Profile { Account = new selrizo.Account { Login = login, AuthType = authType } };
        }

        /// <summary>The login id the client signs in with (its device id).</summary>
        public string Login { get; private set; }
        public long Id { get; private set; }
        /// <summary>The game profile that the handlers read and change.</summary>
        public selrizo.Profile Data { get; private set; }

        internal Session Session { get; set; }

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
    }
}
