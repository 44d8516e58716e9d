// Stand-in for Unity's UnityEngine.WWW, WWWForm and UnityEngine.Networking.UnityWebRequest (engine not available
// here): real HTTP handed on to HttpClient, running in the background; a coroutine that yields one waits until done.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal static class Http
    {
        internal static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(100) };

        internal sealed class Result
        {
            public long Code;
            public byte[] Body = new byte[0];
            public string Error;
            public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        internal static async Task<Result> Send(string method, string url, byte[] body, string contentType, Dictionary<string, string> headers, int timeoutSeconds)
        {
            Result r = new Result();
            try
            {
                if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    r.Body = System.IO.File.ReadAllBytes(new Uri(url).LocalPath);
                    r.Code = 200;
                    return r;
                }
                using (HttpRequestMessage req = new HttpRequestMessage(new HttpMethod(method), url))
                {
                    if (body != null)
                    {
                        req.Content = new ByteArrayContent(body);
                        if (contentType != null)
                        {
                            req.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                        }
                    }
                    if (headers != null)
                    {
                        foreach (KeyValuePair<string, string> h in headers)
                        {
                            if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                            {
                                req.Content.Headers.Remove(h.Key);
                                req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                            }
                        }
                    }
                    using (System.Threading.CancellationTokenSource cts = new System.Threading.CancellationTokenSource())
                    {
                        if (timeoutSeconds > 0)
                        {
                            cts.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
                        }
                        using (HttpResponseMessage resp = await Client.SendAsync(req, cts.Token).ConfigureAwait(false))
                        {
                            r.Code = (long)resp.StatusCode;
                            r.Body = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                            foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers)
                            {
                                r.Headers[h.Key] = string.Join(",", h.Value);
                            }
                            foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers)
                            {
                                r.Headers[h.Key] = string.Join(",", h.Value);
                            }
                            if (!resp.IsSuccessStatusCode)
                            {
                                r.Error = ((int)resp.StatusCode) + " " + resp.ReasonPhrase;
                            }
                        }
                    }
                }
            }
            catch (TaskCanceledException)
            {
                r.Error = "Request timeout";
            }
            catch (Exception e)
            {
                r.Error = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
            return r;
        }
    }

    public sealed class WWWForm
    {
        private readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        private readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();

        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>(m_Headers);
                h["Content-Type"] = "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in m_Fields)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append('&');
                    }
                    sb.Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        private readonly string m_Url;
        private volatile bool m_IsDone;
        private Http.Result m_Result;
        private Texture2D m_Texture;

        public WWW(string url)
            : this(url, null, null)
        {
        }

        public WWW(string url, WWWForm form)
            : this(url, form.data, form.headers)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url;
            string contentType = null;
            Dictionary<string, string> h = headers == null ? null : new Dictionary<string, string>(headers);
            if (h != null && h.ContainsKey("Content-Type"))
            {
                contentType = h["Content-Type"];
                h.Remove("Content-Type");
            }
            if (postData != null && contentType == null)
            {
                contentType = "application/x-www-form-urlencoded";
            }
            Http.Send(postData == null ? "GET" : "POST", url, postData, contentType, h, 0).ContinueWith(t =>
            {
                m_Result = t.Result;
                m_IsDone = true;
            });
        }

        public override bool keepWaiting
        {
            get { return !m_IsDone; }
        }

        public string url
        {
            get { return m_Url; }
        }

        public bool isDone
        {
            get { return m_IsDone; }
        }

        public float progress
        {
            get { return m_IsDone ? 1f : 0f; }
        }

        public string error
        {
            get { return m_IsDone ? m_Result.Error : null; }
        }

        public byte[] bytes
        {
            get { return m_IsDone ? m_Result.Body : new byte[0]; }
        }

        public string text
        {
            get { return m_IsDone ? Encoding.UTF8.GetString(m_Result.Body) : ""; }
        }

        /// <summary>
        /// Only the headers of the HTTP reply appear here, whereas Unity's WWW also adds a STATUS
        /// entry holding the response status line.
        /// </summary>
        public Dictionary<string, string> responseHeaders
        {
            get { return m_IsDone ? new Dictionary<string, string>(m_Result.Headers) : new Dictionary<string, string>(); }
        }

        // The picture's bytes kept in a placeholder texture (nothing is decoded or drawn).
        public Texture2D texture
        {
            get
            {
                if (m_Texture == null)
                {
                    m_Texture = new Texture2D(2, 2);
                    m_Texture.LoadImage(bytes);
                }
                return m_Texture;
            }
        }

        /// <summary>
        /// Empty in this stub, so a request still in flight runs on to completion, unlike Unity,
        /// where disposing a WWW aborts the download and frees its resources.
        /// </summary>
        public void Dispose()
        {
        }

        public static string UnEscapeURL(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        internal byte[] m_Data = new byte[0];

        public byte[] data
        {
            get { return m_Data; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(m_Data); }
        }

        public bool isDone { get; internal set; }

        public void Dispose()
        {
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] m_Data;

        public byte[] data
        {
            get { return m_Data; }
        }

        public string contentType { get; set; }

        public void Dispose()
        {
        }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            m_Data = data;
        }
    }

    public sealed class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        private readonly Dictionary<string, string> m_RequestHeaders = new Dictionary<string, string>();
        private Dictionary<string, string> m_ResponseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public UnityWebRequest()
        {
        }

        public UnityWebRequest(string url)
        {
            this.url = url;
        }

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url;
            this.method = method;
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; } = "GET";
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public bool isDone { get; private set; }
        public string error { get; private set; }
        public long responseCode { get; private set; }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, "GET", new DownloadHandlerBuffer(), null);
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            UnityWebRequest r = new UnityWebRequest(uri, "POST", new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data));
            r.uploadHandler.contentType = "application/x-www-form-urlencoded";
            return r;
        }

        public void SetRequestHeader(string name, string value)
        {
            m_RequestHeaders[name] = value;
        }

        public string GetResponseHeader(string name)
        {
            string v;
            return m_ResponseHeaders.TryGetValue(name, out v) ? v : null;
        }

        // The reply is taken in on the main loop, which then completes the operation.
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // Nothing here stops a second call: this stub sends the request again, unlike Unity,
            // which throws InvalidOperationException when a UnityWebRequest that was already sent
            // is sent again.
            UnityWebRequestAsyncOperation op = new UnityWebRequestAsyncOperation();
            op.webRequest = this;
            Dictionary<string, string> headers = new Dictionary<string, string>(m_RequestHeaders);
            string contentType = uploadHandler == null ? null : uploadHandler.contentType;
            string ct;
            if (headers.TryGetValue("Content-Type", out ct))
            {
                contentType = ct;
                headers.Remove("Content-Type");
            }
            byte[] body = uploadHandler == null ? null : uploadHandler.data;
            Http.Send(method, url, body, contentType, headers, timeout).ContinueWith(t =>
            {
                Http.Result r = t.Result;
                EngineHost.Post(() =>
                {
                    responseCode = r.Code;
                    error = r.Error;
                    m_ResponseHeaders = r.Headers;
                    if (downloadHandler != null)
                    {
                        downloadHandler.m_Data = r.Body;
                        downloadHandler.isDone = true;
                    }
                    isDone = true;
                    op.Complete();
                });
            });
            return op;
        }

        /// <summary>
        /// Empty in this stub, so an unfinished request keeps running and still fills in its fields
        /// later, unlike Unity, where Dispose aborts the transfer and frees the request's
        /// resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
