/*
 * Calls a Lua function, held by luaReference, from C# with typed arguments and result. Each method
 * takes the Lua environment's lock, pushes the error handler and then the function, pushes its
 * arguments, makes a protected call, raises any Lua error as a C# exception, reads at most one
 * result and resets the stack to its height before the call. The methods differ only in the number
 * and types of arguments and in how the result is read. They share the one Lua state of luaEnv, so
 * the lock and the push order both matter.
 */
namespace XLua
{
	using System;
	using System.Collections.Generic;

    public partial class DelegateBridge : DelegateBridgeBase
	{
		/// <summary>
		/// One argument, no result.
		/// </summary>
		public void __Gen_Delegate_Imp13(object p0)
		{
			// Serialises use of the shared Lua state; the stack indexes below hold only if no
			// other thread pushes or pops in between.
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				// Pushes the error handler and keeps its stack index, which anchors every later
				// index: the function sits at __gen_error + 1, and __gen_error - 1 is the stack
				// top before the call.
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				// The function must lie directly above the handler and below its arguments, as
				// lua_pcall expects.
				LuaDLL.Lua.lua_getref(L, luaReference);
				// PushAny chooses the Lua form of the value from its runtime type.
				translator.PushAny(L, p0);
				
				// One argument, zero results; the handler's index makes Lua call it on error
				// before the stack unwinds.
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					// A nonzero status is a Lua error, surfaced to the caller as a C# exception.
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				// Pops the handler and anything above it; for example a top of 5 before the call
				// puts the handler at 6, and settop(5) restores the stack.
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// Two arguments, no result; same stack layout with one more argument slot.
		/// </summary>
		public void __Gen_Delegate_Imp31(object p0, object p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// One argument and one boolean result.
		/// </summary>
		public bool __Gen_Delegate_Imp32(object p0)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				// Asking for exactly one result means a Lua function that returns nothing still
				// leaves nil in that slot.
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				bool __gen_ret_val;
				// The single result replaces the function at __gen_error + 1. lua_toboolean gives
				// false only for nil and false, so a Lua 0 or empty string reads as true.
				__gen_ret_val = LuaDLL.Lua.lua_toboolean(L, __gen_error + 1);
				// The result must be read before this pop discards it.
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Object plus boolean, no result.
		/// </summary>
		public void __Gen_Delegate_Imp34(object p0, bool p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// The bool is pushed as a Lua boolean directly rather than through the translator.
				LuaDLL.Lua.lua_pushboolean(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
			}
		}

		/// <summary>
		/// A DateTime and a DayOfWeek in, a DateTime out.
		/// </summary>
		public System.DateTime __Gen_Delegate_Imp42(System.DateTime p0, System.DayOfWeek p1)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// The DayOfWeek goes through the typed Push overload, while the DateTime goes
				// through PushAny.
				translator.Push(L, p1);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				System.DateTime __gen_ret_val;
				// Fills the DateTime from the result slot through the translator's out overload.
				translator.Get(L, __gen_error + 1, out __gen_ret_val);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		public System.DateTime __Gen_Delegate_Imp43(System.DateTime p0)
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
				System.DateTime __gen_ret_val;
				translator.Get(L, __gen_error + 1, out __gen_ret_val);
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// One argument; the Lua result is returned as an IEnumerator.
		/// </summary>
		public System.Collections.IEnumerator __Gen_Delegate_Imp51(object p0)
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
				System.Collections.IEnumerator __gen_ret_val;
				// GetObject converts the Lua value at the result slot to the requested type before
				// the cast.
				__gen_ret_val = (System.Collections.IEnumerator)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.IEnumerator));
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Three arguments, no result.
		/// </summary>
		public void __Gen_Delegate_Imp56(object p0, object p1, object p2)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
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
		/// Object, float and object, no result.
		/// </summary>
		public void __Gen_Delegate_Imp188(object p0, float p1, object p2)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// The float is pushed as a Lua number.
				LuaDLL.Lua.lua_pushnumber(L, p1);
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
		/// Two arguments; the result is returned as an Action that C# can invoke later.
		/// </summary>
		public System.Action __Gen_Delegate_Imp347(object p0, object p1)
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
				System.Action __gen_ret_val;
				__gen_ret_val = (System.Action)translator.GetObject(L, __gen_error + 1, typeof(System.Action));
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// Object, float and Vector3 in, IEnumerator out.
		/// </summary>
		public System.Collections.IEnumerator __Gen_Delegate_Imp372(object p0, float p1, UnityEngine.Vector3 p2)
		{
			lock (luaEnv.luaEnvLock) 
			{
				IntPtr L = luaEnv.rawL;
				int __gen_error = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.lua_pushnumber(L, p1);
				// The Vector3 goes through PushAny like the object arguments.
				translator.PushAny(L, p2);
				
				int __gen_ret = LuaDLL.Lua.lua_pcall(L, 3, 1, __gen_error);
				if (__gen_ret != 0) 
                {
					luaEnv.ThrowExceptionFromError(__gen_error - 1);
				}
				System.Collections.IEnumerator __gen_ret_val;
				__gen_ret_val = (System.Collections.IEnumerator)translator.GetObject(L, __gen_error + 1, typeof(System.Collections.IEnumerator));
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// One argument; the result is read back as a CMatchData object.
		/// </summary>
		public Assets.Scripts.Client.Sdk.Message.Entities.CMatchData __Gen_Delegate_Imp415(object p0)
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
				Assets.Scripts.Client.Sdk.Message.Entities.CMatchData __gen_ret_val;
				__gen_ret_val = (Assets.Scripts.Client.Sdk.Message.Entities.CMatchData)translator.GetObject(L, __gen_error + 1, typeof(Assets.Scripts.Client.Sdk.Message.Entities.CMatchData));
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}

		/// <summary>
		/// One argument; the result is read back as a map from GameRuleTypeData to markets keyed by
		/// long.
		/// </summary>
		public Dictionary<Assets.Scripts.Client.Sdk.Message.Entities.GameRuleTypeData, Dictionary<long, Assets.Scripts.Client.Sdk.Message.Entities.GameMarketData>> __Gen_Delegate_Imp416(object p0)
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
				Dictionary<Assets.Scripts.Client.Sdk.Message.Entities.GameRuleTypeData, Dictionary<long, Assets.Scripts.Client.Sdk.Message.Entities.GameMarketData>> __gen_ret_val;
				// The nested dictionary type is passed to GetObject in full so the conversion
				// targets that exact type.
				__gen_ret_val = (Dictionary<Assets.Scripts.Client.Sdk.Message.Entities.GameRuleTypeData, Dictionary<long, Assets.Scripts.Client.Sdk.Message.Entities.GameMarketData>>)translator.GetObject(L, __gen_error + 1, typeof(Dictionary<Assets.Scripts.Client.Sdk.Message.Entities.GameRuleTypeData, Dictionary<long, Assets.Scripts.Client.Sdk.Message.Entities.GameMarketData>>));
				LuaDLL.Lua.lua_settop(L, __gen_error - 1);
				return __gen_ret_val;
			}
		}
	}
}
