using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Where each prefab and each resource lies, as a path under Resources (or the asset name in a
/// bundle). A resource path may be a folder whose files are asked for by name.
/// </summary>
public class Ways : ScriptableObject
{
    [Serializable]
    public class PrefabWay
    {
        public PrefabNames Name;
        public string Path;
    }

    [Serializable]
    public class ResourceWay
    {
        public ResourceNames Name;
        public string Path;
    }

    [SerializeField] private List<PrefabWay> _prefabs = new List<PrefabWay>();
    [SerializeField] private List<ResourceWay> _resources = new List<ResourceWay>();

    public string GetPath(PrefabNames name)
    {
        var way = _prefabs.Find(w => w.Name == name);
        if (way == null)
        {
            Debug.LogError("Ways: no path for prefab " + name);
            return null;
        }
        return way.Path;
    }

    public string GetPath(ResourceNames name)
    {
        var way = _resources.Find(w => w.Name == name);
        if (way == null)
        {
            Debug.LogError("Ways: no path for resource " + name);
            return null;
        }
        return way.Path;
    }
}
