/*
 * Lazily loads the single T asset on the first read of Instance and caches it statically; the
 * asset is found through the ResourceNames member named like T's class.
 */
using System;
using UnityEngine;

public abstract class ScriptableSingleton<T> : ScriptableObject where T : ScriptableObject
{
    protected ScriptableSingleton()
    {
    }

    private static T _instance;

    /// <summary>
    /// Get the root singleton
    /// </summary>
    public static T Instance
    {
        get
        {
            if (!_instance)
            {
                ResourceNames rn = (ResourceNames) Enum.Parse(typeof(ResourceNames), typeof(T).Name);
                _instance = Game.AssetsManager.GetResource<T>(rn);
            }
            return _instance;
        }
    }
}
