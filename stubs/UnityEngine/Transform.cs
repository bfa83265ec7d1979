// Unity stand-in: the transform hierarchy (parents, children, sibling order). Every GameObject gets a
// RectTransform (RectTransform.cs), which derives from Transform.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Transform : Component, IEnumerable
    {
        [System.NonSerialized] Transform _parent;
        internal readonly List<Transform> Children = new List<Transform>();

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }

        public Transform root
        {
            get { return _parent == null ? this : _parent.root; }
        }

        public int childCount { get { return Children.Count; } }

        public Transform GetChild(int index)
        {
            return Children[index];
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == _parent) return;
            GameObject go = gameObject;
            bool wasActive = go.activeInHierarchy;
            Vector3 worldPosition = position, worldScale = lossyScale;
            Quaternion worldRotation = rotation;
            if (_parent != null) _parent.Children.Remove(this);
            else go._sceneData?.Roots.Remove(go);
            var oldScene = root.gameObject._sceneData;
            _parent = p;
            if (p != null)
            {
                p.Children.Add(this);
                go._sceneData = null;
            }
            else
            {
                go._sceneData = oldScene ?? SceneManagement.SceneManager.ActiveSceneData;
                go._sceneData.Roots.Add(go);
            }
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                Vector3 parentScale = p != null ? p.lossyScale : Vector3.one;
                localScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
            }
            Lifecycle.ActiveChanged(go, wasActive);
        }

        internal void Detach()
        {
            if (_parent != null) _parent.Children.Remove(this);
            else gameObject._sceneData?.Roots.Remove(gameObject);
        }

        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t._parent)
                if (t == p) return true;
            return false;
        }

        public Transform Find(string n)
        {
            Transform current = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.Children)
                    if (child.gameObject.name == part) { next = child; break; }
                if (next == null) return null;
                current = next;
            }
            return current;
        }

        public Transform FindChild(string n)
        {
            return Find(n);
        }

        List<Transform> Siblings
        {
            get { return _parent != null ? _parent.Children : null; }
        }

        public int GetSiblingIndex()
        {
            if (Siblings != null) return Siblings.IndexOf(this);
            var roots = gameObject._sceneData?.Roots;
            return roots == null ? 0 : roots.IndexOf(gameObject);
        }

        public void SetSiblingIndex(int index)
        {
            List<Transform> siblings = Siblings;
            // On a root object this returns with nothing changed, unlike Unity, which reorders the
            // scene's root objects.
            if (siblings == null) return;
            siblings.Remove(this);
            siblings.Insert(System.Math.Max(0, System.Math.Min(index, siblings.Count)), this);
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        public void DetachChildren()
        {
            foreach (Transform child in Children.ToArray()) child.SetParent(null);
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates a copy of the children, while Unity's enumerator reads the live children
            // by index, so reparenting children inside the loop behaves differently.
            return Children.ToArray().GetEnumerator();
        }
    }
}
