/*
 * Keeps a per-device login identifier, held in the iOS keychain on iPhone and in PlayerPrefs on
 * other platforms, and builds a Facebook access-token string when not running on WebGL. Reads
 * through DeviceID first check both stores and return an empty string when neither holds a value,
 * while writes and Clear choose the store by platform alone. InitFromProfile copies an account's
 * login into that store.
 */
using UnityEngine;
using selrizo;

namespace ServerConnection
{
    public class AuthManager
    {
        #region Constants
        private const string DEVICE_ID_PREF_KEY = "deviceID";
        #endregion

        #region Fields
        private bool _useGameCenter;
        private bool _useGooglePlay;
        #endregion

        #region Constructor
        public AuthManager()
            : base()
        {
            ;
        }
        #endregion

        #region Properties
        public string DeviceID
        {
            get { return GetDeviceID(); }
            set { SetDeviceID(value); }
        }
        #endregion

        #region Public
        public void InitFromProfile(Account account)
        {
            DeviceID = account.Login;
        }
        #endregion

        #region Private

        /// <summary>
        /// True when the PlayerPrefs key exists on any platform, or, on iPhone only, when the
        /// keychain yields a non-empty value.
        /// </summary>
        private bool IsRegisteredDevice()
        {
            bool isPrefKeyExists = PlayerPrefs.HasKey(DEVICE_ID_PREF_KEY);
            bool isKeyChainKeyExists = false;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                string checkDeviceId = ReadGuidFromKeyChain();
                if (!string.IsNullOrEmpty(checkDeviceId))
                {
                    isKeyChainKeyExists = true;
                }
            }

            return (isPrefKeyExists || isKeyChainKeyExists);
        }

        private string GetDeviceID()
        {
            string deviceID = string.Empty;

            if (IsRegisteredDevice())
            {
                // On iPhone the keychain is read even when only the PlayerPrefs key made the check
                // pass, so the result there can still be empty.
                deviceID = Application.platform == RuntimePlatform.IPhonePlayer ? 
                    ReadGuidFromKeyChain() : 
                    PlayerPrefs.GetString(DEVICE_ID_PREF_KEY);
            }

            return deviceID;
        }

        private void SetDeviceID(string id)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                WriteGuidToChain(id);
            }
            else
            {
                PlayerPrefs.SetString(DEVICE_ID_PREF_KEY, id);
            }
        }

        /// <summary>
        /// Yields an empty string on WebGL or when Facebook is not logged in; otherwise the token
        /// is wrapped as {"access_token"="&lt;token&gt;"}.
        /// </summary>
        public string GetFaceBookToken()
        {
            string accessToken = string.Empty;
            if (Application.platform != RuntimePlatform.WebGLPlayer)
            {
                if (FacebookHandler.IsLoggedIn)
                {
                    accessToken = string.Format("{{\"access_token\"=\"{0}\"}}", FacebookHandler.AuthToken);
                    Debug.Log("AuthManager: FB token recieved");
                }
                else
                {
                    Debug.Log("AuthManager: FB is not authenticated");
                }
            }

            return accessToken;
        }

        private static void WriteGuidToChain(string id)
        {
            // The entry is keyed by the application identifier.
            KeyChainBinding.SetKeyChainData(Application.identifier, id);
        }

        private static string ReadGuidFromKeyChain()
        {
            string identifier = string.Empty;
            string guid = string.Empty;
            // Both ref arguments are filled by the binding, but only the stored value is returned.
            KeyChainBinding.GetKeyChainData(ref identifier, ref guid);
            return guid;
        }

        public void Clear()
        {
            if (IsRegisteredDevice())
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // The keychain entry is blanked rather than removed, which IsRegisteredDevice
                    // then reads as unregistered unless the PlayerPrefs key also exists.
                    KeyChainBinding.SetKeyChainData(Application.identifier, string.Empty);
                }
                else
                {
                    PlayerPrefs.DeleteKey(DEVICE_ID_PREF_KEY);
                }
            }
        }
        #endregion

    }
}
