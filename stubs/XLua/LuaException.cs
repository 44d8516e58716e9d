// Stand-in for xLua's XLua.LuaException (XLua library not available here): a Lua error raised back in C#.
using System;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }
}
