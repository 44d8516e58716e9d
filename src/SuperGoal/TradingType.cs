using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Members are numbered implicitly from NONE = 0 upward; the order matters wherever the value
    /// is cast to int or persisted, so append new states at the end.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public enum TradingType
    {
        /// <summary>
        /// The none
        /// </summary>
        NONE,

        /// <summary>
        /// The none selected amount
        /// </summary>
        NONE_SELECTEDAMOUNT,

        /// <summary>
        /// The buy again sell
        /// </summary>
        BUYAGAIN_SELL,

        /// <summary>
        /// The in preparation
        /// </summary>
        IN_PREPARATION,

        /// <summary>
        /// The in betting
        /// </summary>
        IN_BETTING,

        /// <summary>
        /// The in cashout
        /// </summary>
        IN_CASHOUT,

        /// <summary>
        /// The betsuccess
        /// </summary>
        BETSUCCESS,

        /// <summary>
        /// The cashoutsuccess
        /// </summary>
        CASHOUTSUCCESS,

        /// <summary>
        /// The cashoutfailed
        /// </summary>
        CASHOUTFAILED,

        /// <summary>
        /// The suspended
        /// </summary>
        SUSPENDED
    }
}
