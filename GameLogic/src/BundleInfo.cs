/*
 * Name-and-size records that BundlesManager reads from info.json with JsonUtility. GetSize finds
 * the first record with an exact name match and returns 0 when none matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BundleInfo
{
    public string Name;

    public long Size;
}
[Serializable]
public class BundlesInfo
{
    /// <summary>
    /// Public and serialized so JsonUtility fills it from the JSON key "_list".
    /// </summary>
    [SerializeField]
    public List<BundleInfo> _list = new List<BundleInfo>();

    public void AddInfo(string name, long size)
    {
        _list.Add(new BundleInfo() { Name = name, Size = size });
    }

    public long GetSize(string name)
    {
        var res = _list.Find(i => i.Name == name);
        if (res != null)
            return res.Size;

        return 0;
    }
}
