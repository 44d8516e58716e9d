/*
 * Forwards a caller-built activity list request unchanged to the shared WebSocket worker; no reply
 * is handled here.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class ActivitytRequest : MgrSingleton<ActivitytRequest>
    {
        public void RequestActivityList(GetActivityRequest request)
        {
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }
    }
}
