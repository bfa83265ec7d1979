// Unity stand-in: a GameObject with its components, active state, tag and layer. Every GameObject
// carries a RectTransform. A GameObject whose root is in no scene is an asset (a prefab): it gets no
// messages until it is instantiated into a scene. SendMessage calls the method on each script of the
// object; one that returns an IEnumerator runs as a coroutine of its script.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> ComponentList = new List<Component>();
        internal SceneData _sceneData;
        bool _activeSelf = true;
        readonly RectTransform _transform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, SceneManager.ActiveSceneData)
        {
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type type in components) AddComponent(type);
        }

        internal GameObject(string name, SceneData scene)
        {
            this.name = name;
            _transform = new RectTransform();
            _transform.Attach(this);
            ComponentList.Add(_transform);
            _sceneData = scene;
            scene?.Roots.Add(this);
        }

        /// <summary>A blank object outside every scene, as a prefab or an art asset is.</summary>
        internal static GameObject CreateAsset(string name)
        {
            return new GameObject(name, (SceneData)null);
        }

        public Transform transform { get { return _transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is kept here; Unity accepts only layers 0 to 31 and logs an error for any other
        /// value.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string can be set as the tag here; Unity refuses a tag that is not defined in the
        /// project's tag list and reports an error.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return _activeSelf; } }
        public bool isStatic { get; set; }

        public Scene scene
        {
            get { return new Scene(RootObject._sceneData); }
        }

        internal GameObject RootObject
        {
            get { return _transform.root.gameObject; }
        }

        internal bool InScene
        {
            get { return !_destroyed && RootObject._sceneData != null; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (!_activeSelf || _destroyed) return false;
                Transform parent = _transform.parent;
                return parent == null ? _sceneData != null : parent.gameObject.activeInHierarchy;
            }
        }

        public bool CompareTag(string value)
        {
            return tag == value;
        }

        public void SetActive(bool value)
        {
            if (value == _activeSelf) return;
            bool wasActive = activeInHierarchy;
            _activeSelf = value;
            Lifecycle.ActiveChanged(this, wasActive);
        }

        internal void Activate()
        {
            if (activeInHierarchy) Lifecycle.ActiveChanged(this, false);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            return AddComponent(componentType, 0);
        }

        internal Component AddComponent(Type componentType, int placeholderDepth)
        {
            if (componentType == typeof(Transform) || componentType == typeof(RectTransform)) return _transform;
            var component = (Component)Activator.CreateInstance(componentType, true);
            component.Attach(this);
            ComponentList.Add(component);
            foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type type in new[] { required.m_Type0, required.m_Type1, required.m_Type2 })
                    if (type != null && !type.IsAbstract && GetComponent(type) == null) AddComponent(type, placeholderDepth);
            Cloning.FillPlaceholders(component, placeholderDepth);
            if (activeInHierarchy) Lifecycle.Awaken(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in ComponentList)
                if (type.IsInstanceOfType(c) && !c._destroyed) return c;
            return null;
        }

        public Component GetComponent(string type)
        {
            return ComponentList.FirstOrDefault(c => c.GetType().Name == type && !c._destroyed);
        }

        public T[] GetComponents<T>()
        {
            return ComponentList.Where(c => c is T && !c._destroyed).Cast<T>().ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponents<T>());
        }

        public Component[] GetComponents(Type type)
        {
            return ComponentList.Where(c => type.IsInstanceOfType(c) && !c._destroyed).ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        }

        public Component GetComponentInChildren(Type type)
        {
            return (Component)SelfAndDescendants(false).SelectMany(g => g.GetComponents(type)).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return SelfAndDescendants(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray();
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInChildren<T>(includeInactive));
        }

        /// <summary>
        /// There is no active check here, so components on inactive objects are returned too;
        /// Unity's GetComponentInParent without includeInactive returns only components on active
        /// GameObjects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = _transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            for (Transform t = _transform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy) found.AddRange(t.gameObject.GetComponents<T>());
            return found.ToArray();
        }

        internal IEnumerable<GameObject> SelfAndDescendants(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (Transform child in _transform.Children.ToList())
                foreach (GameObject go in child.gameObject.SelfAndDescendants(includeInactive))
                    yield return go;
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
            {
                object result;
                if (!Lifecycle.TryCall(mb, methodName, value, out result)) continue;
                received = true;
                var routine = result as System.Collections.IEnumerator;
                if (routine != null) mb.StartCoroutine(routine);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// The options argument is ignored: each object gets the message with DontRequireReceiver,
        /// so no error is logged when nothing receives it, where Unity logs one under
        /// RequireReceiver.
        /// </summary>
        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            foreach (GameObject go in SelfAndDescendants(false).ToList())
                go.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }

        internal override void DestroyNow()
        {
            Lifecycle.DestroyGameObject(this);
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in AllInScenes())
            {
                if (!go.activeInHierarchy) continue;
                // A leading slash is trimmed before matching, so "/A/B" also matches an A/B whose
                // A has a parent; in Unity a leading slash asks for an object that has no parent.
                if (go.name == name || (name.Contains("/") && PathOf(go).EndsWith(name.TrimStart('/')))) return go;
            }
            return null;
        }

        static string PathOf(GameObject go)
        {
            Transform parent = go.transform.parent;
            return parent == null ? go.name : PathOf(parent.gameObject) + "/" + go.name;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        /// <summary>
        /// A tag that is not defined gives an empty array here; Unity throws a UnityException for
        /// it.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return AllInScenes().Where(go => go.activeInHierarchy && go.tag == tag).ToArray();
        }

        /// <summary>Every live GameObject of every loaded scene, parents before their children.</summary>
        internal static IEnumerable<GameObject> AllInScenes()
        {
            foreach (SceneData scene in SceneManager.LoadedScenes())
                foreach (GameObject root in scene.Roots.ToList())
                    foreach (GameObject go in root.SelfAndDescendants(true))
                        yield return go;
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public Type m_Type1;
        public Type m_Type2;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }

        public RequireComponent(Type requiredComponent, Type requiredComponent2)
        {
            m_Type0 = requiredComponent;
            m_Type1 = requiredComponent2;
        }

        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3)
        {
            m_Type0 = requiredComponent;
            m_Type1 = requiredComponent2;
            m_Type2 = requiredComponent3;
        }
    }
}
