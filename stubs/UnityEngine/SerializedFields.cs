// Unity stand-in: which fields Unity serializes (public or [SerializeField], not static, readonly or
// [NonSerialized], of a serializable type), shared by Instantiate, the prefab stand-in and JsonUtility.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    internal static class SerializedFields
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> _cache = new Dictionary<Type, FieldInfo[]>();
        static readonly Type[] _engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(ScriptableObject) };

        internal static FieldInfo[] Of(Type type)
        {
            lock (_cache)
            {
                FieldInfo[] fields;
                if (_cache.TryGetValue(type, out fields)) return fields;
                var list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    if (_engineBases.Contains(t) && t != typeof(Behaviour)) continue;
                    bool engineType = t.Assembly == typeof(Object).Assembly;
                    foreach (FieldInfo f in t.GetFields(Flags))
                    {
                        if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                        if (!engineType && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                        if (!IsSerializable(f.FieldType)) continue;
                        list.Add(f);
                    }
                }
                fields = list.ToArray();
                _cache[type] = fields;
                return fields;
            }
        }

        internal static bool IsSerializable(Type type)
        {
            // An array or List whose elements are themselves arrays or Lists passes here, unlike
            // Unity, which does not serialize nested collections.
            if (type.IsArray) return type.GetArrayRank() == 1 && IsSerializable(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(type.GetGenericArguments()[0]);
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)) return true;
            if (typeof(Object).IsAssignableFrom(type)) return true;
            if (typeof(Delegate).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface || type.IsGenericTypeDefinition) return false;
            if (type.Assembly == typeof(Object).Assembly) return type.IsValueType || type.IsDefined(typeof(SerializableAttribute), false);
            if (type.Namespace != null && type.Namespace.StartsWith("System")) return false;
            return type.IsDefined(typeof(SerializableAttribute), false);
        }
    }
}
