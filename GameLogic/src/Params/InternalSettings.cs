/*
 * Holds settings read with JsonUtility from a TextAsset resource: general settings, key-value
 * server entries and paths. The general config URL is built by replacing "SERVER_PATH" in
 * Paths.GeneralConfig with the server entry whose key equals DefaultBalancerKey.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;

namespace Params
{
    [Serializable]
    public class InternalSettings
    {
        [Serializable]
        public class KeyValue
        {
            public string Key;
            public string Value;
        }

        public Settings Settings;
        public List<KeyValue> ServerConfigFolder;
        public Paths Paths;

        public string GetGeneralConfigURL
        {
            get { return Paths.GeneralConfig.Replace("SERVER_PATH", GetServer(Settings.DefaultBalancerKey)); }
        }

        public static InternalSettings CreateFromJson()
        {
            TextAsset asset = Game.AssetsManager.GetResource<TextAsset>(ResourceNames.InternalSettings);
            return JsonUtility.FromJson<InternalSettings>(asset.text);
        }

        private string GetServer(string key)
        {
            // Uses the first entry whose key matches, so a matching entry must exist.
            return ServerConfigFolder.Find(a => a.Key.Equals(key)).Value;
        }
    }
}
