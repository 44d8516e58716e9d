/*
 * The delegates test or convert the value at Lua stack index idx. RawObject exposes its wrapped
 * Target.
 */
using System;

namespace XLua
{
    public delegate bool ObjectCheck(IntPtr L, int idx);

    public delegate object ObjectCast(IntPtr L, int idx, object target);

    public interface RawObject
    {
        object Target { get; }
    }
}
