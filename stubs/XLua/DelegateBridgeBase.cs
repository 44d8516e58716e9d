// Stand-in for xLua's XLua.DelegateBridgeBase and the DelegateBridge constructor (XLua library not available here); the generated bridge methods are in src/XLua.
using System;

namespace XLua
{
    /// <summary>
    /// A Lua function held for C#: the generated __Gen_Delegate_ImpNN methods push it from
    /// luaReference and call it with errorFuncRef as the error handler.
    /// </summary>
    public abstract class DelegateBridgeBase : LuaBase
    {
        protected int errorFuncRef;

        protected DelegateBridgeBase(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
            errorFuncRef = luaenv.errorFuncRef;
        }
    }

    public partial class DelegateBridge : DelegateBridgeBase
    {
        public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
    }
}
