/*
 * Subscribes three broadcast and marquee message types on construction and passes each to
 * BroadcastManager. The two broadcast messages are decoded here into typed objects. The marquee
 * update notification is forwarded as opcode and raw bytes.
 */
namespace SuperGoal
{
    using DRAROVO.GoalOn.Frontend.Protocol;
    using XLua;

    [Hotfix(XLua.HotfixFlag.Stateless)]
    public class BroadcastHandlers : IHandlers
    {
        public BroadcastHandlers()
        {
            RegisterHandlers();
        }

        public void RegisterHandlers()
        {
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(BroadcastMessage), OnReceieveInstantBroadcastMessage);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(PushBroadcastMessage), OnReceievePushBroadcastMessage);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(MarqueeUpdatedNotification), OnReceieveMarqueeUpdatedNotification);
        }

        /// <summary>
        /// Instant broadcasts and pushed broadcasts use different manager entry points:
        /// HandleInstantMarquee here and HandleMarquees below.
        /// </summary>
        void OnReceieveInstantBroadcastMessage(string opcode, byte[] buf)
        {
            BroadcastMessage msg = ProtobufConvert.DeserializeObjectByte<BroadcastMessage>(buf);
            MgrSingleton<BroadcastManager>.instance.HandleInstantMarquee(msg);
        }

        void OnReceievePushBroadcastMessage(string opcode, byte[] buf)
        {
            PushBroadcastMessage msg = ProtobufConvert.DeserializeObjectByte<PushBroadcastMessage>(buf);
            MgrSingleton<BroadcastManager>.instance.HandleMarquees(msg);
        }
        /// <summary>
        /// Unlike the two above, this one is public and leaves decoding to BroadcastManager.
        /// </summary>
        public void OnReceieveMarqueeUpdatedNotification(string opcode, byte[] buf)
        {
            MgrSingleton<BroadcastManager>.instance.HandleMarqueeUpdated(opcode, buf);
        }
    }

}
