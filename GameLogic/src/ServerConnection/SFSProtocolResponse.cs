/*
 * Holds the result code and message of a SmartFoxServer response, which Init fills from the "c"
 * int and the "m" UTF string of the response object.
 */
using common;
using Sfs2X.Entities.Data;
using Sfs2X.Util;
using UnityEngine;

namespace ServerConnection
{
	public class SFSProtocolResponse
	{
		protected RequestErrorCode _code;
		protected string _message;

		public SFSProtocolResponse()
		{
		}

		public RequestErrorCode Code
		{ get { return _code; } }
		public string Message
		{ get { return _message; } }

		public void Init(SFSObject eparams)
		{
			_code = (RequestErrorCode)eparams.GetInt("c");
			_message = eparams.GetUtfString("m");
		}
	}
}
