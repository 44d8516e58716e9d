/*
 * Subscribes to GetActivityResponse on construction and hands each response to ActivityManager.
 * The payload is decoded here with ProtobufConvert, so ActivityManager receives a typed message
 * rather than bytes.
 */
namespace SuperGoal
{
    using DRAROVO.GoalOn.Frontend.Protocol;
    using XLua;

    [Hotfix(XLua.HotfixFlag.Stateless)]
    public class ActivityHandlers : IHandlers
    {
        public ActivityHandlers()
        {
            RegisterHandlers();
        }

        public void RegisterHandlers()
        {
            MgrSingleton<WebSocketWorker>.instance.addProtListener(nameof(GetActivityResponse),OnReceiveActivityListResponse);
        }

        void OnReceiveActivityListResponse(string opcode, byte[] buf)
        {
            GetActivityResponse special = ProtobufConvert.DeserializeObjectByte<GetActivityResponse>(buf);
            MgrSingleton<ActivityManager>.instance.ReceiveActivityListResponse(special);
        }
    }
}
