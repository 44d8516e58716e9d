// Stand-in for Cowboy.WebSockets' WebSocketClient (the library is not available here), handed on to System.Net.WebSockets.ClientWebSocket.
using System;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

namespace Cowboy.WebSockets
{
    /// <summary>
    /// A client WebSocket. Connect blocks until the handshake is done (TimeoutException after
    /// ConnectTimeout); then a thread of its own raises ServerConnected and one
    /// ServerBinaryReceived per binary message, and ServerDisconnected once when the connection ends.
    /// </summary>
    public class WebSocketClient : IDisposable
    {
        private readonly Uri _uri;
        private readonly WebSocketClientConfiguration _configuration;
        private const int ReceiveBufferSize = 8192;
        private readonly object _sendLock = new object();
        private ClientWebSocket _socket;
        private CancellationTokenSource _cancel;
        private int _disconnectRaised;
        private volatile bool _connecting;
        private volatile bool _disposed;

        public event EventHandler<WebSocketServerConnectedEventArgs> ServerConnected;
        public event EventHandler<WebSocketServerDisconnectedEventArgs> ServerDisconnected;
        public event EventHandler<WebSocketServerBinaryReceivedEventArgs> ServerBinaryReceived;

        public WebSocketClient(Uri uri, WebSocketClientConfiguration configuration = null)
        {
            if (uri == null)
                throw new ArgumentNullException("uri");
            _uri = uri;
            _configuration = configuration ?? new WebSocketClientConfiguration();
        }

        public WebSocketState State
        {
            get
            {
                if (_connecting)
                    return WebSocketState.Connecting;
                var socket = _socket;
                if (socket == null)
                    return WebSocketState.None;
                switch (socket.State)
                {
                    case System.Net.WebSockets.WebSocketState.Connecting:
                        return WebSocketState.Connecting;
                    case System.Net.WebSockets.WebSocketState.Open:
                        return WebSocketState.Open;
                    case System.Net.WebSockets.WebSocketState.CloseSent:
                    case System.Net.WebSockets.WebSocketState.CloseReceived:
                        return WebSocketState.Closing;
                    case System.Net.WebSockets.WebSocketState.None:
                        return WebSocketState.None;
                    default:
                        return WebSocketState.Closed;
                }
            }
        }

        public void Connect()
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().Name);
            if (_socket != null)
                throw new InvalidOperationException("This client has already connected once.");

            var socket = new ClientWebSocket();
            _socket = socket;
            _cancel = new CancellationTokenSource();
            _connecting = true;
            try
            {
                using (var timeout = new CancellationTokenSource(_configuration.ConnectTimeout))
                using (var linked = CancellationTokenSource.CreateLinkedTokenSource(timeout.Token, _cancel.Token))
                {
                    try
                    {
                        socket.ConnectAsync(_uri, linked.Token).GetAwaiter().GetResult();
                    }
                    catch (OperationCanceledException)
                    {
                        if (timeout.IsCancellationRequested)
                            throw new TimeoutException(string.Format("Connect to [{0}] timed out after {1}.", _uri, _configuration.ConnectTimeout));
                        throw;
                    }
                }
            }
            finally
            {
                _connecting = false;
            }

            var thread = new Thread(ReceiveLoop);
            thread.IsBackground = true;
            thread.Name = "WebSocketClient " + _uri;
            thread.Start();
        }

        private void ReceiveLoop()
        {
            var socket = _socket;
            var token = _cancel.Token;
            try
            {
                var handler = ServerConnected;
                if (handler != null)
                    handler(this, new WebSocketServerConnectedEventArgs());

                var buffer = new byte[ReceiveBufferSize];
                var message = new MemoryStream();
                while (socket.State == System.Net.WebSockets.WebSocketState.Open)
                {
                    var result = socket.ReceiveAsync(new ArraySegment<byte>(buffer), token).GetAwaiter().GetResult();
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        try
                        {
                            socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None).Wait(1000);
                        }
                        catch (Exception)
                        {
                        }
                        break;
                    }

                    message.Write(buffer, 0, result.Count);
                    if (!result.EndOfMessage)
                        continue;

                    // Only binary messages raise an event here, so a finished text message is read
                    // and then dropped. Cowboy.WebSockets raises ServerTextReceived for text
                    // messages.
                    if (result.MessageType == WebSocketMessageType.Binary)
                    {
                        var received = ServerBinaryReceived;
                        if (received != null)
                            received(this, new WebSocketServerBinaryReceivedEventArgs(message.GetBuffer(), 0, (int)message.Length));
                    }
                    message = new MemoryStream();
                }
            }
            catch (Exception)
            {
                // Aborted, disposed or dropped: all end the same way, as a disconnect.
            }
            RaiseDisconnected();
        }

        private void RaiseDisconnected()
        {
            if (Interlocked.Exchange(ref _disconnectRaised, 1) != 0)
                return;
            var handler = ServerDisconnected;
            if (handler != null)
                handler(this, new WebSocketServerDisconnectedEventArgs());
        }

        /// <summary>
        /// This stub sends binary frames only, while Cowboy.WebSockets' client also has SendText.
        /// </summary>
        public void SendBinary(byte[] data, int offset, int count)
        {
            var socket = _socket;
            if (socket == null || socket.State != System.Net.WebSockets.WebSocketState.Open)
                throw new InvalidOperationException("The WebSocket is not open.");
            lock (_sendLock)
            {
                socket.SendAsync(new ArraySegment<byte>(data, offset, count), WebSocketMessageType.Binary, true, CancellationToken.None).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Drops the connection at once; the receive thread then raises ServerDisconnected.
        /// </summary>
        public void Abort()
        {
            var cancel = _cancel;
            var socket = _socket;
            try
            {
                if (cancel != null)
                    cancel.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
            if (socket != null)
                socket.Abort();
        }

        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            Abort();
            if (_socket != null)
                _socket.Dispose();
        }
    }

    /// <summary>
    /// Only ConnectTimeout is kept here. The Cowboy.WebSockets configuration also carries buffer,
    /// keep-alive and SSL settings.
    /// </summary>
    public sealed class WebSocketClientConfiguration
    {
        public WebSocketClientConfiguration()
        {
            ConnectTimeout = TimeSpan.FromSeconds(10);
        }

        public TimeSpan ConnectTimeout { get; set; }
    }

    public enum WebSocketState
    {
        None = 0,
        Connecting = 1,
        Open = 2,
        Closing = 3,
        Closed = 5,
    }

    public class WebSocketServerConnectedEventArgs : EventArgs
    {
    }

    public class WebSocketServerDisconnectedEventArgs : EventArgs
    {
    }

    public class WebSocketServerBinaryReceivedEventArgs : EventArgs
    {
        public WebSocketServerBinaryReceivedEventArgs(byte[] data, int dataOffset, int dataLength)
        {
            Data = data;
            DataOffset = dataOffset;
            DataLength = dataLength;
        }

        public byte[] Data { get; private set; }
        public int DataOffset { get; private set; }
        public int DataLength { get; private set; }
    }
}
