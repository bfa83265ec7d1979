// Unity stand-in: ScriptableObject (data assets) and TextAsset.
using System;
using System.Text;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject instance = Construct(type);
            instance.Loaded();
            return instance;
        }

        internal static ScriptableObject Construct(Type type)
        {
            var instance = (ScriptableObject)Activator.CreateInstance(type, true);
            instance.name = "";
            return instance;
        }

        /// <summary>Raises Awake and OnEnable, as Unity does once an asset's data is in.</summary>
        internal void Loaded()
        {
            Lifecycle.Invoke(this, "Awake");
            Lifecycle.Invoke(this, "OnEnable");
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] _bytes;

        public TextAsset() : this(string.Empty)
        {
        }

        public TextAsset(string text)
        {
            _bytes = Encoding.UTF8.GetBytes(text);
        }

        internal TextAsset(byte[] bytes)
        {
            _bytes = bytes;
        }

        public string text
        {
            get { return new UTF8Encoding(false).GetString(_bytes).TrimStart('\uFEFF'); }
        }

        public byte[] bytes
        {
            get { return _bytes; }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
