/*
 * Connects the Tapjoy internals to Unity once per process. The first Awake installs the Android
 * API binding, forwards scene change, load and unload events, and fills UnityDependency's
 * delegates with scene queries and JSON serialisation. Every scene crossing that boundary is first
 * wrapped into a SceneCompat.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TapjoyUnity.Internal.UnityCompat;

namespace TapjoyUnity.Internal
{
	public sealed class TapjoyUnityInit : MonoBehaviour
	{
		private void Awake()
		{
			// The flag is static, so a second instance or a later scene load cannot register the
			// scene handlers a second time.
			if (!initialized)
			{
				initialized = true;
				ApiBindingAndroid.Install();
				SceneManager.activeSceneChanged += (oldScene, newScene) => UnityDependency.OnActiveSceneChanged(Wrap(oldScene), Wrap(newScene));
				SceneManager.sceneLoaded += (scene, mode) => UnityDependency.OnSceneLoaded(Wrap(scene), (int)mode);
				SceneManager.sceneUnloaded += (scene) => UnityDependency.OnSceneUnloaded(Wrap(scene));
				UnityDependency.sceneCount = () => SceneManager.sceneCount;
                UnityDependency.GetActiveScene = () => Wrap(SceneManager.GetActiveScene());
                UnityDependency.GetSceneAt = index => Wrap(SceneManager.GetSceneAt(index));
                UnityDependency.ToJson = JsonUtility.ToJson;
            }
		}

		/// <summary>
		/// Copies validity, build index, name and path into a SceneCompat so UnityDependency can
		/// use scenes without the Unity Scene type.
		/// </summary>
		private static SceneCompat Wrap(Scene scene)
		{
			return new SceneCompat(scene, scene.IsValid(), scene.buildIndex, scene.name, scene.path);
		}

		private static bool initialized = false;
	} // class TapjoyUnityInit
} // ns TapjoyUnity.Internal
