using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Loads prefabs and resources by the paths that Ways gives them: from a downloaded bundle when one
/// holds the asset, else from Resources. A prefab that neither holds is made as a blank one, kept
/// under an inactive holder: it carries the component named like the last part of its path (the
/// main component of such a prefab) or the one it is asked for.
/// </summary>
public class AssetsManager
{
    private readonly Ways _ways;
    private readonly BundlesManager _bundlesManager;

    private readonly Dictionary<string, GameObject> _prefabs = new Dictionary<string, GameObject>();
    private static readonly Dictionary<string, Type[]> _componentTypes = new Dictionary<string, Type[]>();
    private GameObject _blankPrefabsHolder;

    public AssetsManager(Ways ways, BundlesManager bundlesManager)
    {
        _ways = ways;
        _bundlesManager = bundlesManager;
    }

    public GameObject AddObject(PrefabNames name, Transform parent = null)
    {
        return Instantiate(GetPrefab(name), parent);
    }

    public T AddObject<T>(PrefabNames name, Transform parent = null) where T : Component
    {
        return InstantiateComponent(GetPrefab<T>(name), parent);
    }

    public GameObject AddObject(ResourceNames folder, string name, Transform parent = null)
    {
        return Instantiate(GetPrefabByPath(GetPath(folder, name), null), parent);
    }

    public T AddObject<T>(ResourceNames folder, string name, Transform parent = null) where T : Component
    {
        return InstantiateComponent(GetPrefabComponent<T>(GetPath(folder, name)), parent);
    }

    public GameObject GetPrefab(PrefabNames name)
    {
        return GetPrefabByPath(_ways.GetPath(name), null);
    }

    public T GetPrefab<T>(PrefabNames name) where T : Component
    {
        return GetPrefabComponent<T>(_ways.GetPath(name));
    }

    /// <summary>
    /// fileName, extension included, names a file in the resource's folder; without it the
    /// resource is the path itself.
    /// </summary>
    public T GetResource<T>(ResourceNames name, string fileName = null) where T : Object
    {
        string path = GetPath(name, fileName);
        if (path == null) return null;

        if (typeof(T) == typeof(GameObject))
        {
            return GetPrefabByPath(path, null) as T;
        }
        if (typeof(Component).IsAssignableFrom(typeof(T)))
        {
            return GetPrefabByPath(path, typeof(T)).GetComponent(typeof(T)) as T;
        }

        T asset = Load<T>(path);
        if (asset == null)
        {
            Debug.LogWarning("Resource not found: " + path);
        }
        return asset;
    }

    public T[] GetAllResources<T>(ResourceNames name) where T : Object
    {
        string path = _ways.GetPath(name);
        return path == null ? new T[0] : Resources.LoadAll<T>(path);
    }

    private string GetPath(ResourceNames name, string fileName)
    {
        string path = _ways.GetPath(name);
        if (path == null || string.IsNullOrEmpty(fileName)) return path;
        return path + "/" + fileName;
    }

    private T Load<T>(string path) where T : Object
    {
        if (_bundlesManager != null)
        {
            T asset = _bundlesManager.GetAssetObject<T>(System.IO.Path.GetFileName(path));
            if (asset != null) return asset;
        }
        // Resources paths go without the file extension.
        string file = System.IO.Path.GetFileName(path);
        int dot = file.LastIndexOf('.');
        return Resources.Load<T>(dot > 0 ? path.Substring(0, path.Length - file.Length + dot) : path);
    }

    private T GetPrefabComponent<T>(string path) where T : Component
    {
        GameObject prefab = GetPrefabByPath(path, typeof(T));
        return prefab == null ? null : prefab.GetComponent<T>();
    }

    /// <summary>
    /// A blank prefab gets the component named like it (its main one) or else the asked one, as long
    /// as that is no abstract type.
    /// </summary>
    private GameObject GetPrefabByPath(string path, Type component)
    {
        if (path == null) return null;

        GameObject prefab;
        if (!_prefabs.TryGetValue(path, out prefab) || prefab == null)
        {
            prefab = Load<GameObject>(path) ?? CreateBlankPrefab(path);
            _prefabs[path] = prefab;
        }

        if (component == null || prefab.GetComponent(component) == null)
        {
            Type main = FindComponentType(System.IO.Path.GetFileNameWithoutExtension(path), component)
                        ?? (component != null && !component.IsAbstract ? component : null);
            if (main != null && prefab.GetComponent(main) == null)
            {
                prefab.AddComponent(main);
            }
        }
        return prefab;
    }

    private GameObject CreateBlankPrefab(string path)
    {
        if (_blankPrefabsHolder == null)
        {
            // Inactive, so its prefabs get no messages; instances made from them do.
            _blankPrefabsHolder = new GameObject("BlankPrefabs");
            _blankPrefabsHolder.SetActive(false);
            Object.DontDestroyOnLoad(_blankPrefabsHolder);
        }

        var prefab = new GameObject(System.IO.Path.GetFileNameWithoutExtension(path));
        prefab.transform.SetParent(_blankPrefabsHolder.transform, false);
        return prefab;
    }

    /// <summary>
    /// The component class named like the prefab; when one is asked for, only a class that is one
    /// of it counts.
    /// </summary>
    private static Type FindComponentType(string name, Type component)
    {
        Type[] types;
        if (!_componentTypes.TryGetValue(name, out types))
        {
            types = typeof(AssetsManager).Assembly.GetTypes()
                .Where(t => t.Name == name && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
                .ToArray();
            _componentTypes.Add(name, types);
        }
        return types.FirstOrDefault(t => component == null || component.IsAssignableFrom(t));
    }

    private static GameObject Instantiate(GameObject prefab, Transform parent)
    {
        return prefab == null ? null : Object.Instantiate(prefab, parent);
    }

    private static T InstantiateComponent<T>(T prefab, Transform parent) where T : Component
    {
        return prefab == null ? null : Object.Instantiate(prefab, parent);
    }
}
