// Unity stand-in: JsonUtility with Unity's rules (public and [SerializeField] fields of serializable
// types; no properties, no dictionaries; ISerializationCallbackReceiver called), handed on to Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class JsonUtility
    {
        sealed class FieldsOnly : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                return SerializedFields.Of(objectType).Where(f => !typeof(Object).IsAssignableFrom(f.FieldType)).Cast<MemberInfo>().ToList();
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Readable = true;
                property.Writable = true;
                return property;
            }

            protected override JsonObjectContract CreateObjectContract(Type objectType)
            {
                JsonObjectContract contract = base.CreateObjectContract(objectType);
                if (typeof(ISerializationCallbackReceiver).IsAssignableFrom(objectType))
                {
                    contract.OnSerializingCallbacks.Add((o, context) => ((ISerializationCallbackReceiver)o).OnBeforeSerialize());
                    contract.OnDeserializedCallbacks.Add((o, context) => ((ISerializationCallbackReceiver)o).OnAfterDeserialize());
                }
                return contract;
            }
        }

        static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldsOnly(),
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            MissingMemberHandling = MissingMemberHandling.Ignore
        };

        public static T FromJson<T>(string json)
        {
            return (T)FromJson(json, typeof(T));
        }

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            object result = JsonConvert.DeserializeObject(json, type, Settings);
            FillEmpty(result, 0);
            return result;
        }

        /// <summary>A serialized field that the JSON left null gets what Unity gives it: an empty string, list or array, or a new instance.</summary>
        static void FillEmpty(object obj, int depth)
        {
            // Null serialized fields are filled only down to ten levels of nesting, which matches
            // Unity's serialization depth limit of 10. Neither ToJson nor the Newtonsoft
            // deserialization applies that limit here, while Unity stops there.
            if (obj == null || depth > 10 || obj is string || obj.GetType().IsPrimitive) return;
            var list = obj as System.Collections.IList;
            if (list != null)
            {
                foreach (object item in list) FillEmpty(item, depth + 1);
                return;
            }
            foreach (FieldInfo f in SerializedFields.Of(obj.GetType()))
            {
                if (typeof(Object).IsAssignableFrom(f.FieldType) || f.FieldType.IsValueType) continue;
                object value = f.GetValue(obj);
                if (value == null) f.SetValue(obj, Cloning.NewPlainValue(f.FieldType, depth));
                else FillEmpty(value, depth + 1);
            }
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json)) return;
            JsonConvert.PopulateObject(json, objectToOverwrite, Settings);
            FillEmpty(objectToOverwrite, 0);
        }

        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            return JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, Settings);
        }
    }
}
