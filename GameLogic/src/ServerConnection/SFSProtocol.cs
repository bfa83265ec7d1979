using System;
using common;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Sfs2X.Entities.Data;
using Sfs2X.Util;
using UnityEngine;

namespace ServerConnection
{
    /// <summary>
    /// Packs protobuf messages into the parameters of extension and login requests and reads the
    /// result of a reply. Every message travels as its protobuf bytes under "b", or on WebGL as
    /// Base64 text under "w"; a reply also carries its result code under "c" and its message under "m".
    /// </summary>
    public class SFSProtocol
    {
        #region Constants
        // Login parameters; the game server reads the same names.
        public const string LOGIN_DEVICE_ID = "deviceId";
        public const string LOGIN_AUTH_TYPE = "authType";
        public const string LOGIN_TOKEN = "token";
        public const string LOGIN_GAME_VERSION = "gameVersion";
        public const string LOGIN_BUILD = "build";
        public const string LOGIN_PLATFORM = "platform";
        #endregion

        protected void PackData(ISFSObject objOut, IMessage message)
        {
            if (Application.platform == RuntimePlatform.WebGLPlayer)
            {
                objOut.PutUtfString("w", Convert.ToBase64String(message.ToByteArray()));
            }
            else
            {
                objOut.PutByteArray("b", new ByteArray(message.ToByteArray()));
            }
        }

        /// <summary>
        /// The parameters of a request that has nothing to send: an empty message.
        /// </summary>
        public SFSObject GetNullDTO()
        {
            var objOut = new SFSObject();

            PackData(objOut, new Empty());

            return objOut;
        }

        public SFSProtocolResponse DecodeResponse(SFSObject eparams)
        {
            var response = new SFSProtocolResponse();
            response.Init(eparams);
            return response;
        }

        /// <summary>
        /// The login parameters: the device id that AuthManager keeps (empty before the server has
        /// given one), the Facebook token when signed in there, with the matching auth type, and the
        /// game's version, build and platform.
        /// </summary>
        public SFSObject GetLoginRequest()
        {
            var authManager = Game.SFS11X11Connection.SFSGameData.AuthManager;
            var token = authManager.GetFaceBookToken();

            var objOut = new SFSObject();

            objOut.PutUtfString(LOGIN_DEVICE_ID, authManager.DeviceID);
            objOut.PutInt(LOGIN_AUTH_TYPE, (int)(string.IsNullOrEmpty(token) ? AuthType.Device : AuthType.Fb));
            objOut.PutUtfString(LOGIN_TOKEN, token);
            objOut.PutUtfString(LOGIN_GAME_VERSION, Application.version);
            objOut.PutUtfString(LOGIN_BUILD, VersionManager.BuildVersion.ToString());
            objOut.PutUtfString(LOGIN_PLATFORM, Application.platform.ToString());

            return objOut;
        }

        /// <summary>
        /// The client's clock, in milliseconds since 1970 (UTC).
        /// </summary>
        public SFSObject GetTimestamp()
        {
            var objOut = new SFSObject();

            PackData(objOut, new common.Timestamp { Value = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() });

            return objOut;
        }

        public SFSObject GetCommonInt64(long value)
        {
            return GetInt64Value(value);
        }

        public SFSObject GetCommonStr(string value)
        {
            var objOut = new SFSObject();

            PackData(objOut, new StringValue { Value = value });

            return objOut;
        }

        public SFSObject GetInt32Value(int value)
        {
            var objOut = new SFSObject();

            PackData(objOut, new Int32Value { Value = value });

            return objOut;
        }

        public SFSObject GetInt64Value(long value)
        {
            var objOut = new SFSObject();

            PackData(objOut, new Int64Value { Value = value });

            return objOut;
        }

        public SFSObject GetBoolValue(bool value)
        {
            var objOut = new SFSObject();

            PackData(objOut, new BoolValue { Value = value });

            return objOut;
        }
    }
}
