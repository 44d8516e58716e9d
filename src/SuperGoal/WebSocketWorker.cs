/*
 * Keeps one WebSocket connection to the game server and turns incoming protobuf envelopes into
 * (opcode, body) packets that are handed to listeners from Update. The client's receive callback
 * deserializes a MessageEnvelope and adds its MessageType and Body to a queue under a lock. Update
 * swaps that queue with a second one and sends every queued packet to the handlers registered for
 * its opcode through addProtListener. Connect builds the client from the address set by
 * _initAddress, which runs in Awake and Init and needs SERVER set first. Connects and disconnects
 * are reported as NET_Thread_CONNECTED events carrying 1 or 0. SendRequestAsync wraps a request in
 * an envelope and sends it only while the socket is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using Cowboy.WebSockets;
using UnityEngine;

using DRAROVO.GoalOn.Frontend.Protocol;
using System.Threading;

using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class WebSocketWorker : MgrSingleton<WebSocketWorker>
    {
        /// <summary>
        /// Host name, "localhost" or an IP literal, resolved by _initAddress.
        /// </summary>
        public static string SERVER;

        private const string _SERVER_FORMAT = "ws://{0}:{1}/";
        public static int _PORT = 80;

        private string _serverAddress;
        /// <summary>
        /// Opcode to listener set; it is read in Update and changed by addProtListener and
        /// removeProtListener without a lock.
        /// </summary>
        private Dictionary<string, EventHolder> _events = new Dictionary<string, EventHolder>();
        public WebSocketClient socketClient;

        /// <summary>
        /// Socket callbacks add to _packetQueue under _packetQueueLock, and Update drains
        /// _packetQueueExchange after swapping the two.
        /// </summary>
        private Queue<PacketData> _packetQueue = new Queue<PacketData>();
        private Queue<PacketData> _packetQueueExchange = new Queue<PacketData>();
        private readonly object _packetQueueLock = new object();
        /// <summary>
        /// Reusable PacketData objects, filled with _DEF_POOL_SIZE entries in Awake and taken from
        /// the front by _getPacketSlot.
        /// </summary>
        private LinkedList<PacketData> _packetPool = new LinkedList<PacketData>();
        public static bool isIPv6;
        private const Int32 _DEF_POOL_SIZE = 128;
        private float lastConnectTime;


        void Awake()
        {
            // _instance is set before the pool and address are prepared, so code run during setup
            // can reach this instance.
            _instance = this;
            _initPool();
            _initAddress();
        }

        /// <summary>
        /// Called at every Begin: resolves SERVER again, which a version re-check may have changed.
        /// </summary>
        public override void Init()
        {
            _initAddress();
        }

        public void Update()
        {
            // Count is read without the lock; a packet added just after this check is handled on
            // the next frame.
            if (_packetQueue.Count > 0)
            {
                lock (_packetQueueLock)
                {
                    // Swapping under the lock lets socket threads keep adding to the now-empty
                    // queue while the swapped-out one is drained, so handlers run without holding
                    // the lock. The exchange queue is always empty before a swap because the
                    // previous pass drained it fully.
                    var temp = this._packetQueueExchange;
                    this._packetQueueExchange = this._packetQueue;
                    this._packetQueue = temp;
                }

                while (_packetQueueExchange.Count > 0)
                {
                    this.broadcastPacketToHandler(_packetQueueExchange.Dequeue());
                }
            }
        }

        private void _initPool()
        {
            for (int i = 0; i < _DEF_POOL_SIZE; i++)
            {
                this._addPacketSlot();
            }
        }

        private void _addPacketSlot()
        {
            PacketData packetData = new PacketData();

            lock (_packetPool)
            {
                this._packetPool.AddLast(packetData);
            }
        }

        private PacketData _getPacketSlot()
        {
            PacketData packet;

            lock (_packetPool)
            {
                if (_packetPool.Count > 0)
                {
                    // Takes the first pooled packet; an empty pool falls back to a new allocation,
                    // so callers never get null.
                    packet = _packetPool.First.Value;
                    _packetPool.RemoveFirst();
                }
                else
                {
                    packet = new PacketData();
                }
            }

            return packet;
        }

        private void _initAddress()
        {
            try
            {
                IPAddress serverAddress = _resolveIPAddress(SERVER);
                string serverHost = serverAddress.AddressFamily == AddressFamily.InterNetworkV6 ? "[" + serverAddress + "]" : serverAddress.ToString();
                this._serverAddress = string.Format(WebSocketWorker._SERVER_FORMAT, serverHost, _PORT);
                WebSocketWorker.isIPv6 = serverAddress.AddressFamily == AddressFamily.InterNetworkV6;
                // The address family found here also selects how ResConfig builds resource paths.
                MgrSingleton<ResConfig>.instance.resetResPath(WebSocketWorker.isIPv6);
            }
            catch
            {

                // Any failure here, such as a null SERVER or a failed DNS lookup, is reported as a
                // disconnect event with 0, and _serverAddress keeps its earlier value.
                clientmanager_OnDisConnected(null, null);
            }
        }

        private IPAddress _resolveIPAddress(string host)
        {
            // 首先假设它是IP地址

            IPAddress ipAddress = null;

            // An IP literal is used as is, "localhost" in any case maps to IPv4 loopback, and
            // anything else goes to DNS.
            if (IPAddress.TryParse(host, out ipAddress))
            {
                ipAddress = ipAddress;
            }
            else
            {
                // 转为小写获得等值比较
                if (host.ToLowerInvariant() == "localhost")
                {
                    // 本地握手发生
                    ipAddress = IPAddress.Parse("127.0.0.1");
                }
                else
                {
                    // 尝试通过DNS解析域名

                    IPAddress[] addresses = Dns.GetHostAddresses(host);

                    // The first DNS result decides both the connect address and isIPv6.
                    if (addresses.Any())
                    {
                        // 使用第一个IP地址通常是没有问题的
                        ipAddress = addresses.First();
                    }
                    else
                    {
                        // Caught by _initAddress, which turns it into a disconnect event.
                        throw new InvalidOperationException(string.Format("Cannot\u00A0resolve\u00A0host\u00A0[{0}]\u00A0by\u00A0DNS.", host));
                    }
                }
            }

            return ipAddress;
        }

        public void addProtListener(string opcode, Action<string, byte[]> listener)
        {
            // Listeners build up per opcode; adding the same delegate twice means it is invoked
            // twice per packet.
            if (!_events.ContainsKey(opcode))
            {
                _events.Add(opcode, new EventHolder());
            }

            _events[opcode].onTrigger += listener;
        }

        public void removeProtListener(string opcode, Action<string, byte[]> listener)
        {
            if (_events.ContainsKey(opcode))
            {
                _events[opcode].onTrigger -= listener;
            }
        }

        public void pushPacketIntoQueue(string opcode, byte[] data)
        {
            // Reuses a pooled slot so received packets avoid a new allocation while the pool has
            // entries.
            PacketData info = this._getPacketSlot();
            info.opcode = opcode;
            info.data = data;

            this.pushPacketIntoQueue(info);
        }

        public void pushPacketIntoQueue(PacketData packet)
        {
            // Called from the socket's receive callback; this lock pairs with the swap in Update.
            lock (_packetQueueLock)
            {
                _packetQueue.Enqueue(packet);
            }
        }

        public void broadcastPacketToHandler(PacketData pd)
        {
            EventHolder holder;
            // A packet whose opcode has no entry is logged as a warning and dropped.
            bool ret = _events.TryGetValue(pd.opcode, out holder);

            if (ret)
            {
                holder.trigger(pd.opcode, pd.data);
            }
            else
            {
                CustomDebug.DebugLogWarning("Warning no packet handler to the opcode " + pd.opcode);
            }
        }

        void clientmanager_OnConnected(object sender, EventArgs e)
        {
            // Raised from the socket's callback thread through EventMgr's thread-aware trigger; 1
            // means connected.
            MgrSingleton<EventMgr>.instance.TriggerEventThread(GameEvent.NET_Thread_CONNECTED, new EventParameter(1));
        }

        void clientmanager_OnDisConnected(object sender, EventArgs e)
        {
            // 0 means disconnected or unreachable, whether from a real disconnect, a connect error
            // or an address failure.
            MgrSingleton<EventMgr>.instance.TriggerEventThread(GameEvent.NET_Thread_CONNECTED, new EventParameter(0));
        }

        public void Disconnect()
        {
            if (socketClient != null)
            {
                // Unlike DisconnectAndStop, this leaves the event handlers attached to the client.
                socketClient.Abort();
            }
        }

        public void DisconnectAndStop()
        {
            if (socketClient != null)
            {
                // Handlers are detached before Dispose and Abort so tearing down the client cannot
                // call back into this class.
                this.socketClient.ServerBinaryReceived -= socketClient_ServerBinaryReceived;
                this.socketClient.ServerConnected -= socketClient_ServerConnected;
                this.socketClient.ServerDisconnected -= socketClient_ServerDisconnected;
                socketClient.Dispose();
                socketClient.Abort();
            }
        }

        public void Connect()
        {
            // Recorded so delayConnect can space attempts about 5 seconds apart.
            lastConnectTime = Time.time;
            CustomDebug.DebugLogFormat("begin connect :{0}", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fffff"));
            try
            {
                // Each call creates a new client with a 5-second connect timeout and replaces the
                // previous reference.
                socketClient = new WebSocketClient(new Uri(_serverAddress), new WebSocketClientConfiguration() { ConnectTimeout = TimeSpan.FromSeconds(5) });
                socketClient.ServerBinaryReceived += socketClient_ServerBinaryReceived;
                socketClient.ServerConnected += socketClient_ServerConnected;
                socketClient.ServerDisconnected += socketClient_ServerDisconnected;
                socketClient.Connect();
            }
            catch (TimeoutException ex)
            {

                CustomDebug.DebugLogError("Connect Timeout:" + ex.Message);
                // Synchronous connect failures go through the same path as a server disconnect, so
                // listeners see event 0.
                OnConnectError();

            }
            catch (System.Exception ex)
            {
               
                CustomDebug.DebugLogError("Connect error:" + ex.Message);
                OnConnectError();
            }
        }

        IEnumerator delayConnect()
        {
            // Waits whatever is left of 5 seconds since the last Connect: 2 s elapsed gives a 3 s
            // wait, and more than 5 s gives none.
            float intervel = (Time.time - lastConnectTime);
            yield return new WaitForSeconds(Math.Max(0, 5 - intervel));
        }

        void OnConnectError()
        {
            CustomDebug.DebugLogError("[ webSocket] [OnConnectError]  ");
            socketClient_ServerDisconnected(null, null);
        }

        void socketClient_ServerBinaryReceived(object sender, WebSocketServerBinaryReceivedEventArgs e)
        {
            try
            {
                // Only the received slice from DataOffset, DataLength bytes long, is deserialized;
                // a failure is logged and the message dropped.
                MessageEnvelope envelope = ProtobufConvert.DeserializeObjectByte<MessageEnvelope>(e.Data,e.DataOffset,e.DataLength);
                _processMessage(envelope);
            }
            catch(Exception ex)
            {
                CustomDebug.DebugLog("--------Receieve message error:" + ex.ToString());
            }
            
        }

        void socketClient_ServerConnected(object sender, WebSocketServerConnectedEventArgs e)
        {
            CustomDebug.DebugLog("connected:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fffff"));
            this.clientmanager_OnConnected(sender, e);
        }

        void socketClient_ServerDisconnected(object sender, WebSocketServerDisconnectedEventArgs e)
        {

            // The field still refers to the disposed client afterwards.
            if (socketClient != null)
            {
                this.socketClient.ServerBinaryReceived -= socketClient_ServerBinaryReceived;
                this.socketClient.ServerConnected -= socketClient_ServerConnected;
                this.socketClient.ServerDisconnected -= socketClient_ServerDisconnected;
                socketClient.Dispose();
            }

            this.clientmanager_OnDisConnected(sender, e);
        }

        void _processMessage(DRAROVO.GoalOn.Frontend.Protocol.MessageEnvelope envelope)
        {
            if (!string.IsNullOrEmpty(envelope.CorrelationID))
            {
               
            }

            // MessageType becomes the opcode and must match a key given to addProtListener; on
            // send it is the request's class name.
            pushPacketIntoQueue(envelope.MessageType, envelope.Body);
        }

        public class PacketData
        {
            public string opcode;
            public Byte[] data;
        }

        class EventHolder
        {
            public event Action<string, byte[]> onTrigger;

            public void trigger(string opCode, byte[] content)
            {
                if (this.onTrigger != null)
                {
                    this.onTrigger(opCode, content);
                }
            }
        }

        public void SendRequestAsync(object request,        // Message-Object you want to send
                                     string address = "authorization",  // Target receiver group, default
                                     bool waitForResponse = false
                                    )
        {
            CustomDebug.DebugLogFormat("*************send request is :{0}", request);
            // Together with the next check, this drops the request silently unless the state is
            // Open. Connect must have run first, because socketClient is used without a null
            // check.
            if (socketClient.State != WebSocketState.Open && socketClient.State != WebSocketState.Connecting)
            {
                return;
            }

            if (socketClient.State == WebSocketState.Connecting)
            {
                return;
            }

            MessageEnvelope envelope = new MessageEnvelope();


            envelope.MessageID = Guid.NewGuid().ToString();
            envelope.Body = ProtobufConvert.SerializeObjectByte(request);
            // The bare CLR type name, without namespace, is what the receiving side matches as the
            // message type.
            envelope.MessageType = request.GetType().Name;
            envelope.Version = "1.0.0";
            envelope.ChannelID = Const.ChannelID;
            envelope.DeviceID = DeviceInfo.UUID;
            envelope.DeviceType = SystemInfo.deviceType.ToString();
            envelope.SourceID = string.Empty;
            envelope.Platform = "Android";

            // A null or empty address or access token falls back to "authorization".
            envelope.RoutingKey = !string.IsNullOrEmpty(address) ? address : "authorization";
            envelope.SourceToken = !string.IsNullOrEmpty(MgrSingleton<DRAROVOUserManager>.instance.AccessToken) ? MgrSingleton<DRAROVOUserManager>.instance.AccessToken : "authorization";
            

            SendBytes(envelope);
        }

        protected void SendBytes(object message)
        {
            try
            {
                // The whole envelope is serialized again around the already serialized body; send
                // errors are logged and not rethrown.
                byte[] data = ProtobufConvert.SerializeObjectByte(message);
                socketClient.SendBinary(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                CustomDebug.DebugLog("--------Socket Error:" + ex);
            }
        }
    }

}
