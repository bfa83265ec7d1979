// Unity stand-in: the old download class, over UnityWebRequest; a coroutine may wait on it.
using UnityEngine.Networking;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        readonly UnityWebRequest _request;

        public WWW(string url)
        {
            _request = UnityWebRequest.Get(url);
            _request.SendWebRequest();
        }

        public override bool keepWaiting { get { return !_request.isDone; } }
        public bool isDone { get { return _request.isDone; } }
        public string error { get { return _request.error; } }
        public byte[] bytes { get { return _request.downloadHandler.data; } }
        public string text { get { return _request.downloadHandler.text; } }
    }
}
