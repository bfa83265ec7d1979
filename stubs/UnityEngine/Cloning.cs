// Unity stand-in: Instantiate copies a GameObject hierarchy with the serialized fields of its
// components; references into the copied hierarchy point at the copies. The prefab stand-in: a null
// serialized reference to a GameObject, a Transform or a component gets a blank placeholder object
// carrying that component, as a prefab would have wired it (a field named like a prefab gets an
// asset outside the scene, any other a child object; a reference to one of the project's components
// that the object or a parent carries, a panel's to its window, gets that one), and so does one held by
// a serializable class of the component; lists and arrays stay empty. A null string, list, array or
// serializable class gets an empty one, as Unity's deserialization gives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloning
    {
        const int MaxDepth = 10;
        const int MaxPlaceholderDepth = 4;

        internal static GameObject CloneHierarchy(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject clone = CloneObjects(source, map);
            foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
                if (pair.Key is Component) CopySerializedFields(pair.Key, pair.Value, map);
            foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
                if (pair.Value is Component && !(pair.Value is Transform)) FillPlaceholders((Component)pair.Value, 0);
            if (parent != null)
            {
                clone.transform.SetParent(parent, false);
            }
            else
            {
                clone._sceneData = SceneManagement.SceneManager.ActiveSceneData;
                clone._sceneData.Roots.Add(clone);
            }
            return clone;
        }

        static GameObject CloneObjects(GameObject source, Dictionary<object, object> map)
        {
            GameObject clone = GameObject.CreateAsset(source.name);
            clone.layer = source.layer;
            clone.tag = source.tag;
            if (!source.activeSelf) clone.SetActive(false);
            map[source] = clone;
            map[source.transform] = clone.transform;
            foreach (Component c in source.ComponentList)
            {
                if (c is Transform || c._destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(clone);
                clone.ComponentList.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.Children)
                CloneObjects(child.gameObject, map).transform.SetParent(clone.transform, false);
            return clone;
        }

        internal static void CopySerializedFields(object source, object target, Dictionary<object, object> map, int depth = 0)
        {
            foreach (FieldInfo f in SerializedFields.Of(source.GetType()))
                f.SetValue(target, CopyValue(f.GetValue(source), map, depth));
        }

        static object CopyValue(object value, Dictionary<object, object> map, int depth)
        {
            if (value == null) return null;
            var obj = value as Object;
            if (!ReferenceEquals(obj, null))
            {
                object mapped;
                return map.TryGetValue(obj, out mapped) ? mapped : obj;
            }
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string || depth >= MaxDepth) return value;
            var array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
                return copy;
            }
            var list = value as IList;
            if (list != null)
            {
                var copy = (IList)Activator.CreateInstance(type);
                foreach (object item in list) copy.Add(CopyValue(item, map, depth + 1));
                return copy;
            }
            if (type.IsValueType) return value;
            object instance = Activator.CreateInstance(type, true);
            CopySerializedFields(value, instance, map, depth + 1);
            return instance;
        }

        internal static void FillPlaceholders(Component component, int depth)
        {
            if (depth >= MaxPlaceholderDepth) return;
            foreach (FieldInfo f in SerializedFields.Of(component.GetType()))
            {
                Type type = f.FieldType;
                if (f.DeclaringType.Assembly == typeof(Object).Assembly) continue;
                if (!typeof(Object).IsAssignableFrom(type))
                {
                    if (f.GetValue(component) == null) f.SetValue(component, NewPlainValue(type, 0));
                    FillNestedPlaceholders(component, f.GetValue(component), depth);
                    continue;
                }
                FillPlaceholder(component, component, f, depth);
            }
        }

        /// <summary>The references held by a serializable class of the part (a group of its labels) are wired the same way.</summary>
        static void FillNestedPlaceholders(Component component, object value, int depth)
        {
            if (value == null || value is string || value is IList || value.GetType().IsValueType || !value.GetType().IsSerializable) return;
            foreach (FieldInfo f in SerializedFields.Of(value.GetType()))
                if (typeof(Object).IsAssignableFrom(f.FieldType)) FillPlaceholder(component, value, f, depth);
        }

        static void FillPlaceholder(Component component, object holder, FieldInfo f, int depth)
        {
            Type type = f.FieldType;
            if (!(type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) || type.IsAbstract) return;
            if ((Object)f.GetValue(holder) != null) return;
            bool asset = f.Name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0;
            Component owner = OwnerOf(component, type, asset);
            if (owner != null)
            {
                f.SetValue(holder, owner);
                return;
            }
            GameObject placeholder = GameObject.CreateAsset(f.Name.TrimStart('_'));
            if (!asset && component.gameObject != null) placeholder.transform.SetParent(component.transform, false);
            object value = placeholder;
            if (type == typeof(Transform) || type == typeof(RectTransform)) value = placeholder.transform;
            else if (type != typeof(GameObject)) value = AddPlaceholderComponent(placeholder, type, depth);
            f.SetValue(holder, value);
        }

        /// <summary>What Unity gives a serialized field that holds no object: an empty string, list or array, or a new instance whose own such fields are filled the same way.</summary>
        internal static object NewPlainValue(Type type, int depth)
        {
            if (type == typeof(string)) return string.Empty;
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsValueType || depth >= MaxDepth || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return null;
            object instance = Activator.CreateInstance(type, true);
            if (instance is IList) return instance;
            foreach (FieldInfo f in SerializedFields.Of(type))
                if (!typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(instance) == null) f.SetValue(instance, NewPlainValue(f.FieldType, depth + 1));
            return instance;
        }

        /// <summary>The project's component of that type that the part's own object or a parent carries (a panel's window), as the prefab wires it; null if none.</summary>
        static Component OwnerOf(Component component, Type type, bool asset)
        {
            if (asset || type == typeof(GameObject) || type.Assembly == typeof(Object).Assembly || component.gameObject == null) return null;
            for (Transform t = component.transform; t != null; t = t.parent)
            {
                Component found = t.gameObject.GetComponent(type);
                if (found != null && found != component) return found;
            }
            return null;
        }

        static Component AddPlaceholderComponent(GameObject placeholder, Type type, int depth)
        {
            return placeholder.AddComponent(type, depth + 1);
        }
    }
}
