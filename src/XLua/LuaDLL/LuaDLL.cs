/*
 * Shape of a C# function Lua calls: it takes a state pointer and returns a count of pushed
 * results.
 */
using System;

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);
}
