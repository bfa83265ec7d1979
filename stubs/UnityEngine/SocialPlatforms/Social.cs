// Unity stand-in: the Social API (Game Center, Google Play Games). A desktop player has no such
// service: signing in fails, the local user stays signed out, and achievement reports fail.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        void Authenticate(Action<bool> callback);
    }

    sealed class LocalUser : ILocalUser
    {
        public bool authenticated { get { return false; } }
        public string userName { get { return string.Empty; } }

        public void Authenticate(Action<bool> callback)
        {
            if (callback != null) callback(false);
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        static readonly SocialPlatforms.ILocalUser _localUser = new SocialPlatforms.LocalUser();

        public static SocialPlatforms.ILocalUser localUser { get { return _localUser; } }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (callback != null) callback(false);
        }
    }
}
