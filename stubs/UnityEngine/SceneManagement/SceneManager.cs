// Unity stand-in: scenes. No scene files exist: loading a scene destroys what was not kept with
// DontDestroyOnLoad, makes the new scene active, runs the setup that the program registered for its
// name (EngineLoop.RegisterScene) and raises the scene events. A load happens at the end of the frame.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    internal sealed class SceneData
    {
        static int _nextHandle = 1;
        public readonly int Handle = _nextHandle++;
        public string Name;
        public int BuildIndex;
        public readonly List<GameObject> Roots = new List<GameObject>();
    }

    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public struct Scene
    {
        readonly SceneData _data;

        internal Scene(SceneData data)
        {
            _data = data;
        }

        public string name { get { return _data != null ? _data.Name : null; } }
        /// <summary>
        /// The folder is fixed here, unlike Unity, which gives the scene asset's real path.
        /// </summary>
        public string path { get { return _data != null ? "Assets/Scenes/" + _data.Name + ".unity" : null; } }
        public int buildIndex { get { return _data != null ? _data.BuildIndex : -1; } }
        public int handle { get { return _data != null ? _data.Handle : 0; } }
        public bool isLoaded { get { return _data != null && SceneManager.LoadedScenes().Contains(_data); } }
        public int rootCount { get { return _data != null ? _data.Roots.Count : 0; } }

        public bool IsValid()
        {
            return _data != null;
        }

        public GameObject[] GetRootGameObjects()
        {
            return _data != null ? _data.Roots.ToArray() : new GameObject[0];
        }

        public static bool operator ==(Scene a, Scene b) { return a._data == b._data; }
        public static bool operator !=(Scene a, Scene b) { return a._data != b._data; }
        public override bool Equals(object other) { return other is Scene && (Scene)other == this; }
        public override int GetHashCode() { return handle; }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The program starts in an unnamed scene with build index -1, unlike a Unity player, which
        /// starts in the scene at build index 0.
        /// </summary>
        static readonly List<SceneData> _loaded = new List<SceneData> { new SceneData { Name = "", BuildIndex = -1 } };
        static readonly SceneData _dontDestroyOnLoad = new SceneData { Name = "DontDestroyOnLoad", BuildIndex = -1 };
        static string _pending;
        static LoadSceneMode _pendingMode;

        internal static SceneData ActiveSceneData { get; private set; } = _loaded[0];

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        public static int sceneCount { get { return _loaded.Count; } }

        public static Scene GetActiveScene()
        {
            return new Scene(ActiveSceneData);
        }

        public static Scene GetSceneAt(int index)
        {
            return new Scene(_loaded[index]);
        }

        public static Scene GetSceneByName(string name)
        {
            // Only an exact name matches here, unlike Unity, which also accepts a scene's path.
            return new Scene(_loaded.FirstOrDefault(s => s.Name == name));
        }

        internal static IEnumerable<SceneData> LoadedScenes()
        {
            return _loaded.Concat(new[] { _dontDestroyOnLoad });
        }

        internal static void MoveToDontDestroyOnLoad(GameObject root)
        {
            if (root._sceneData == null || root._sceneData == _dontDestroyOnLoad) return;
            root._sceneData.Roots.Remove(root);
            root._sceneData = _dontDestroyOnLoad;
            _dontDestroyOnLoad.Roots.Add(root);
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (!EngineLoop.SceneSetups.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            _pending = sceneName;
            _pendingMode = mode;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(EngineLoop.SceneOrder[sceneBuildIndex]);
        }

        internal static void LoadPendingScene()
        {
            if (_pending == null) return;
            string name = _pending;
            _pending = null;
            Load(name, _pendingMode);
        }

        static void Load(string sceneName, LoadSceneMode mode)
        {
            SceneData old = ActiveSceneData;
            if (mode == LoadSceneMode.Single)
            {
                foreach (SceneData scene in _loaded.ToList())
                {
                    foreach (GameObject root in scene.Roots.ToList()) Object.DestroyImmediate(root);
                    _loaded.Remove(scene);
                    if (sceneUnloaded != null) sceneUnloaded(new Scene(scene));
                }
            }
            var loaded = new SceneData { Name = sceneName, BuildIndex = EngineLoop.SceneOrder.IndexOf(sceneName) };
            _loaded.Add(loaded);
            SceneData previous = ActiveSceneData;
            ActiveSceneData = loaded;
            EngineLoop.SceneSetups[sceneName]();
            if (mode == LoadSceneMode.Additive) ActiveSceneData = previous;
            else if (activeSceneChanged != null) activeSceneChanged(new Scene(old), new Scene(loaded));
            if (sceneLoaded != null) sceneLoaded(new Scene(loaded), mode);
        }
    }
}
