/*
 * XLua enums named after Lua C API constants: lazy member kinds, garbage-collector commands,
 * thread and call status codes, and value type tags.
 */
namespace XLua
{
    public enum LazyMemberTypes
    {
        Method = 0,
        FieldGet = 1,
        FieldSet = 2,
        PropertyGet = 3,
        PropertySet = 4,
        Event = 5
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7
    }

    public enum LuaThreadStatus
    {
        /// <summary>
        /// Negative, so it stays separate from the nonnegative status codes.
        /// </summary>
        LUA_RESUME_ERROR = -1,
        LUA_OK = 0,
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 5
    }

    /// <summary>
    /// Values are explicit, so the order of declaration has no effect. LUA_TNONE at -1 marks an
    /// invalid stack index.
    /// </summary>
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TBOOLEAN = 1,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
        LUA_TLIGHTUSERDATA = 2
    }
}
