/*
 * Calls one Lua function, held by this bridge through luaReference, from C# code with a fixed
 * signature, and each method covers one such signature. Every method takes luaEnv.luaEnvLock,
 * pushes the error handler loaded from errorFuncRef, then the function, then the arguments
 * converted to Lua values, and runs lua_pcall with that handler. A nonzero status goes to
 * luaEnv.ThrowExceptionFromError. Otherwise the single result, if one was requested, is read from
 * the slot just above the handler. On the success path each method then resets the stack top to
 * where it was before the handler was pushed, so the shared Lua stack is left as it was found.
 */
namespace XLua
{
	using System;
	using System.Collections.Generic;

    public partial class DelegateBridge : DelegateBridgeBase
	{
		/// <summary>
		/// Takes p0 as any object, p1 as a Lua integer and p2 as any object, and returns the
		/// function's single result read as a string. The methods below repeat this stack sequence
		/// and differ only in how arguments are pushed and how the result is read.
		/// </summary>
		public string __Gen_Delegate_Imp64(object p0, int p1, object p2)
		{
			// The Lua state behind rawL is shared by every bridge of this environment, and the Lua
			// C API is not thread-safe, so the whole push, call, read and pop sequence has to run
			// under this one lock.
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				// The returned value serves as the handler's stack index: lua_pcall takes it as
				// errfunc, and the code relies on the function landing one slot above it. For
				// example, with 4 values already on the stack, the handler sits at 5, the function
				// at 6 and the arguments at 7 to 9.
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				// The function has to be pushed before its arguments, because lua_pcall expects
				// the callee directly below the nargs values it is given.
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// p1 is pushed directly as a Lua integer instead of going through the translator.
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				translator.PushAny(L, p2);
				
				// The 3 must equal the number of values pushed after the function. The 1 makes Lua
				// adjust the results to exactly one value, padding with nil if the function
				// returns none. On failure the handler at __gen_error runs and its output becomes
				// the error value.
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					// Receives __gen_error - 1, which is the stack top from before the handler was
					// pushed (4 in the example above).
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				string __gen_ret_val;
				// After the call the callee and its arguments are gone, and the single result
				// occupies the callee's old slot, __gen_error + 1, which is 6 in the example.
				__gen_ret_val = LuaDLL.Lua.lua_tostring(L, __gen_error + 1);
				// Dropping to __gen_error - 1 removes both the result and the handler, so in the
				// example settop(4) leaves the four original values. __gen_ret_val is already a C#
				// string, so popping the Lua value does not change it.
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Passes p0 as the only argument (nargs 1) and reads the result with lua_toint64, so it
		/// comes back as a 64-bit long.
		/// </summary>
		public long __Gen_Delegate_Imp65(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				long __gen_ret_val;
				__gen_ret_val = LuaDLL.Lua.lua_toint64(L, __gen_error + 1);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Passes p0 and then the long p1, pushed with lua_pushint64 rather than as a plain Lua
		/// number.
		/// </summary>
		public void __Gen_Delegate_Imp66(object p0, long p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.lua_pushint64(L, p1);
				
				// With nresults 0, Lua discards whatever the function returns, so nothing is read
				// back and settop only has to remove the handler.
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// Returns an enum value: translator.Get with an out parameter converts the Lua result at
		/// __gen_error + 1 into the enum type.
		/// </summary>
		public SuperGoal.BallPositionType.BallPositionZoneType __Gen_Delegate_Imp67(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				SuperGoal.BallPositionType.BallPositionZoneType __gen_ret_val;
				translator.Get(L, __gen_error + 1, out __gen_ret_val);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// The enum argument uses the typed translator.Push overload while p0 still goes through
		/// PushAny, and no result is requested.
		/// </summary>
		public void __Gen_Delegate_Imp68(object p0, SuperGoal.BallPositionType.BallPositionZoneType p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// Same shape as __Gen_Delegate_Imp67, with SuperGoal.BroadcastType as the result type read
		/// through translator.Get.
		/// </summary>
		public SuperGoal.BroadcastType __Gen_Delegate_Imp69(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				SuperGoal.BroadcastType __gen_ret_val;
				translator.Get(L, __gen_error + 1, out __gen_ret_val);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Mirrors __Gen_Delegate_Imp68 for SuperGoal.BroadcastType: two arguments, the second
		/// pushed through typed Push, and nresults 0.
		/// </summary>
		public void __Gen_Delegate_Imp70(object p0, SuperGoal.BroadcastType p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// Reads the result with xlua_tointeger, so the Lua value comes back as a 32-bit int.
		/// </summary>
		public int __Gen_Delegate_Imp71(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				int __gen_ret_val;
				__gen_ret_val = LuaDLL.Lua.xlua_tointeger(L, __gen_error + 1);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// One object in and an EventState out through translator.Get, as in __Gen_Delegate_Imp67.
		/// </summary>
		public DRAROVO.GoalOn.Frontend.Protocol.EventState __Gen_Delegate_Imp72(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				DRAROVO.GoalOn.Frontend.Protocol.EventState __gen_ret_val;
				translator.Get(L, __gen_error + 1, out __gen_ret_val);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Pushes an EventState with typed Push and keeps no Lua result, as in
		/// __Gen_Delegate_Imp68.
		/// </summary>
		public void __Gen_Delegate_Imp73(object p0, DRAROVO.GoalOn.Frontend.Protocol.EventState p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// One object in and an EventStage out, converted by translator.Get from the slot above the
		/// handler.
		/// </summary>
		public DRAROVO.GoalOn.Frontend.Protocol.EventStage __Gen_Delegate_Imp74(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				DRAROVO.GoalOn.Frontend.Protocol.EventStage __gen_ret_val;
				translator.Get(L, __gen_error + 1, out __gen_ret_val);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Pushes an EventStage after p0 and calls with nargs 2 and nresults 0.
		/// </summary>
		public void __Gen_Delegate_Imp75(object p0, DRAROVO.GoalOn.Frontend.Protocol.EventStage p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// One object in and a HistoryType out through translator.Get.
		/// </summary>
		public HistoryType __Gen_Delegate_Imp76(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				HistoryType __gen_ret_val;
				translator.Get(L, __gen_error + 1, out __gen_ret_val);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Pushes a HistoryType with typed Push after p0, and nothing is read back.
		/// </summary>
		public void __Gen_Delegate_Imp77(object p0, HistoryType p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// One object in and a TournamentLevel out through translator.Get.
		/// </summary>
		public DRAROVO.GoalOn.Frontend.Protocol.TournamentLevel __Gen_Delegate_Imp78(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				DRAROVO.GoalOn.Frontend.Protocol.TournamentLevel __gen_ret_val;
				translator.Get(L, __gen_error + 1, out __gen_ret_val);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Pushes a TournamentLevel with typed Push after p0, and nothing is read back.
		/// </summary>
		public void __Gen_Delegate_Imp79(object p0, DRAROVO.GoalOn.Frontend.Protocol.TournamentLevel p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// Like __Gen_Delegate_Imp64 without the third argument: nargs drops to 2, and the result
		/// is still read as a string from __gen_error + 1.
		/// </summary>
		public string __Gen_Delegate_Imp80(object p0, int p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				string __gen_ret_val;
				__gen_ret_val = LuaDLL.Lua.lua_tostring(L, __gen_error + 1);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Lua numbers are doubles, so float p2 widens exactly when pushed with lua_pushnumber.
		/// nargs is 3 and no result is kept.
		/// </summary>
		public void __Gen_Delegate_Imp81(object p0, int p1, float p2)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				LuaDLL.Lua.lua_pushnumber(L, p2);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// Reads a reference result with translator.GetObject for typeof(UnityEngine.Sprite) and
		/// casts it. A non-null object of another type makes the cast throw InvalidCastException,
		/// while null stays null.
		/// </summary>
		public UnityEngine.Sprite __Gen_Delegate_Imp82(object p0, object p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				UnityEngine.Sprite __gen_ret_val;
				__gen_ret_val = (UnityEngine.Sprite)translator.GetObject(L, __gen_error + 1, typeof(UnityEngine.Sprite));
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// UnityEngine.Color is a struct, so it is read with translator.Get into an out variable
		/// rather than through GetObject and a cast.
		/// </summary>
		public UnityEngine.Color __Gen_Delegate_Imp83(object p0, object p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				UnityEngine.Color __gen_ret_val;
				translator.Get(L, __gen_error + 1, out __gen_ret_val);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Returns a LuaEnv object, fetched with GetObject and cast in the same way as
		/// __Gen_Delegate_Imp82.
		/// </summary>
		public LuaEnv __Gen_Delegate_Imp84(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaEnv __gen_ret_val;
				__gen_ret_val = (LuaEnv)translator.GetObject(L, __gen_error + 1, typeof(LuaEnv));
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Uses the same GetObject-and-cast read for an EmailBindingInfoResponse result.
		/// </summary>
		public DRAROVO.GoalOn.Frontend.Protocol.EmailBindingInfoResponse __Gen_Delegate_Imp85(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				DRAROVO.GoalOn.Frontend.Protocol.EmailBindingInfoResponse __gen_ret_val;
				__gen_ret_val = (DRAROVO.GoalOn.Frontend.Protocol.EmailBindingInfoResponse)translator.GetObject(L, __gen_error + 1, typeof(DRAROVO.GoalOn.Frontend.Protocol.EmailBindingInfoResponse));
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// One object in and a BindState enum out through translator.Get.
		/// </summary>
		public SuperGoal.MailBindPageManager.BindState __Gen_Delegate_Imp86(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				SuperGoal.MailBindPageManager.BindState __gen_ret_val;
				translator.Get(L, __gen_error + 1, out __gen_ret_val);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Pushes an OpenType with typed Push after p0 and calls with nresults 0.
		/// </summary>
		public void __Gen_Delegate_Imp87(object p0, SuperGoal.MailBindPageManager.OpenType p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// One object in and an OpenType out, read back through translator.Get.
		/// </summary>
		public SuperGoal.MailBindPageManager.OpenType __Gen_Delegate_Imp88(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				SuperGoal.MailBindPageManager.OpenType __gen_ret_val;
				translator.Get(L, __gen_error + 1, out __gen_ret_val);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// lua_toboolean follows Lua truthiness: only nil and false give false. A returned 0 or
		/// empty string yields true, and a function that returns nothing (padded to nil) yields
		/// false.
		/// </summary>
		public bool __Gen_Delegate_Imp89(object p0, object p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				bool __gen_ret_val;
				__gen_ret_val = LuaDLL.Lua.lua_toboolean(L, __gen_error + 1);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// The eGameMessage goes through typed Push between two PushAny calls. The push order here
		/// is the parameter order the Lua function receives.
		/// </summary>
		public void __Gen_Delegate_Imp90(object p0, eGameMessage p1, object p2)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				translator.PushAny(L, p2);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// Forwards a variable argument list: after p0 and p1, the object[] is spread into separate
		/// Lua arguments instead of being pushed as one array.
		/// </summary>
		public void __Gen_Delegate_Imp91(object p0, eGameMessage p1, object[] p2)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
                // Starts at 2 for p0 and p1, and each element of p2 adds one, so lua_pcall gets
                // the exact count. For example, p2 of length 3 gives nargs 5, and a null or empty
                // p2 gives 2.
                int __gen_param_count = 2;
                if (p2 != null)
                {
                    for (int __gen_i = 0; __gen_i < p2.Length; ++__gen_i)
                    {
                        ++__gen_param_count;
                translator.PushAny(L, p2[__gen_i]);
                    }
                }
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, __gen_param_count, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// Pushes the int with xlua_pushinteger and the long with lua_pushint64, then calls with
		/// nargs 3 and no result.
		/// </summary>
		public void __Gen_Delegate_Imp92(object p0, int p1, long p2)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				LuaDLL.Lua.lua_pushint64(L, p2);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// Reads a list result through GetObject with typeof of the closed generic List and then
		/// casts it.
		/// </summary>
		public List<DRAROVO.GoalOn.Frontend.Protocol.NewActivityItem> __Gen_Delegate_Imp93(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				List<DRAROVO.GoalOn.Frontend.Protocol.NewActivityItem> __gen_ret_val;
				__gen_ret_val = (List<DRAROVO.GoalOn.Frontend.Protocol.NewActivityItem>)translator.GetObject(L, __gen_error + 1, typeof(List<DRAROVO.GoalOn.Frontend.Protocol.NewActivityItem>));
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Reads a SuperGoal.NewPlayerGuideData result through GetObject and a cast.
		/// </summary>
		public SuperGoal.NewPlayerGuideData __Gen_Delegate_Imp94(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				SuperGoal.NewPlayerGuideData __gen_ret_val;
				__gen_ret_val = (SuperGoal.NewPlayerGuideData)translator.GetObject(L, __gen_error + 1, typeof(SuperGoal.NewPlayerGuideData));
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// lua_tonumber yields a double that the cast narrows to float. 0.1 comes back as the
		/// nearest float value, and magnitudes beyond float range become infinity.
		/// </summary>
		public float __Gen_Delegate_Imp95(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				float __gen_ret_val;
				__gen_ret_val = (float)LuaDLL.Lua.lua_tonumber(L, __gen_error + 1);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Reads a NoticeItem list through GetObject with the closed generic type and casts it, as
		/// in __Gen_Delegate_Imp93.
		/// </summary>
		public List<DRAROVO.GoalOn.Frontend.Protocol.NoticeItem> __Gen_Delegate_Imp96(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				List<DRAROVO.GoalOn.Frontend.Protocol.NoticeItem> __gen_ret_val;
				__gen_ret_val = (List<DRAROVO.GoalOn.Frontend.Protocol.NoticeItem>)translator.GetObject(L, __gen_error + 1, typeof(List<DRAROVO.GoalOn.Frontend.Protocol.NoticeItem>));
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}
	}
}
