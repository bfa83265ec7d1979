// Unity stand-in: asset bundles. No real bundle can be read here: the stand-in's bundle file is text,
// one asset name a line, and each asset loads as a blank placeholder of the asked kind (Resources).
// A manifest bundle's lines are the bundles it lists, each a name with an optional hash after a
// space. Caching remembers which bundle versions were downloaded, until ClearCache.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public struct Hash128 : IEquatable<Hash128>
    {
        readonly string _hex;

        Hash128(string hex)
        {
            _hex = hex;
        }

        /// <summary>
        /// Any text is kept, lowercased, with no check that it is hex, where Unity reads it into
        /// 128 bits; so ToString gives back the parsed text as it is, which is not always 32
        /// digits.
        /// </summary>
        public static Hash128 Parse(string hashString)
        {
            return new Hash128((hashString ?? "").ToLowerInvariant());
        }

        /// <summary>A hash made from the text, for a bundle listed without one.</summary>
        internal static Hash128 Compute(string text)
        {
            uint a = (uint)Animator.StringToHash(text), b = (uint)Animator.StringToHash(text + "#");
            return new Hash128(a.ToString("x8") + b.ToString("x8") + a.ToString("x8") + b.ToString("x8"));
        }

        public bool isValid { get { return !string.IsNullOrEmpty(_hex) && _hex.Any(c => c != '0'); } }

        public bool Equals(Hash128 other) { return (_hex ?? "") == (other._hex ?? ""); }
        public override bool Equals(object obj) { return obj is Hash128 && Equals((Hash128)obj); }
        public override int GetHashCode() { return (_hex ?? "").GetHashCode(); }
        public static bool operator ==(Hash128 a, Hash128 b) { return a.Equals(b); }
        public static bool operator !=(Hash128 a, Hash128 b) { return !a.Equals(b); }
        public override string ToString() { return string.IsNullOrEmpty(_hex) ? new string('0', 32) : _hex; }
    }

    public class AssetBundle : Object
    {
        readonly List<string> _assetNames;
        readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>();

        internal AssetBundle(byte[] data)
        {
            _assetNames = new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF')
                .Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
        }

        public bool Contains(string name)
        {
            return _assetNames.Any(a => a == name || a.Split(' ')[0] == name);
        }


        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name, typeof(T)) as T;
        }

        public Object LoadAsset(string name, Type type)
        {
            if (type == typeof(AssetBundleManifest)) return new AssetBundleManifest(_assetNames) { name = name };
            string key = type.FullName + ":" + name;
            Object asset;
            if (_loaded.TryGetValue(key, out asset) && asset) return asset;
            asset = Resources.NewPlaceholder(name, type);
            if (asset != null) _loaded[key] = asset;
            return asset;
        }

        /// <summary>
        /// The request is already done when it is returned, with the asset loaded in this call,
        /// where Unity's asynchronous load finishes on a later frame.
        /// </summary>
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object
        {
            return new AssetBundleRequest(LoadAsset<T>(name));
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object asset in _loaded.Values) DestroyImmediate(asset);
            _loaded.Clear();
            DestroyImmediate(this);
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest(Object asset)
        {
            this.asset = asset;
            isDone = true;
        }

        public Object asset { get; }
    }

    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, Hash128> _bundles = new Dictionary<string, Hash128>();

        internal AssetBundleManifest(IEnumerable<string> lines)
        {
            foreach (string line in lines)
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                _bundles[parts[0]] = parts.Length > 1 ? Hash128.Parse(parts[1]) : Hash128.Compute(parts[0]);
            }
        }

        public string[] GetAllAssetBundles()
        {
            return _bundles.Keys.ToArray();
        }

        public Hash128 GetAssetBundleHash(string assetBundleName)
        {
            Hash128 hash;
            return _bundles.TryGetValue(assetBundleName, out hash) ? hash : new Hash128();
        }
    }

    public static class Caching
    {
        static readonly HashSet<string> _cached = new HashSet<string>();

        public static bool ready { get { return true; } }

        static string Key(string url, Hash128 hash)
        {
            return url.Split('?')[0] + "#" + hash;
        }

        internal static void Store(string url, Hash128 hash)
        {
            if (hash.isValid) _cached.Add(Key(url, hash));
        }

        public static bool IsVersionCached(string url, Hash128 hash)
        {
            return _cached.Contains(Key(url, hash));
        }

        /// <summary>
        /// Always reports success, where Unity's returns false when a cached bundle is still in
        /// use.
        /// </summary>
        public static bool ClearCache()
        {
            _cached.Clear();
            return true;
        }
    }
}
