// Stand-in for the game's server (not rebuilt): answers the client from a JSON data file and prints what it receives.
//
// Data file:
//   "http":    { PATH: [ { "type": MESSAGE, "body": {...} } ] }   a POST to PATH gets the first listed message's bytes
//              (an entry with "when": { FIELD: value } answers only a request whose fields hold those values)
//   "ws":      { REQUEST_TYPE: [ { "type": MESSAGE, "body": {...} }, ... ] }   each listed message is sent back in order
//              (here too an entry with "when" is sent only for a request whose fields hold those values)
//   "connect": [ { "type": MESSAGE, "body": {...} } ]               sent when a client connects
//   "files":   { PATH: "text" }                                     a GET to PATH gets that text
// A body is JSON of the protocol class; a string "$request.A.B" takes that field of the received request, and "$now"
// the server's current time (UTC ticks, as the protocol's times are).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DRAROVO.GoalOn.Frontend.Protocol;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperGoal;

namespace GameServer
{
    public class Server : IDisposable
    {
        public const int HttpPort = 8085;

        readonly JObject data;
        readonly int wsPort;
        readonly TextWriter log;
        readonly HttpListener listener = new HttpListener();
        readonly List<WebSocket> sockets = new List<WebSocket>();
        readonly CancellationTokenSource stop = new CancellationTokenSource();

        /// <summary>Every request received, as "ws TYPE" or "http PATH TYPE", in order.</summary>
        public readonly List<string> Received = new List<string>();

        public Server(string dataFile, int wsPort, TextWriter log)
        {
            data = JObject.Parse(File.ReadAllText(dataFile));
            this.wsPort = wsPort;
            this.log = log ?? Console.Out;
        }

        public void Start()
        {
            listener.Prefixes.Add("http://127.0.0.1:" + HttpPort + "/");
            if (wsPort != HttpPort)
            {
                listener.Prefixes.Add("http://127.0.0.1:" + wsPort + "/");
            }
            listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Dispose()
        {
            stop.Cancel();
            lock (sockets)
            {
                foreach (WebSocket socket in sockets)
                {
                    socket.Abort();
                }
            }
            listener.Close();
        }

        void Print(string line)
        {
            lock (log)
            {
                log.WriteLine(line);
                log.Flush();
            }
        }

        async Task AcceptLoop()
        {
            while (!stop.IsCancellationRequested)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        async Task Handle(HttpListenerContext context)
        {
            try
            {
                if (context.Request.IsWebSocketRequest)
                {
                    await ServeSocket(context);
                }
                else
                {
                    ServeHttp(context);
                }
            }
            catch (Exception ex)
            {
                Print("server error: " + ex.Message);
            }
        }

        void ServeHttp(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            byte[] reply = null;
            if (context.Request.HttpMethod == "GET")
            {
                Print("<- http GET " + path);
                string text = (string)data["files"]?[path];
                if (text != null)
                {
                    reply = Encoding.UTF8.GetBytes(text);
                    Print("-> file " + path);
                }
            }
            else
            {
                byte[] body;
                using (MemoryStream buffer = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(buffer);
                    body = buffer.ToArray();
                }
                JArray entries = data["http"]?[path] as JArray;
                object request = DecodeHttpRequest(body, entries);
                string typeName = request == null ? "?" : request.GetType().Name;
                Record("http " + path + " " + typeName, "<- http " + path + " " + typeName + " " + Json(request));
                JObject entry = entries?.OfType<JObject>().FirstOrDefault(e => Matches(e["when"] as JObject, request));
                if (entry != null)
                {
                    reply = Build(entry, request, out string replyType);
                    Print("-> " + replyType);
                }
            }
            if (reply == null)
            {
                Print("(no answer)");
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = reply.Length;
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }

        static bool Matches(JObject when, object request)
        {
            JObject fields = request == null ? new JObject() : JObject.FromObject(request);
            return when == null || when.Properties().All(p => JToken.DeepEquals(fields[p.Name], p.Value));
        }

        void Record(string what, string line)
        {
            lock (Received)
            {
                Received.Add(what);
            }
            Print(line);
        }

        async Task ServeSocket(HttpListenerContext context)
        {
            WebSocket socket = (await context.AcceptWebSocketAsync(null)).WebSocket;
            lock (sockets)
            {
                sockets.Add(socket);
            }
            Print("<- ws connect");
            foreach (JObject entry in (data["connect"] as JArray ?? new JArray()).OfType<JObject>())
            {
                await Send(socket, entry, null, null);
            }
            byte[] buffer = new byte[1 << 20];
            while (socket.State == WebSocketState.Open && !stop.IsCancellationRequested)
            {
                int count = 0;
                WebSocketReceiveResult result;
                do
                {
                    result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer, count, buffer.Length - count), stop.Token);
                    count += result.Count;
                }
                while (!result.EndOfMessage && result.MessageType != WebSocketMessageType.Close);
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    break;
                }
                MessageEnvelope envelope = ProtobufConvert.DeserializeObjectByte<MessageEnvelope>(buffer, 0, count);
                if (envelope == null)
                {
                    Print("<- ws (not an envelope)");
                    continue;
                }
                object request = Decode(envelope.MessageType, envelope.Body);
                Record("ws " + envelope.MessageType, "<- ws " + envelope.MessageType + " " + Json(request));
                JArray entries = data["ws"]?[envelope.MessageType] as JArray;
                if (entries == null || entries.Count == 0)
                {
                    Print("(no answer)");
                    continue;
                }
                foreach (JObject entry in entries.OfType<JObject>().Where(e => Matches(e["when"] as JObject, request)))
                {
                    await Send(socket, entry, request, envelope.MessageID);
                }
            }
            lock (sockets)
            {
                sockets.Remove(socket);
            }
            Print("<- ws disconnect");
        }

        /// <summary>Sends one message to every connected client (tests push notifications this way).</summary>
        public void Push(string type, string bodyJson)
        {
            JObject entry = new JObject { ["type"] = type, ["body"] = JObject.Parse(bodyJson) };
            WebSocket[] all;
            lock (sockets)
            {
                all = sockets.ToArray();
            }
            foreach (WebSocket socket in all)
            {
                Send(socket, entry, null, null).Wait();
            }
        }

        readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);

        async Task Send(WebSocket socket, JObject entry, object request, string correlationId)
        {
            byte[] body = Build(entry, request, out string type);
            MessageEnvelope envelope = new MessageEnvelope
            {
                MessageID = Guid.NewGuid().ToString(),
                MessageType = type,
                Body = body,
                CorrelationID = correlationId ?? "",
            };
            byte[] bytes = ProtobufConvert.SerializeObjectByte(envelope);
            await sendLock.WaitAsync();
            try
            {
                await socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Binary, true, stop.Token);
            }
            finally
            {
                sendLock.Release();
            }
            Print("-> " + type);
        }

        static Type ProtocolType(string name)
        {
            return string.IsNullOrEmpty(name) ? null : typeof(MessageEnvelope).Assembly.GetType("DRAROVO.GoalOn.Frontend.Protocol." + name);
        }

        static object Decode(string typeName, byte[] body)
        {
            Type type = ProtocolType(typeName);
            if (type == null || body == null)
            {
                return null;
            }
            try
            {
                using (MemoryStream stream = new MemoryStream(body))
                {
                    return ProtoBuf.Serializer.NonGeneric.Deserialize(type, stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// An HTTP body is a MessageEnvelope naming its request, or the bare request (gzip-compressed for the
        /// version requests), whose type the entry's "request" names or the reply's name implies.
        /// </summary>
        static object DecodeHttpRequest(byte[] body, JArray entries)
        {
            if (body.Length > 1 && body[0] == 0x1f && body[1] == 0x8b)
            {
                using (MemoryStream output = new MemoryStream())
                {
                    using (GZipStream zip = new GZipStream(new MemoryStream(body), CompressionMode.Decompress))
                    {
                        zip.CopyTo(output);
                    }
                    body = output.ToArray();
                }
            }
            MessageEnvelope envelope = ProtobufConvert.DeserializeObjectByte<MessageEnvelope>(body);
            if (envelope != null && ProtocolType(envelope.MessageType) != null)
            {
                return Decode(envelope.MessageType, envelope.Body);
            }
            JObject first = entries?.FirstOrDefault() as JObject;
            string named = (string)first?["request"];
            string reply = (string)first?["type"];
            if (named == null && reply != null && reply.EndsWith("Response"))
            {
                named = reply.Substring(0, reply.Length - "Response".Length) + "Request";
            }
            return Decode(named, body);
        }

        static byte[] Build(JObject entry, object request, out string type)
        {
            type = (string)entry["type"];
            Type clr = ProtocolType(type) ?? throw new InvalidOperationException("no protocol message " + type);
            JToken body = Substitute(entry["body"]?.DeepClone() ?? new JObject(), request);
            object message = body.ToObject(clr);
            return ProtobufConvert.SerializeObjectByte(message);
        }

        static JToken Substitute(JToken token, object request)
        {
            if (token.Type == JTokenType.String && (string)token == "$now")
            {
                return new JValue(DateTime.UtcNow.Ticks);
            }
            if (token.Type == JTokenType.String && ((string)token).StartsWith("$request."))
            {
                object value = request;
                foreach (string name in ((string)token).Substring("$request.".Length).Split('.'))
                {
                    value = value?.GetType().GetProperty(name)?.GetValue(value);
                }
                return value == null ? JValue.CreateNull() : JToken.FromObject(value);
            }
            if (token is JContainer container)
            {
                foreach (JToken child in container.Children().ToList())
                {
                    JToken target = child is JProperty property ? property.Value : child;
                    JToken replaced = Substitute(target, request);
                    if (!ReferenceEquals(replaced, target))
                    {
                        target.Replace(replaced);
                    }
                }
            }
            return token;
        }

        static string Json(object message)
        {
            return message == null ? "{}" : JsonConvert.SerializeObject(message, Formatting.None);
        }
    }
}
