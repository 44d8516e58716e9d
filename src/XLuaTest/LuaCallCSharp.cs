/*
 * Exposes an enum and a one-byte struct to Lua. The struct also carries GCOptimize and GenFlag.No.
 */
using XLua;

#pragma warning disable CS0467

namespace XLuaTest {
    [LuaCallCSharp]
    public enum MyEnum
    { 
        E1,
        E2,
    }

    [GCOptimize]
    [LuaCallCSharp(GenFlag.No)]
    public struct Pedding
    {   
        public byte c;
    }
}
