// SmartFox 2X client stand-in: the keyed container, with the stand-in's own binary form (shared with
// stubs/GameServer): an entry count, then per entry its key, a type tag and the value.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sfs2X.Util;

namespace Sfs2X.Entities.Data
{
    public class SFSObject : ISFSObject
    {
        enum Tag : byte
        {
            Null = 0,
            Bool = 1,
            Int = 2,
            Long = 3,
            UtfString = 4,
            ByteArray = 5,
            SFSObject = 6
        }

        // Keys keep the order they were put in, so the binary form is stable.
        readonly List<string> _keys = new List<string>();
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static SFSObject NewInstance()
        {
            return new SFSObject();
        }

        public static SFSObject NewFromBinaryData(ByteArray data)
        {
            using (var reader = new BinaryReader(new MemoryStream(data.Bytes)))
            {
                return Read(reader);
            }
        }

        public bool ContainsKey(string key)
        {
            return _values.ContainsKey(key);
        }

        public string[] GetKeys()
        {
            return _keys.ToArray();
        }

        public int Size()
        {
            return _keys.Count;
        }

        /// <summary>
        /// This stub takes only these six kinds of value, while the SmartFox SFSObject also has
        /// puts for bytes, shorts, floats, doubles, text, typed arrays and SFSArrays.
        /// </summary>
        public void PutBool(string key, bool value) { Put(key, value); }
        public void PutInt(string key, int value) { Put(key, value); }
        public void PutLong(string key, long value) { Put(key, value); }
        public void PutUtfString(string key, string value) { Put(key, value); }
        public void PutByteArray(string key, ByteArray value) { Put(key, value); }
        public void PutSFSObject(string key, ISFSObject value) { Put(key, value); }

        // A missing key or a null reads as the type's default, a value of another type throws.
        public bool GetBool(string key) { return Get<bool>(key); }
        public int GetInt(string key) { return Get<int>(key); }
        public long GetLong(string key) { return Get<long>(key); }
        public string GetUtfString(string key) { return Get<string>(key); }
        public ByteArray GetByteArray(string key) { return Get<ByteArray>(key); }
        public ISFSObject GetSFSObject(string key) { return Get<ISFSObject>(key); }

        public ByteArray ToBinary()
        {
            var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream))
            {
                Write(writer);
            }
            return new ByteArray(stream.ToArray());
        }

        public override string ToString()
        {
            return "{" + string.Join(", ", _keys.Select(k => k + ": " + _values[k])) + "}";
        }

        void Put(string key, object value)
        {
            if (!_values.ContainsKey(key))
            {
                _keys.Add(key);
            }
            _values[key] = value;
        }

        T Get<T>(string key)
        {
            object value;
            if (!_values.TryGetValue(key, out value) || value == null)
            {
                return default(T);
            }
            if (!(value is T))
            {
                throw new InvalidCastException("SFSObject key " + key + " holds " + value.GetType().Name + ", not " + typeof(T).Name);
            }
            return (T)value;
        }

        /// <summary>
        /// Counts and lengths are written as 4-byte Int32, and keys and strings as BinaryWriter's
        /// 7-bit length prefix followed by UTF-8 bytes. Only Read below parses this layout, which
        /// differs from the SmartFox binary protocol.
        /// </summary>
        void Write(BinaryWriter writer)
        {
            writer.Write(_keys.Count);
            foreach (var key in _keys)
            {
                writer.Write(key);
                var value = _values[key];
                if (value == null)
                {
                    writer.Write((byte)Tag.Null);
                }
                else if (value is bool)
                {
                    writer.Write((byte)Tag.Bool);
                    writer.Write((bool)value);
                }
                else if (value is int)
                {
                    writer.Write((byte)Tag.Int);
                    writer.Write((int)value);
                }
                else if (value is long)
                {
                    writer.Write((byte)Tag.Long);
                    writer.Write((long)value);
                }
                else if (value is string)
                {
                    writer.Write((byte)Tag.UtfString);
                    writer.Write((string)value);
                }
                else if (value is ByteArray)
                {
                    var bytes = ((ByteArray)value).Bytes;
                    writer.Write((byte)Tag.ByteArray);
                    writer.Write(bytes.Length);
                    writer.Write(bytes);
                }
                else
                {
                    // Any other ISFSObject is written through its own binary form.
                    var bytes = ((ISFSObject)value).ToBinary().Bytes;
                    writer.Write((byte)Tag.SFSObject);
                    writer.Write(bytes.Length);
                    writer.Write(bytes);
                }
            }
        }

        static SFSObject Read(BinaryReader reader)
        {
            var result = new SFSObject();
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                string key = reader.ReadString();
                var tag = (Tag)reader.ReadByte();
                switch (tag)
                {
                    case Tag.Null:
                        result.Put(key, null);
                        break;
                    case Tag.Bool:
                        result.Put(key, reader.ReadBoolean());
                        break;
                    case Tag.Int:
                        result.Put(key, reader.ReadInt32());
                        break;
                    case Tag.Long:
                        result.Put(key, reader.ReadInt64());
                        break;
                    case Tag.UtfString:
                        result.Put(key, reader.ReadString());
                        break;
                    case Tag.ByteArray:
                        result.Put(key, new ByteArray(reader.ReadBytes(reader.ReadInt32())));
                        break;
                    case Tag.SFSObject:
                        result.Put(key, NewFromBinaryData(new ByteArray(reader.ReadBytes(reader.ReadInt32()))));
                        break;
                    default:
                        throw new InvalidDataException("Unknown SFSObject type tag " + (byte)tag + " at key " + key);
                }
            }
            return result;
        }
    }
}
