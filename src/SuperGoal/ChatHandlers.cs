/*
 * Connects five chat message types to ChatPageManager. The constructor registers one listener per
 * type with WebSocketWorker. Every callback decodes its payload with ProtobufConvert and passes
 * the typed message to the matching Handle method, keeping no state of its own. Server pushes of
 * new chat messages take this path, as do replies to subscribe, unsubscribe, send and
 * recent-history requests.
 */
namespace SuperGoal
{
    using DRAROVO.GoalOn.Frontend.Protocol;
    using XLua;

    [Hotfix(XLua.HotfixFlag.Stateless)]
    public class ChatHandlers : IHandlers
    {
        public ChatHandlers()
        {
            RegisterHandlers();
        }

        public void RegisterHandlers()
        {
            // The key string is whatever the message class is called, because nameof copies the
            // identifier exactly as written.
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(ChatMessageRecieved), onRecieveChatMessage);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(SubscribeChatChannelResponse), OnRecieveSubscribeChatChannel);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(UnSubscribeChatChannelResponse), OnRecieveUnSubscribeChatChannel);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(SendChatMessageResponse), OnRecieveSendChatMessageResponse);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(GetRecentChatsResponse), OnRecieveGetRecentChatsResponse);
        }

        /// <summary>
        /// Public, unlike the other chat callbacks, but it behaves the same way: decode, then hand
        /// the typed message on.
        /// </summary>
        public void onRecieveChatMessage(string opcode, byte[] buf)
        {
            ChatMessageRecieved response = ProtobufConvert.DeserializeObjectByte<ChatMessageRecieved>(buf);
            MgrSingleton<ChatPageManager>.instance.HandleChatMessageReceived(response);
        }

        /// <summary>
        /// Subscribe and unsubscribe replies go to separate manager methods rather than one shared
        /// handler.
        /// </summary>
        void OnRecieveSubscribeChatChannel(string opcode, byte[] buf)
        {
            SubscribeChatChannelResponse response = ProtobufConvert.DeserializeObjectByte<SubscribeChatChannelResponse>(buf);
            MgrSingleton<ChatPageManager>.instance.HandleSubscribeChatChannelResponse(response);
        }

        void OnRecieveUnSubscribeChatChannel(string opcode, byte[] buf)
        {
            UnSubscribeChatChannelResponse response = ProtobufConvert.DeserializeObjectByte<UnSubscribeChatChannelResponse>(buf);
            MgrSingleton<ChatPageManager>.instance.HandleUnSubscribeChatChannelResponse(response);
        }

        void OnRecieveSendChatMessageResponse(string opcode, byte[] buf)
        {
            SendChatMessageResponse response = ProtobufConvert.DeserializeObjectByte<SendChatMessageResponse>(buf);
            MgrSingleton<ChatPageManager>.instance.HandleSendChatMessageResponse(response);
        }

        void OnRecieveGetRecentChatsResponse(string opcode, byte[] buf)
        {
            GetRecentChatsResponse response = ProtobufConvert.DeserializeObjectByte<GetRecentChatsResponse>(buf);
            MgrSingleton<ChatPageManager>.instance.HandleGetRecentChatsResponse(response);
        }
    }
}
