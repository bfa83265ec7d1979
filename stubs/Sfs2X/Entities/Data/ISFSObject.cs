// SmartFox 2X client stand-in: a keyed container of typed values, sent as request and reply parameters.
using Sfs2X.Util;

namespace Sfs2X.Entities.Data
{
    public interface ISFSObject
    {
        bool ContainsKey(string key);
        string[] GetKeys();
        int Size();

        void PutBool(string key, bool value);
        void PutInt(string key, int value);
        void PutLong(string key, long value);
        void PutUtfString(string key, string value);
        void PutByteArray(string key, ByteArray value);
        void PutSFSObject(string key, ISFSObject value);

        bool GetBool(string key);
        int GetInt(string key);
        long GetLong(string key);
        string GetUtfString(string key);
        ByteArray GetByteArray(string key);
        ISFSObject GetSFSObject(string key);

        ByteArray ToBinary();
    }
}
