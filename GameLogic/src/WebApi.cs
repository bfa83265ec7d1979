using UnityEngine;

/// <summary>
/// Base of the web API singletons: each lives on its own object that survives scene loads.
/// </summary>
public abstract class WebApi : MonoBehaviour
{
    /// <summary>
    /// Creates the object of an API and initialises it.
    /// </summary>
    protected static T Init<T>() where T : WebApi
    {
        var api = new GameObject(typeof(T).Name).AddComponent<T>();
        DontDestroyOnLoad(api.gameObject);
        api.Init();
        return api;
    }

    protected abstract void Init();
}
