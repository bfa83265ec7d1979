/*
 * Downloads the asset bundles for the current platform and branch, keeps them by bundle name, and
 * serves assets from them. StartDownload builds the root URL and starts a coroutine that first
 * fetches the manifest and info.json. It then loads cached bundles at once and downloads uncached
 * blocking bundles with progress reports. After that it fires the done callback, clears both
 * callbacks and downloads the remaining bundles in the background. ClearAll stops every coroutine
 * and unloads every bundle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;


public class BundlesManager : MonoBehaviour
{
    /// <summary>
    /// Uncached bundles named here must finish before done is signaled; other uncached bundles load
    /// after it.
    /// </summary>
    private static readonly HashSet<string> _blockingBundleNames = new HashSet<string>
    {
        "localizations",
        "parameters",
        "sprites",

        "buildings",
        "prefabs_buildings",

		"prefabs_common",
        "prefabs_cups",
    };

    /// <summary>
    /// Built as AssetServer + "Bundles/" + platform + "/" or "/Approve/" + branch + "/", and always
    /// ends with a slash.
    /// </summary>
    private string _bundleRootURL = string.Empty;
    private readonly Dictionary<string, AssetBundle> _dictAssetBundles = new Dictionary<string, AssetBundle>();
    private readonly Queue<string> _blockBundleQueue = new Queue<string>();
    private readonly Queue<string> _asyncBundleQueue = new Queue<string>();

    private Action<string> _onLoadError;
    private Action _onLoadDone;

    private ILoadingProgressListener _progressListener;
    
    private void Awake()
    {
        // Registers this instance as the global bundles manager.
        Game.BundlesManager = this;
    }

    public void StartDownload(Action onLoadDone, Action<string> onLoadError, ILoadingProgressListener listener)
    {
        _bundleRootURL = Game.InternalSettings.Paths.AssetServer + "Bundles/" + Platform() + (
                             ServerConnection.Connect.GeneralParameters.IsApprovalBuild ? "/Approve/" : "/");
        // In the editor, bundles load only when the UseBundles pref is nonzero. Otherwise done is
        // called at once and no coroutine starts.
        if (Application.isEditor)
        {
            if (PlayerPrefs.GetInt("UseBundles", 0) == 0)
            {
                onLoadDone();
                return;
            }

            _bundleRootURL += GameLogic.Utils.GetBranch();
        }
        else
        {
            _bundleRootURL += Game.InternalSettings.Paths.BundlesBranch;
        }

        _bundleRootURL += "/";

        // Uses += so callbacks add up if StartDownload runs again before ClearAll resets them.
        _onLoadError += onLoadError;
        _onLoadDone += onLoadDone;

        _progressListener = listener;
        
        StartCoroutine(LoadManifestAndBundles());
    }

    /// <summary>
    /// Checks the loaded bundles in dictionary order; the first one holding the name is used.
    /// Returns null if no bundle has it.
    /// </summary>
    public AssetBundleRequest GetAssetObjectAsync<T>(string name) where T : UnityEngine.Object
    {
        foreach (var bundle in _dictAssetBundles)
        {
            if (bundle.Value.Contains(name))
                return bundle.Value.LoadAssetAsync<T>(name);
        }

        return null;
    }

    /// <summary>
    /// If the first bundle holding the name cannot load it as T, this logs and returns null without
    /// trying other bundles.
    /// </summary>
    public T GetAssetObject<T>(string name) where T : UnityEngine.Object
    {
        foreach (var bundle in _dictAssetBundles)
        {
            if (bundle.Value.Contains(name))
            {
                T res = bundle.Value.LoadAsset<T>(name);
                if (res == null)
                {
                    Debug.LogError("Asset " + name + " found in bundle but cant load type " + typeof(T) +
                                   ". You must get GameObject for this asset.");
                }

                return res;
            }
        }

        return null;
    }

    public void UnloadUnusedBundle(string name)
    {
        if (_dictAssetBundles.ContainsKey(name))
        {
            // Unload(true) also destroys assets already loaded from that bundle.
            _dictAssetBundles[name].Unload(true);
            _dictAssetBundles.Remove(name);
        }
    }

    public void ClearAll()
    {
        StopAllCoroutines();

        // Removes one key at a time, because the dictionary cannot be changed while it is being
        // enumerated.
        while (_dictAssetBundles.Count > 0)
        {
            UnloadUnusedBundle(_dictAssetBundles.Keys.First());
        }

        _blockBundleQueue.Clear();
        _asyncBundleQueue.Clear();

        _onLoadError = null;
        _onLoadDone = null;
    }

    /// <summary>
    /// Both editors map to the Android folder, and unlisted platforms map to "Unknown".
    /// </summary>
    private static string Platform()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                return "Android";
            case RuntimePlatform.IPhonePlayer:
                return "iOS";
            case RuntimePlatform.WebGLPlayer:
                return "WebGL";
            case RuntimePlatform.WindowsPlayer:
                return "Win";
            case RuntimePlatform.OSXPlayer:
                return "OSX";
            case RuntimePlatform.WindowsEditor:
            case RuntimePlatform.OSXEditor:
                return "Android";
            default:
                return "Unknown";
        }
    }

    /// <summary>
    /// Asks Unity's cache whether this bundle's manifest hash is already stored for the escaped
    /// URL.
    /// </summary>
    private bool IsBundleCached(AssetBundleManifest manif, string bundleName)
    {
        Hash128 hash = manif.GetAssetBundleHash(bundleName);
        string url = Uri.EscapeUriString(_bundleRootURL + bundleName);
        return Caching.IsVersionCached(url, hash);
    }

    private IEnumerator LoadManifestAndBundles()
    {
        Debug.Log("LoadManifest");
        // The timestamp query makes each manifest request URL distinct. GetManifestName uses the
        // branch folder name as the manifest name.
        string manifestURL = Uri.EscapeUriString(_bundleRootURL + GetManifestName() + "?" + Selravex.SelravexUtils.TimeStamp());
		Debug.Log(manifestURL);
        AssetBundleManifest manifest;

        using (UnityWebRequest uwr = UnityWebRequestAssetBundle.GetAssetBundle(manifestURL))
        {
            yield return uwr.SendWebRequest();

            // Both network and HTTP errors report through the error callback and end the
            // coroutine.
            if (uwr.isNetworkError || uwr.isHttpError)
            {
                _onLoadError.InvokeSafe("LoadManifestAndBundles www.error = " + uwr.error);
                yield break;
            }

            var bundle = DownloadHandlerAssetBundle.GetContent(uwr);
            if (bundle == null)
            {
                _onLoadError.InvokeSafe(string.Format("Could not load AssetBundle manifest. URL: {0}", manifestURL));
                yield break;
            }

            // The manifest asset is loaded before its bundle is unloaded; Unload(false) keeps that
            // loaded manifest object usable.
            manifest = bundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            Debug.LogFormat("AssetBundle manifest successfully downloaded. AssetBundle count: {0}",
                manifest.GetAllAssetBundles().Length);
            bundle.Unload(false);
        }

        string infoURL = Uri.EscapeUriString(_bundleRootURL + "info.json?" + Selravex.SelravexUtils.TimeStamp());

        BundlesInfo info;

        using (UnityWebRequest www = UnityWebRequest.Get(infoURL))
        {
            yield return www.SendWebRequest();

            // The info request is checked only through its error string.
            if (!www.error.IsNullOrEmpty())
            {
                _onLoadError.InvokeSafe("LoadBundlesInfo www.error = " + www.error);
                yield break;
            }

            info = JsonUtility.FromJson<BundlesInfo>(www.downloadHandler.text);
        }

        var bundleList = manifest.GetAllAssetBundles();

        // Waits frame by frame until the cache system is ready, before any cache query.
        while (!Caching.ready)
        {
            yield return null;
        }

        // A pending ClearCache pref empties the cache once and resets the flag. It then reports an
        // error asking for a restart, so no bundles load on this run.
        if (PlayerPrefs.GetInt("ClearCache", 0) == 1)
        {
            Debug.Log("CleanCache once");
            Caching.ClearCache();
            PlayerPrefs.SetInt("ClearCache", 0);
            PlayerPrefs.Save();
            _onLoadError.InvokeSafe("Cache clean need restart game !!!!");
            yield break;
        }

        long totalSize = 0;

        // Cached bundles load right here, whether or not they block. Only the sizes of uncached
        // blocking bundles are added to totalSize.
        foreach (string bundleName in bundleList)
        {
            if (IsBundleCached(manifest, bundleName))
            {
                Debug.Log(bundleName + " cached");
                yield return LoadBundle(manifest, bundleName);
            }
            else if (_blockingBundleNames.Contains(bundleName))
            {
                _blockBundleQueue.Enqueue(bundleName);
                totalSize += info.GetSize(bundleName);
            }
            else
            {
                _asyncBundleQueue.Enqueue(bundleName);
            }
        }

        // The count is 1-based, so three blocking bundles report 1/3, 2/3 and 3/3.
        int cnt = 1;
        int total = _blockBundleQueue.Count;
        long downloadedSize = 0;

        foreach (string bundleName in _blockBundleQueue)
        {
            var size = info.GetSize(bundleName);
            _progressListener.SetTotalAndCurrent(cnt, total, totalSize);
            // downloadedSize adds up earlier sizes so reported bytes keep growing. With sizes 100
            // and 50, the second bundle at 40% reports 100 + 50 × 0.4 = 120 of 150.
            yield return LoadBundle(manifest, bundleName, _progressListener, size, downloadedSize);
            cnt++;
            downloadedSize += size;
        }

        // Done fires after the blocking bundles but before the background ones, and the callbacks
        // are then cleared.
        _onLoadDone.InvokeSafe();
        _onLoadDone = null;
        _onLoadError = null;

        foreach (string bundleName in _asyncBundleQueue)
            yield return LoadBundle(manifest, bundleName);
    }

    private IEnumerator LoadBundle(AssetBundleManifest manifest, string bundleName, ILoadingProgressListener listener = null,
        long size = 0, long downloadedSize = 0)
    {
        // Adding the hash as a query gives each bundle version its own URL. GetKeyName strips the
        // query again for the dictionary key.
        string bundleURL = Uri.EscapeUriString(_bundleRootURL + bundleName + "?" + manifest.GetAssetBundleHash(bundleName));
        yield return LoadBundle(bundleURL, manifest.GetAssetBundleHash(bundleName), listener, size, downloadedSize);
    }

    private IEnumerator LoadBundle(string url, Hash128 hash, ILoadingProgressListener loadingListener, long size,
        long downloadedSize)
    {
        string keyName = GetKeyName(url);

        using (UnityWebRequest uwr = UnityWebRequestAssetBundle.GetAssetBundle(url, hash, 0))
        {
            // Not yielded, so the loop below can poll it every frame and report progress.
            uwr.SendWebRequest();

            while (!uwr.isDone)
            {
                // The listener is null for cached and background loads, so only blocking downloads
                // report progress.
                loadingListener?.OnLoadProgress(uwr.downloadProgress, downloadedSize + size * uwr.downloadProgress);

                yield return null;
            }

            if (!uwr.error.IsNullOrEmpty())
            {
                _onLoadError.InvokeSafe("LoadBundle uwr.error = " + uwr.error);
                // Stops every coroutine on this object, including LoadManifestAndBundles, so no
                // more bundles load after a failure.
                StopAllCoroutines();
                yield break;
            }

            // Dictionary.Add throws if the key is already present, so a bundle must be unloaded
            // before it can load again.
            _dictAssetBundles.Add(keyName, DownloadHandlerAssetBundle.GetContent(uwr));
        }
    }

    private string GetManifestName()
    {
        var folders = _bundleRootURL.Split('/');
        // For a root URL ending ".../Bundles/Android/main/", the split ends in "main" then an
        // empty string, so this returns "main".
        return folders[folders.Length - 2];
    }

    private static string GetKeyName(string url)
    {
        // For ".../prefabs_common?abc" the file name is "prefabs_common?abc", and splitting on '?'
        // gives "prefabs_common".
        return url == null ? null : Path.GetFileNameWithoutExtension(url).Split('?')[0];
    }
}
