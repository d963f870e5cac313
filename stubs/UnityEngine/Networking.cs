// Engine stand-in (UnityEngine.Networking): offline -- every request fails at once, as with no network, but for the
// game servers a stand-in is registered for in UnityWebRequest.servers (by URL prefix); a stand-in's null answer is HTTP 404.
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public abstract class DownloadHandler : IDisposable
    {
        internal byte[] received = new byte[0];
        public byte[] data => received;
        public string text => System.Text.Encoding.UTF8.GetString(received);
        /// <summary>
        /// Dispose does nothing in this stub; in Unity it releases the handler's native memory.
        /// </summary>
        public void Dispose() { }
    }
    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    public abstract class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }
        public string contentType { get; set; }
        public void Dispose() { }
    }
    public sealed class UploadHandlerRaw : UploadHandler { public UploadHandlerRaw(byte[] data) { this.data = data; } }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        public string url { get; set; }
        public string method { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public string error { get; private set; }
        public bool isNetworkError => error != null && responseCode == 0;
        public bool isHttpError => responseCode >= 400;
        public long responseCode { get; private set; }

        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, kHttpVerbGET) { downloadHandler = new DownloadHandlerBuffer() };

        public void SetRequestHeader(string name, string value) => headers[name] = value;

        /// <summary>Game servers' stand-ins by URL prefix: each answers a request with the reply's text.</summary>
        public static readonly Dictionary<string, Func<UnityWebRequest, string>> servers = new Dictionary<string, Func<UnityWebRequest, string>>();

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            Func<UnityWebRequest, string> server = null;
            foreach (var s in servers) if (url != null && url.StartsWith(s.Key)) server = s.Value;
            if (server != null)
            {
                string reply = server(this);
                responseCode = reply != null ? 200 : 404;
                if (reply == null) error = "HTTP/1.1 404 Not Found";
                else if (downloadHandler != null) downloadHandler.received = System.Text.Encoding.UTF8.GetBytes(reply);
            }
            else
            {
                Debug.LogWarning($"[UnityWebRequest] offline: {method} {url}");
                error = "Cannot resolve destination host";
                responseCode = 0;
            }
            // The operation is completed before SendWebRequest returns, so the caller sees the
            // result in the same frame; in Unity a request finishes on a later frame.
            var op = new UnityWebRequestAsyncOperation();
            op.Complete();
            return op;
        }
        public void Dispose() { }
    }
}
