// Unity stand-in: the application as a Linux player; its data folders are beside the running program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            if (logMessageReceived != null) logMessageReceived(condition, stackTrace, type);
        }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return false; } }
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
        public static string persistentDataPath { get { return Path.Combine(Path.GetTempPath(), identifier); } }
        public static string identifier { get; set; } = "com.client.football";
        public static string version { get; set; } = "1.0.0";
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        /// <summary>
        /// The language of the machine's culture, as Unity names it: English where the culture names none,
        /// as the device-locale plug-in answers, and Unknown for a language that Unity does not name.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                if (string.IsNullOrEmpty(language) || language == "iv") return SystemLanguage.English;
                SystemLanguage named;
                // The language's English name, its first word: "Norwegian Bokmål" is Norwegian.
                return Enum.TryParse(CultureInfo.GetCultureInfo(language).EnglishName.Split(' ')[0], out named) ? named : SystemLanguage.Unknown;
            }
        }

        public static void Quit()
        {
            EngineLoop.SendApplicationMessage("OnApplicationQuit");
            QuitRequested = true;
        }

        /// <summary>Set once Quit was called; the program that runs the frames stops on it.</summary>
        public static bool QuitRequested { get; private set; }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
            OpenedURLs.Add(url);
        }

        /// <summary>Stand-in only: the addresses that OpenURL was given, in order; no browser opens them.</summary>
        public static List<string> OpenedURLs { get; } = new List<string>();
    }
}
