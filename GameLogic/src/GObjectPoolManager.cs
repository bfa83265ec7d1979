/*
 * Keeps inactive prefab instances keyed by PrefabNames so UI objects can be reused instead of
 * recreated. Awake registers the instance as Game.GOPool, builds the PoolManager with the
 * configured capacity and hooks scene loads. PreloadPrefabs then fills the pool over several
 * frames from the preload list. Callers take objects with PopOrCreate, which falls back to
 * Game.AssetsManager when the group is empty, and return them with Push, which hides them and
 * moves them under this object before storing them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GObjectPoolManager : MonoBehaviour {
	[System.Serializable]
	public class PreLoadPrefabInfo
	{
		public PrefabNames Name;
		public int Count;
	}

	[SerializeField]
	protected Canvas _canvas;

	protected PoolManager<PrefabNames, IPoolObject<PrefabNames>> _poolManager;

	[SerializeField]
	protected int _maxInstanceCount = 256;

	[SerializeField]
	protected List<PreLoadPrefabInfo> _preloadInfos = new List<PreLoadPrefabInfo>();

	protected virtual void Awake()
	{
		Game.GOPool = this;
		SceneManager.sceneLoaded += OnSceneLoaded;
		_poolManager = new PoolManager<PrefabNames, IPoolObject<PrefabNames>>(_maxInstanceCount);
	}

	public void PreloadPrefabs()
	{
		StartCoroutine(PreloadPrefabsCoroutine());
	}

		/// <summary>
		/// Yields before each instantiation, so a preload count of 10 is spread over 10 frames.
		/// Each copy is hidden before it is pushed under its configured name. A copy without an
		/// IPoolObject component is logged and left inactive under this transform.
		/// </summary>
		IEnumerator PreloadPrefabsCoroutine()
	{
		foreach (PreLoadPrefabInfo info in _preloadInfos)
		{
			GameObject prefab = Game.AssetsManager.GetPrefab(info.Name);
			GameObject go = null;

			for (int i = 0; i < info.Count; i++)
			{
				yield return null;
				go = Instantiate(prefab, transform);

				if (go == null)
				{
					Debug.LogError("Go is null!!!! name = " + name);
					continue;
				}

				IPoolObject<PrefabNames> comp = go.GetComponent<IPoolObject<PrefabNames>>();
				go.SetActive(false);

				if (comp == null || !Push(info.Name, comp))
				{
					Debug.LogError("Something went wrong!!!!");
				}
			}
		}
	}

	/// <summary>
	/// Static, so all instances share it. OnDestroy clears it and Start sets it again, and while it
	/// is false Push(poolObject) stores nothing.
	/// </summary>
	protected static bool _isEnabled = true;

	protected void Start()
	{
		_isEnabled = true;
	}

	void OnSceneLoaded(Scene scene, LoadSceneMode mode)
	{
		_canvas.worldCamera = Camera.main;
	}

	public virtual bool CanPush(IPoolObject<PrefabNames> poolObject)
	{
		return _poolManager.CanPush(poolObject);
	}

	public virtual bool Push(IPoolObject<PrefabNames> poolObject)
	{
		if (_isEnabled && _poolManager.CanPush(poolObject))
		{
			poolObject.GObject.SetActive(false);
			poolObject.GObject.transform.SetParent(transform);
			
			return _poolManager.Push(poolObject.Group, poolObject);
		}

		return false;
	}

	/// <summary>
	/// Stores the object under the given key without the enabled check, hiding or reparenting; the
	/// preload coroutine hides the object itself before calling this.
	/// </summary>
	public virtual bool Push(PrefabNames prefName, IPoolObject<PrefabNames> poolObject)
	{
		return _poolManager.Push(prefName, poolObject);
	}

	/// <summary>
	/// A parent is required; without one the call logs an error and returns null. A pooled object
	/// is reparented and reactivated, otherwise a new one is created under the parent. Either way,
	/// scale is reset to one and position and rotation are applied in the parent's local space.
	/// </summary>
	public virtual T PopOrCreate<T>(PrefabNames prefName, Vector3 position,
	                                Quaternion rotation, Transform parent) where T : MonoBehaviour, IPoolObject<PrefabNames>
	{
		if (parent == null)
		{
			Debug.LogError("PopOrCreate parrent is null, parrent MUST be in canvas");
			return null;
		}

		T comp = _poolManager.Pop<T>(prefName);

		if (comp == null)
		{
			comp = Game.AssetsManager.AddObject<T>(prefName, parent);
		}
		else
		{
			comp.transform.SetParent(parent);
			comp.gameObject.SetActive(true);
		}

		comp.transform.localScale = Vector3.one;
		comp.transform.localPosition = position;
		comp.transform.localRotation = rotation;

		return comp;
	}

	public virtual T PopOrCreate<T>(PrefabNames prefName, Transform parent) where T : MonoBehaviour, IPoolObject<PrefabNames>
	{
		return PopOrCreate<T>(prefName, Vector3.zero, Quaternion.identity, parent);
	}

	public virtual IPoolObject<PrefabNames> Pop(PrefabNames groupKey)
	{
		return _poolManager.Pop<IPoolObject<PrefabNames>>(groupKey);
	}

	public virtual T Pop<T>() where T : IPoolObject<PrefabNames>
	{
		return _poolManager.Pop<T>();
	}

	public virtual T Pop<T>(PoolManager<PrefabNames, IPoolObject<PrefabNames>>.Compare<T> comparer) where T : IPoolObject<PrefabNames>
	{
		return _poolManager.Pop<T>(comparer);
	}

	public virtual T Pop<T>(PrefabNames prefName) where T : IPoolObject<PrefabNames>
	{
		return _poolManager.Pop<T>(prefName);
	}

	public virtual bool Contains(PrefabNames groupKey)
	{
		return _poolManager.Contains(groupKey);
	}

	/// <summary>
	/// Stops a running preload first so it cannot push copies into the cleared pool, then destroys
	/// every child, including objects reparented here by Push.
	/// </summary>
	public virtual void ClearAll()
	{
		StopAllCoroutines();
		_poolManager.Clear();
		foreach (Transform child in transform)
		{
			Destroy(child.gameObject);
		}
	}

	protected void OnDestroy()
	{
		_isEnabled = false;
		SceneManager.sceneLoaded -= OnSceneLoaded;
		Debug.Log("GObjectPoolManager OnDestroy");
	}
}
