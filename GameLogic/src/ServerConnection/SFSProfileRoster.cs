using UnityEngine;

namespace ServerConnection
{
    /// <summary>
    /// Contact details of the manager that this device keeps for the support desk.
    /// </summary>
    public class SFSProfileRoster
    {
        private const string EMAIL_PREF_KEY = "profileEmail";

        /// <summary>
        /// Empty when the manager has given no e-mail on this device.
        /// </summary>
        public string GetEmail()
        {
            return PlayerPrefs.GetString(EMAIL_PREF_KEY, string.Empty);
        }
    }
}
