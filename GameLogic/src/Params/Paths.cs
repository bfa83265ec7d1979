/*
 * Serializable URL and branch strings from the internal settings JSON. BundlesManager uses
 * AssetServer and BundlesBranch, and BetaTestPopup opens the Telegram, VK and Facebook pages.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;

namespace Params
{
    [Serializable]
    public class Paths
    {
        public string BundlesBranch;
        public string AssetServer;
        public string GeneralConfig;
        public string Wiki;
        public string Support;
        public string PageVK;
        public string Telegram;
        public string PageFB;
        public string LocalizationConfig;
        public string PlayMarket;
        public string AppStore;
    }
}
