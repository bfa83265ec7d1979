// Helpshift support SDK stand-in: installation, the signed-in user, the language and the FAQ screen. There is
// no support desk here: the calls keep their values so that they can be read back, and the FAQ screen only
// counts how often it was asked for.
using System.Collections.Generic;

namespace Helpshift
{
    public class HelpshiftSdk
    {
        static HelpshiftSdk _instance;

        HelpshiftSdk()
        {
        }

        public static HelpshiftSdk GetInstance()
        {
            return _instance ?? (_instance = new HelpshiftSdk());
        }

        public bool IsInstalled { get; private set; }
        public string PlatformId { get; private set; }
        public string Domain { get; private set; }
        public string Language { get; private set; }
        /// <summary>The signed-in user's data; null while nobody is signed in.</summary>
        public IDictionary<string, string> User { get; private set; }
        public int FaqShownCount { get; private set; }

        public void Install(string platformId, string domain, IDictionary<string, object> config = null)
        {
            PlatformId = platformId;
            Domain = domain;
            IsInstalled = true;
        }

        public void Login(IDictionary<string, string> userData)
        {
            User = new Dictionary<string, string>(userData);
        }

        public void Logout()
        {
            User = null;
        }

        public void SetLanguage(string language)
        {
            Language = language;
        }

        public void ShowFAQs(IDictionary<string, object> config = null)
        {
            FaqShownCount++;
        }
    }
}
