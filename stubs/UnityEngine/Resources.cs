// Unity stand-in: Resources.Load reads Resources/<path>.<ext> beside the running program. A TextAsset
// comes from a text or binary file, a ScriptableObject from <path>.json through JsonUtility's rules.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly string[] TextExtensions = { ".txt", ".json", ".xml", ".bytes", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        static readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>();

        static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            Object asset;
            if (_loaded.TryGetValue(key, out asset) && asset) return asset;
            string file = FindFile(path, systemTypeInstance);
            if (file == null) return null;
            asset = FromFile(file, systemTypeInstance);
            if (asset == null) return null;
            asset.name = Path.GetFileNameWithoutExtension(file);
            _loaded[key] = asset;
            return asset;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string folder = Path.Combine(Root, path);
            if (!Directory.Exists(folder)) return new T[0];
            return Directory.GetFiles(folder)
                .OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => Path.Combine(path, Path.GetFileNameWithoutExtension(f)).Replace('\\', '/'))
                .Distinct()
                .Select(Load<T>)
                .Where(a => a != null)
                .ToArray();
        }

        public static void UnloadAsset(Object assetToUnload)
        {
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            var operation = new AsyncOperation();
            operation.isDone = true;
            return operation;
        }

        static string FindFile(string path, Type type)
        {
            string basePath = Path.Combine(Root, path);
            string directory = Path.GetDirectoryName(basePath);
            if (!Directory.Exists(directory)) return null;
            string stem = Path.GetFileName(basePath);
            IEnumerable<string> files = Directory.GetFiles(directory).Where(f => Path.GetFileNameWithoutExtension(f) == stem);
            if (typeof(ScriptableObject).IsAssignableFrom(type)) files = files.Where(f => f.EndsWith(".json"));
            else if (typeof(TextAsset).IsAssignableFrom(type)) files = files.Where(f => TextExtensions.Contains(Path.GetExtension(f)));
            return files.OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
        }

        static Object FromFile(string file, Type type)
        {
            if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
            {
                ScriptableObject asset = ScriptableObject.Construct(type);
                JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset);
                asset.Loaded();
                return asset;
            }
            if (type.IsAssignableFrom(typeof(TextAsset)) && TextExtensions.Contains(Path.GetExtension(file)))
                return new TextAsset(File.ReadAllBytes(file));
            return null;
        }
    }
}
