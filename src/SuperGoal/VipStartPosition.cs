/*
 * VIP start pages numbered implicitly from 0, with None as the default value.
 */
using UnityEngine;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public enum VipStartPosition
    {
        None,
        HomePage,
        VipInfoPage,
        VipCreditObtainPage
    }
}
