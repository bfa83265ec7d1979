// SmartFox 2X client stand-in: the frames that the stand-in and stubs/GameServer exchange over TCP: a
// 4-byte length, then an SFSObject whose "a" names the action.
//   client -> server: handshake; login {u, pw, z, p}; ext {c, p}
//   server -> client: handshake {tk}; login {u, id, z}; loginError {ec, em}; ext {c, p}
using System.IO;
using Sfs2X.Entities.Data;
using Sfs2X.Util;

namespace Sfs2X.Core
{
    internal static class Packet
    {
        public const string Action = "a";
        public const string Handshake = "handshake";
        public const string Login = "login";
        public const string LoginError = "loginError";
        public const string Extension = "ext";

        public const int MaxLength = 64 * 1024 * 1024;

        public static void Write(Stream stream, SFSObject packet)
        {
            var bytes = packet.ToBinary().Bytes;
            var frame = new byte[4 + bytes.Length];
            frame[0] = (byte)(bytes.Length >> 24);
            frame[1] = (byte)(bytes.Length >> 16);
            frame[2] = (byte)(bytes.Length >> 8);
            frame[3] = (byte)bytes.Length;
            bytes.CopyTo(frame, 4);
            stream.Write(frame, 0, frame.Length);
            stream.Flush();
        }

        /// <summary>
        /// Reads one frame; null when the other side has closed the connection.
        /// </summary>
        public static SFSObject Read(Stream stream)
        {
            var header = ReadExactly(stream, 4);
            if (header == null)
            {
                return null;
            }
            int length = header[0] << 24 | header[1] << 16 | header[2] << 8 | header[3];
            if (length < 0 || length > MaxLength)
            {
                throw new InvalidDataException("Bad frame length " + length);
            }
            var body = ReadExactly(stream, length);
            if (body == null)
            {
                return null;
            }
            return SFSObject.NewFromBinaryData(new ByteArray(body));
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return null;
                }
                read += n;
            }
            return buffer;
        }
    }
}
