/*
 * Holds per-session game data: each instance creates its own AuthManager and logs that manager's
 * device ID when constructed.
 */
using SmartFox = Sfs2X.SmartFox;

namespace ServerConnection
{
    public class SFSGameData
    {
        private readonly AuthManager _authManager = new AuthManager();
        
        public SFSGameData()
        {
            UnityEngine.Debug.Log("SFSGameData()");
            UnityEngine.Debug.Log($"DeviceID: {_authManager.DeviceID}");
        }

        public AuthManager AuthManager => _authManager;
    }
}
