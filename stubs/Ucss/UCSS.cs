// Stand-in for the UCSS library's UCSS.HTTP client (the other half of src/Ucss/UEvent.cs), handed on to System.Net.Http.HttpClient.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace Ucss
{
    public static class UCSS
    {
        public static readonly UCSSHttp HTTP = new UCSSHttp();
    }

    /// <summary>
    /// HTTP POSTs, each with a transaction id. The request runs off the main thread; its answer, error
    /// or time-out is delivered on the engine's main loop (EngineHost.Post), because the callbacks
    /// touch pages. A transaction removed with RemoveTransaction before it ends gets no callback.
    /// </summary>
    public class UCSSHttp
    {
        /// <summary>
        /// Used when the caller gives no time-out (or 0): shorter than the 30 s loading page that the
        /// callers push, so the time-out prompt shows before the page closes by itself.
        /// </summary>
        private const int DefaultTimeOutSeconds = 20;

        private static readonly HttpClient client = CreateClient();

        private readonly Dictionary<string, Transaction> transactions = new Dictionary<string, Transaction>();
        private readonly Dictionary<string, CancellationTokenSource> cancels = new Dictionary<string, CancellationTokenSource>();
        private int nextId;

        private static HttpClient CreateClient()
        {
            var c = new HttpClient();
            c.Timeout = Timeout.InfiniteTimeSpan;
            return c;
        }

        public string PostBytes(string url, byte[] bytes, Dictionary<string, string> headers, EventHandlerHTTPBytes onComplete,
            EventHandlerServiceError onError = null, EventHandlerServiceTimeOut onTimeOut = null, int timeOut = 0)
        {
            return Post(url, bytes, headers, timeOut, onComplete,
                (error, id, request) => { if (onError != null) onError(error, id); },
                (id, request) => { if (onTimeOut != null) onTimeOut(id); });
        }

        public string PostBytesDetail(string url, byte[] bytes, Dictionary<string, string> headers, EventHandlerHTTPBytes onComplete,
            EventHandlerServiceErrorDetail onError = null, EventHandlerServiceTimeOutDetail onTimeOut = null, int timeOut = 0)
        {
            return Post(url, bytes, headers, timeOut, onComplete,
                (error, id, request) => { if (onError != null) onError(error, request); },
                (id, request) => { if (onTimeOut != null) onTimeOut(request); });
        }

        /// <summary>
        /// Forgets the transaction: a request still running is cancelled and calls nothing back.
        /// </summary>
        public void RemoveTransaction(string transactionId)
        {
            if (transactionId == null)
                return;
            CancellationTokenSource cancel = null;
            lock (transactions)
            {
                transactions.Remove(transactionId);
                if (cancels.TryGetValue(transactionId, out cancel))
                    cancels.Remove(transactionId);
            }
            if (cancel != null)
                cancel.Cancel();
        }

        private string Post(string url, byte[] bytes, Dictionary<string, string> headers, int timeOut, EventHandlerHTTPBytes onComplete,
            Action<string, string, HTTPRequest> onError, Action<string, HTTPRequest> onTimeOut)
        {
            int seconds = timeOut > 0 ? timeOut : DefaultTimeOutSeconds;
            var request = new HTTPRequest(url);
            var cancel = new CancellationTokenSource();
            string id;
            lock (transactions)
            {
                nextId++;
                id = "http-" + nextId;
                var transaction = new Transaction();
                transaction.id = id;
                transaction.data = bytes;
                transaction.request = request;
                transaction.status = transactionStatus.sending;
                transaction.timeStart = Environment.TickCount;
                transaction.timeOut = seconds;
                transactions[id] = transaction;
                cancels[id] = cancel;
            }

            Task.Run(() => Send(id, url, bytes, headers, seconds, request, cancel, onComplete, onError, onTimeOut));
            return id;
        }

        private async Task Send(string id, string url, byte[] bytes, Dictionary<string, string> headers, int seconds, HTTPRequest request,
            CancellationTokenSource cancel, EventHandlerHTTPBytes onComplete, Action<string, string, HTTPRequest> onError, Action<string, HTTPRequest> onTimeOut)
        {
            using (var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(seconds)))
            using (var linked = CancellationTokenSource.CreateLinkedTokenSource(timeout.Token, cancel.Token))
            {
                try
                {
                    var message = new HttpRequestMessage(HttpMethod.Post, url);
                    message.Content = new ByteArrayContent(bytes ?? new byte[0]);
                    if (headers != null)
                    {
                        foreach (var header in headers)
                        {
                            if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value))
                            {
                                message.Content.Headers.Remove(header.Key);
                                message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                            }
                        }
                    }

                    using (var response = await client.SendAsync(message, linked.Token).ConfigureAwait(false))
                    {
                        byte[] body = await response.Content.ReadAsByteArrayAsync(linked.Token).ConfigureAwait(false);
                        if (response.IsSuccessStatusCode)
                        {
                            Finish(id, () => { if (onComplete != null) onComplete(body, id); });
                        }
                        else
                        {
                            string error = string.Format("HTTP {0} {1}", (int)response.StatusCode, response.ReasonPhrase);
                            Finish(id, () => onError(error, id, request));
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    if (cancel.IsCancellationRequested)
                        return;
                    Finish(id, () => onTimeOut(id, request));
                }
                catch (Exception ex)
                {
                    string error = ex.InnerException != null ? ex.Message + " " + ex.InnerException.Message : ex.Message;
                    Finish(id, () => onError(error, id, request));
                }
            }
        }

        /// <summary>
        /// Runs the callback on the main loop, unless the transaction was removed in the meantime.
        /// </summary>
        private void Finish(string id, Action callback)
        {
            EngineHost.Post(() =>
            {
                lock (transactions)
                {
                    if (!transactions.Remove(id))
                        return;
                    cancels.Remove(id);
                }
                callback();
            });
        }
    }
}
