/*
 * Option enums for XLua code generation. OptimizeFlag and HotfixFlag are bit flags that can be
 * combined with |. Zero in each means no option bit is set.
 */
using System;

namespace XLua
{
    public enum GenFlag
    {
        No = 0,
        /// <summary>
        /// Marked Obsolete, so any use produces a warning naming GCOptimizeAttribute.
        /// </summary>
        [Obsolete("use GCOptimizeAttribute instead")]
        GCOptimize = 1
    }

    [Flags]
    public enum OptimizeFlag
    {
        Default = 0,
        PackAsTable = 1
    }

    [Flags]
    public enum HotfixFlag
    {
        Stateless = 0,
        Stateful = 1,
        ValueTypeBoxing = 2,
        IgnoreProperty = 4,
        IgnoreNotPublic = 8,
        Inline = 16,
        IntKey = 32
    }
}
