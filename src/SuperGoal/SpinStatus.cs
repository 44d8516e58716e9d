/*
 * Spin states numbered implicitly from 0, so None is the default and reordering the members
 * changes their values.
 */
using UnityEngine;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public enum SpinStatus
    {
        None,
        Error,
        Running,
        Stop
    }
}
