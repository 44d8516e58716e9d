/*
 * Bet handler group that HandlerManager constructs once at startup, with its constructor running
 * RegisterHandlers.
 */
using SuperGoal;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

[Hotfix(XLua.HotfixFlag.Stateless)]
public class BetHandlers : IHandlers
{
    public BetHandlers()
    {
        RegisterHandlers();
    }
    public void RegisterHandlers()
    {

    }
    public void onReceievePlaceOrderResponse(string opcode, byte[] buf)
    {

    }
}
