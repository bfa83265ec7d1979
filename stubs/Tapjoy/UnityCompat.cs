// Tapjoy offerwall SDK stand-in: the plug-in's hooks into the engine, which the plug-in's start-up script in
// the client fills (scene events and queries as wrappers, so the SDK does not depend on Unity's types) and
// the Android binding that it installs. They are kept; nothing here calls them back.
using System;

namespace TapjoyUnity.Internal
{
    public static class ApiBindingAndroid
    {
        public static bool Installed { get; private set; }

        public static void Install()
        {
            Installed = true;
        }
    }
}

namespace TapjoyUnity.Internal.UnityCompat
{
    public sealed class SceneCompat
    {
        public SceneCompat(object scene, bool isValid, int buildIndex, string name, string path)
        {
            Scene = scene;
            IsValid = isValid;
            BuildIndex = buildIndex;
            Name = name;
            Path = path;
        }

        public object Scene { get; private set; }
        public bool IsValid { get; private set; }
        public int BuildIndex { get; private set; }
        public string Name { get; private set; }
        public string Path { get; private set; }
    }

    public static class UnityDependency
    {
        public static Func<int> sceneCount;
        public static Func<SceneCompat> GetActiveScene;
        public static Func<int, SceneCompat> GetSceneAt;
        public static Func<object, string> ToJson;

        /// <summary>The scene that the engine reported active last; null before the first change.</summary>
        public static SceneCompat ActiveScene { get; private set; }

        public static void OnActiveSceneChanged(SceneCompat oldScene, SceneCompat newScene)
        {
            ActiveScene = newScene;
        }

        public static void OnSceneLoaded(SceneCompat scene, int mode)
        {
        }

        public static void OnSceneUnloaded(SceneCompat scene)
        {
        }
    }
}
