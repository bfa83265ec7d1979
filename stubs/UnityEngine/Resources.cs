// Unity stand-in: Resources.Load reads Resources/<path>.<ext> beside the running program. A TextAsset
// comes from a text or binary file, a ScriptableObject from <path>.json through JsonUtility's rules.
// Art has no files: a prefab (GameObject, or a component asked for on it) is a blank asset
// GameObject outside the scene, one per path, holding what the program registered for that path
// (EngineLoop.RegisterPrefab); a sprite, texture, material, audio clip, font,
// animation clip or controller is a blank placeholder of that kind.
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
            asset = file == null ? null : FromFile(file, systemTypeInstance);
            if (asset != null) asset.name = Path.GetFileNameWithoutExtension(file);
            else asset = Placeholder(path, systemTypeInstance);
            if (asset == null) return null;
            _loaded[key] = asset;
            return asset;
        }

        static readonly Type[] ArtTypes = { typeof(Sprite), typeof(Texture2D), typeof(Material), typeof(AudioClip), typeof(Font), typeof(AnimationClip), typeof(RuntimeAnimatorController), typeof(Shader) };

        /// <summary>The blank stand-in for an art asset at the path, the same prefab for each of its components; null for a data type.</summary>
        static Object Placeholder(string path, Type type)
        {
            if (!IsPrefab(type)) return NewPlaceholder(Path.GetFileName(path), type);
            Object loaded;
            string prefabKey = typeof(GameObject).FullName + ":" + path;
            if (_loaded.TryGetValue(prefabKey, out loaded) && loaded) return PrefabPart((GameObject)loaded, type);
            var prefab = (GameObject)NewPlaceholder(Path.GetFileName(path), typeof(GameObject));
            _loaded[prefabKey] = prefab;
            EngineLoop.SetUpPrefab(path, prefab);
            return PrefabPart(prefab, type);
        }

        static bool IsPrefab(Type type)
        {
            return type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
        }

        static Object PrefabPart(GameObject prefab, Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type)) return prefab;
            if (type.IsAbstract) return prefab.GetComponent(type);
            return prefab.GetComponent(type) ?? prefab.AddComponent(type);
        }

        /// <summary>A new blank art asset of the type (a prefab for a GameObject or a component), or null for a data type.</summary>
        internal static Object NewPlaceholder(string name, Type type)
        {
            if (IsPrefab(type)) return PrefabPart(GameObject.CreateAsset(name), type);
            if (type == typeof(Texture)) type = typeof(Texture2D);
            if (!ArtTypes.Contains(type)) return null;
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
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
