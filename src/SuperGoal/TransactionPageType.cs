using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// NONE is 0 and therefore the default; INPLAY and ALL follow as 1 and 2.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public enum TransactionPageType
    {
        /// <summary>
        /// The none
        /// </summary>
        NONE,
        /// <summary>
        /// The inplay
        /// </summary>
        INPLAY,
        /// <summary>
        /// The all
        /// </summary>
        ALL
    }
}
