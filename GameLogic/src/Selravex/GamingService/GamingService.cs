using System;
using UnityEngine;

namespace Selravex.GamingService
{
    /// <summary>
    /// The platform's gaming service (Game Center, Google Play Games) through Unity's Social API:
    /// the player's sign-in, account name and achievements.
    /// </summary>
    public class GamingService
    {
        private bool _authenticating;

        public static GamingService GetPlatformGamingService()
        {
            return new GamingService();
        }

        /// <summary>
        /// Signs the player in to the platform's service; a player who declines stays signed out
        /// until the next start.
        /// </summary>
        public void Init()
        {
            if (_authenticating || Social.localUser.authenticated)
            {
                return;
            }
            _authenticating = true;
            Social.localUser.Authenticate(success =>
            {
                _authenticating = false;
                Debug.Log("GamingService: authenticated = " + success);
            });
        }

        public bool IsAutorized()
        {
            return Social.localUser.authenticated;
        }

        public string GetAccount()
        {
            return IsAutorized() ? Social.localUser.userName : string.Empty;
        }

        /// <summary>
        /// Progress is in percent; 100 unlocks the achievement.
        /// </summary>
        public void ReportProgress(string achievementId, double progress, Action<bool> callback)
        {
            Social.ReportProgress(achievementId, progress, callback);
        }
    }
}
