/*
 * Share screen kinds with explicit values 0 to 4, marked for xLua hotfix.
 */
namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public enum ShareUIType
    {
        INPLAYSHARE = 0,
        RESULTSHARE = 1,
        INPLAY_MULTI = 2,
        RANK_REWARD = 3,
        RANK_CHANGE = 4
    }
}
