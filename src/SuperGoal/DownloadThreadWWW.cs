using System;
using System.IO;
using System.Net.Http;
using System.Threading;

namespace SuperGoal
{
    /// <summary>
    /// Downloads one file to destPath on a worker thread. fileSize is -1 until the server tells the
    /// length; Progress runs from 0 to 1; isDone is set when the download ends, whether it worked
    /// (error then stays null) or not. ver is the file's version, sent as a query so caches do not
    /// answer with an older one.
    /// </summary>
    public class DownloadThreadWWW
    {
        private static readonly HttpClient _client = new HttpClient();

        private volatile bool _isDone = false;
        private long _fileSize = -1;
        private long _received = 0;

        public string url;
        public string destPath;
        public string error;

        public DownloadThreadWWW(string url, string destPath, int ver)
        {
            this.url = url;
            this.destPath = destPath;
            string requestUrl = url + (url.Contains("?") ? "&" : "?") + "ver=" + ver;
            Thread thread = new Thread(() => _download(requestUrl));
            thread.IsBackground = true;
            thread.Start();
        }

        public bool isDone
        {
            get { return _isDone; }
        }

        public long fileSize
        {
            get { return Interlocked.Read(ref _fileSize); }
        }

        public float Progress
        {
            get
            {
                long size = fileSize;
                if (_isDone)
                {
                    return 1f;
                }
                return size > 0 ? (float)Interlocked.Read(ref _received) / size : 0f;
            }
        }

        private void _download(string requestUrl)
        {
            try
            {
                using (HttpResponseMessage response = _client.GetAsync(requestUrl, HttpCompletionOption.ResponseHeadersRead).Result)
                {
                    response.EnsureSuccessStatusCode();
                    long? length = response.Content.Headers.ContentLength;
                    Interlocked.Exchange(ref _fileSize, length.HasValue ? length.Value : 0);
                    using (Stream input = response.Content.ReadAsStreamAsync().Result)
                    using (FileStream output = new FileStream(destPath, FileMode.Create, FileAccess.Write))
                    {
                        byte[] buffer = new byte[64 * 1024];
                        int read;
                        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            Interlocked.Add(ref _received, read);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                CustomDebug.DebugLogError("[DownloadThreadWWW] " + url + ": " + ex.Message);
            }
            finally
            {
                _isDone = true;
            }
        }
    }
}
