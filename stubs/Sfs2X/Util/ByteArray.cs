// SmartFox 2X client stand-in: a block of raw bytes carried in an SFSObject.
namespace Sfs2X.Util
{
    public class ByteArray
    {
        public ByteArray()
            : this(new byte[0])
        {
        }

        public ByteArray(byte[] bytes)
        {
            Bytes = bytes ?? new byte[0];
        }

        public byte[] Bytes { get; private set; }

        public int Length
        {
            get { return Bytes.Length; }
        }
    }
}
