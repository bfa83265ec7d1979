// Unity stand-in: web requests over file:// (read from disk) and http:// or https:// (HttpClient); an
// address with no scheme is a file path from the running program's folder, as Resources reads.
// A request is sent at once and is done at the next frame, which waits for its answer (at most the
// client's timeout), so that frames run without real time still see it answered. An asset-bundle
// request's answer is read as a stand-in bundle (AssetBundle.cs); one made with a hash is
// remembered by Caching.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        internal byte[] Data;

        public byte[] data { get { return Data; } }

        public string text
        {
            get { return Data == null ? null : new UTF8Encoding(false).GetString(Data).TrimStart('\uFEFF'); }
        }

        internal virtual void Received(UnityWebRequest request)
        {
        }

        public void Dispose()
        {
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public sealed class DownloadHandlerAssetBundle : DownloadHandler
    {
        readonly Hash128 _hash;

        /// <summary>
        /// The url and crc arguments are ignored, so no CRC check is made. Unity fails the request
        /// when a nonzero crc does not match the downloaded bundle.
        /// </summary>
        public DownloadHandlerAssetBundle(string url, Hash128 hash, uint crc)
        {
            _hash = hash;
        }

        public AssetBundle assetBundle { get; private set; }

        internal override void Received(UnityWebRequest request)
        {
            assetBundle = new AssetBundle(Data) { name = Path.GetFileNameWithoutExtension(request.url.Split('?')[0]) };
            Caching.Store(request.url, _hash);
        }

        public static AssetBundle GetContent(UnityWebRequest www)
        {
            var handler = www.downloadHandler as DownloadHandlerAssetBundle;
            return handler == null ? null : handler.assetBundle;
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request)
        {
            webRequest = request;
        }

        public UnityWebRequest webRequest { get; }

        internal void Finish()
        {
            isDone = true;
        }
    }

    public static class UnityWebRequestAssetBundle
    {
        public static UnityWebRequest GetAssetBundle(string uri)
        {
            return GetAssetBundle(uri, new Hash128(), 0);
        }

        public static UnityWebRequest GetAssetBundle(string uri, Hash128 hash, uint crc)
        {
            return new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET) { downloadHandler = new DownloadHandlerAssetBundle(uri, hash, crc) };
        }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";

        sealed class Answer
        {
            public byte[] Data;
            public long Code;
            public string Error;
            public bool NetworkError;
        }

        /// <summary>
        /// Every request shares this fixed 30-second limit. Unity's own timeout defaults to 0,
        /// meaning no limit, and each request can set its own.
        /// </summary>
        static readonly HttpClient _http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        Task<Answer> _task;
        UnityWebRequestAsyncOperation _operation;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, kHttpVerbGET) { downloadHandler = new DownloadHandlerBuffer() };
        }

        public string url { get; set; }
        public string method { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isDone { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        /// <summary>
        /// Progress stays at 0 until the frame that finishes the request, then jumps to 1. Unity
        /// reports partial progress while data arrives.
        /// </summary>
        public float downloadProgress { get { return isDone ? 1f : _task == null ? -1f : 0f; } }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (_operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent; its request cannot be sent again.");
            _operation = new UnityWebRequestAsyncOperation(this);
            _task = Fetch(url);
            EngineLoop.Poll(() =>
            {
                Finish(_task.Result);
                return true;
            });
            return _operation;
        }

        static Task<Answer> Fetch(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) && !Uri.TryCreate(new Uri(AppContext.BaseDirectory), url.Split('?')[0], out uri)) return Task.FromResult(new Answer { Error = "Cannot resolve destination host", NetworkError = true });
            if (uri.IsFile)
            {
                string path = Uri.UnescapeDataString(uri.AbsolutePath);
                if (!File.Exists(path)) return Task.FromResult(new Answer { Error = "Cannot connect to destination host", NetworkError = true });
                return Task.FromResult(new Answer { Data = File.ReadAllBytes(path), Code = 200 });
            }
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) return Task.FromResult(new Answer { Error = "Unsupported Protocol", NetworkError = true });
            return FetchHttp(uri);
        }

        static async Task<Answer> FetchHttp(Uri uri)
        {
            try
            {
                using (HttpResponseMessage response = await _http.GetAsync(uri).ConfigureAwait(false))
                {
                    var answer = new Answer { Data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false), Code = (long)response.StatusCode };
                    if (answer.Code >= 400) answer.Error = "HTTP/1.1 " + answer.Code + " " + response.ReasonPhrase;
                    return answer;
                }
            }
            catch (Exception e)
            {
                return new Answer { Error = "Cannot connect to destination host: " + e.Message, NetworkError = true };
            }
        }

        void Finish(Answer answer)
        {
            responseCode = answer.Code;
            error = answer.Error;
            isNetworkError = answer.NetworkError;
            isHttpError = !answer.NetworkError && answer.Error != null;
            // A failed request leaves the download handler's data and text null. Unity still hands
            // an HTTP error response's body to the handler.
            if (downloadHandler != null && answer.Error == null)
            {
                downloadHandler.Data = answer.Data;
                downloadHandler.Received(this);
            }
            isDone = true;
            _operation.Finish();
        }

        /// <summary>
        /// This does nothing. Unity's Dispose releases the request's native resources and aborts a
        /// request still running.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
