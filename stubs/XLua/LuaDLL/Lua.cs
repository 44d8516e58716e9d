// Stand-in for xLua's XLua.LuaDLL.Lua native API (XLua library not available here), handed on to KeraLua's Lua 5.4.
using System;

namespace XLua.LuaDLL
{
    /// <summary>
    /// The calls the generated DelegateBridge makes, on the raw state of a LuaEnv (its rawL).
    /// </summary>
    public static class Lua
    {
        static KeraLua.Lua state(IntPtr L)
        {
            return KeraLua.Lua.FromIntPtr(L);
        }

        /// <summary>
        /// Pushes the error handler kept in the registry and returns its absolute stack index.
        /// </summary>
        public static int load_error_func(IntPtr L, int Ref)
        {
            KeraLua.Lua lua = state(L);
            lua.RawGetInteger(KeraLua.LuaRegistry.Index, Ref);
            return lua.GetTop();
        }

        public static void lua_getref(IntPtr L, int reference)
        {
            state(L).RawGetInteger(KeraLua.LuaRegistry.Index, reference);
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
        {
            return (int)state(L).PCall(nArgs, nResults, errfunc);
        }

        public static void lua_settop(IntPtr L, int newTop)
        {
            state(L).SetTop(newTop);
        }

        public static int lua_gettop(IntPtr L)
        {
            return state(L).GetTop();
        }

        /// <summary>
        /// A string or a number reads as its text; any other value reads as null.
        /// </summary>
        public static string lua_tostring(IntPtr L, int index)
        {
            KeraLua.Lua lua = state(L);
            if (!lua.IsStringOrNumber(index))
            {
                return null;
            }
            return lua.ToString(index, false);
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            state(L).PushNumber(number);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return state(L).ToNumber(index);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            state(L).PushBoolean(value);
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return state(L).ToBoolean(index);
        }

        public static void lua_pushint64(IntPtr L, long n)
        {
            state(L).PushInteger(n);
        }

        /// <summary>
        /// An integer reads exactly; a float is truncated; anything else reads as 0.
        /// </summary>
        public static long lua_toint64(IntPtr L, int index)
        {
            KeraLua.Lua lua = state(L);
            if (lua.IsInteger(index))
            {
                return lua.ToInteger(index);
            }
            return (long)lua.ToNumber(index);
        }

        public static void xlua_pushinteger(IntPtr L, int value)
        {
            state(L).PushInteger(value);
        }

        public static int xlua_tointeger(IntPtr L, int index)
        {
            return (int)lua_toint64(L, index);
        }
    }
}
