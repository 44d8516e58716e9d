/*
 * Lets C# code call one Lua function through strongly typed methods, each with a fixed list of
 * parameters and a fixed return type. Every method follows the same order of steps. It takes the
 * environment lock, pushes the error handler and then the function held in luaReference, and
 * pushes its arguments by type. It then runs lua_pcall, turns a Lua error into a C# exception,
 * converts any single result to the declared type, and cuts the stack back to its entry height.
 * All methods share the environment's raw state, translator and lock, and the bridge's
 * errorFuncRef and luaReference. No method may leave anything on the stack, because the next
 * caller builds on the same stack.
 */
namespace XLua
{
	using System;
    using UnityEngine;
    
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with three objects and a float, and returns its one result as a
        /// tween Sequence. The steps in this method are the template that every other method in the
        /// class repeats, with only the argument pushes, the counts and the result read changing.
        /// </summary>
        public DG.Tweening.Sequence __Gen_Delegate_Imp269(object p0, object p1, object p2, float p3)
        {
            // The raw state and its stack are shared by every bridge method, so the lock is held
            // for the whole push, call and read sequence. Monitor is reentrant, so a Lua function
            // that calls back into another bridge method on the same thread does not deadlock
            // itself.
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            // Entering before the try means the finally block only runs Exit once the lock is
            // actually held.
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                // The value returned here is used as the handler's stack slot. For example, with 3
                // values on the stack on entry, the handler lands at 4 and errFunc is 4. The
                // function then sits at 5, and the four arguments fill slots 6 to 9.
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                // The function must be pushed after the handler and before the arguments, because
                // lua_pcall expects the callee directly below its arguments. That places it at
                // errFunc + 1.
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                // These parameters are typed object, so PushAny chooses how to represent each one
                // in Lua from the value's runtime type.
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                translator_gen_tmp.PushAny(l_gen_L, p1);
                
                translator_gen_tmp.PushAny(l_gen_L, p2);
                
                // The float is widened to a double for Lua, so 0.1f arrives as 0.100000001490116…
                // rather than 0.1.
                LuaDLL.Lua.lua_pushnumber(l_gen_L, p3);
                
                
                // The 4 must equal the number of values pushed after the function, or Lua would
                // take the wrong slot as the callee. A result count of 1 makes Lua pad with nil or
                // drop extras, so exactly one value replaces the function and its arguments.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 4, 1, errFunc);
                // A nonzero status means the Lua side raised an error that the handler at errFunc
                // has already processed. errFunc - 1 is the stack height on entry (3 in the
                // example), which is handed over with the error.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // After the call, the function and its arguments are gone and the single result
                // sits at errFunc + 1 (slot 5 in the example). If GetObject returns a non-null
                // value that is not a Sequence, the cast throws InvalidCastException, and the
                // finally block still releases the lock.
                DG.Tweening.Sequence __gen_ret = (DG.Tweening.Sequence)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(DG.Tweening.Sequence));
                // This runs only after the result has been converted, because reading after the
                // cut would address a popped slot. Cutting to errFunc - 1 removes both the result
                // and the handler, restoring the entry height of 3.
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                // Releasing in finally keeps a thrown Lua error or a failed cast from leaving the
                // lock held. A held lock would block every later call from any other thread.
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and an int, and returns its result as a Transform.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp270(object p0, int p1)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                // The int goes through the integer push rather than lua_pushnumber, so Lua
                // receives an integer value instead of a float-typed number.
                LuaDLL.Lua.xlua_pushinteger(l_gen_L, p1);
                
                
                // One object and one int make 2 arguments, and one value is expected back at
                // errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // The result is read and cast before the stack is cut, exactly as in the Sequence
                // method.
                UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(UnityEngine.Transform));
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and an AppModule value, and returns a RemindInfo.
        /// </summary>
        public DRAROVO.GoalOn.Frontend.Protocol.RemindInfo __Gen_Delegate_Imp271(object p0, DRAROVO.GoalOn.Frontend.Protocol.AppModule p1)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                // Because the parameter has a concrete type, the typed Push overload for that type
                // is chosen at compile time instead of letting PushAny inspect the value at run
                // time.
                translator_gen_tmp.Push(l_gen_L, p1);
                
                
                // The counts are 2 in and 1 out, matching the two pushes above and the single
                // result read below.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                DRAROVO.GoalOn.Frontend.Protocol.RemindInfo __gen_ret = (DRAROVO.GoalOn.Frontend.Protocol.RemindInfo)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(DRAROVO.GoalOn.Frontend.Protocol.RemindInfo));
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Same shape as the RemindInfo method, with GameMachineType going in and
        /// GameMachineAccount coming out.
        /// </summary>
        public DRAROVO.GoalOn.Frontend.Protocol.GameMachineAccount __Gen_Delegate_Imp272(object p0, DRAROVO.GoalOn.Frontend.Protocol.GameMachineType p1)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                // GameMachineType is pushed through its typed overload, while the leading object
                // still uses PushAny.
                translator_gen_tmp.Push(l_gen_L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                DRAROVO.GoalOn.Frontend.Protocol.GameMachineAccount __gen_ret = (DRAROVO.GoalOn.Frontend.Protocol.GameMachineAccount)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(DRAROVO.GoalOn.Frontend.Protocol.GameMachineAccount));
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function for its effect only, passing an object, an int, a double and
        /// another object. Nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp273(object p0, int p1, double p2, object p3)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(l_gen_L, p1);
                
                // The double is passed to Lua unchanged, with no widening step as the float
                // parameters need.
                LuaDLL.Lua.lua_pushnumber(l_gen_L, p2);
                
                translator_gen_tmp.PushAny(l_gen_L, p3);
                
                
                // With 0 results requested, nothing replaces the function and arguments. After the
                // call, only the handler remains above the entry height.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // This cut removes the handler. Without it, each void call would leave one extra
                // slot on the shared stack, and later calls would build on the wrong height.
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with six arguments: an object, an int, two doubles, a long and an
        /// object. Nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp274(object p0, int p1, double p2, double p3, long p4, object p5)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(l_gen_L, p1);
                
                LuaDLL.Lua.lua_pushnumber(l_gen_L, p2);
                
                LuaDLL.Lua.lua_pushnumber(l_gen_L, p3);
                
                // The long goes through the 64-bit push rather than lua_pushnumber. A double
                // cannot hold every long: 9007199254740993 (2^53 + 1) would round to
                // 9007199254740992.
                LuaDLL.Lua.lua_pushint64(l_gen_L, p4);
                
                translator_gen_tmp.PushAny(l_gen_L, p5);
                
                
                // The 6 counts one PushAny, the integer push, two number pushes, the 64-bit push
                // and the last PushAny. Adding or removing a parameter means changing this count
                // too.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its result converted to a List of
        /// GameBoardItem.
        /// </summary>
        public System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem> __Gen_Delegate_Imp275(object p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                
                // One argument goes in and one result is requested, so the list value lands at
                // errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // GetObject is asked for the exact generic list type, and the cast must name the
                // same type or it throws.
                System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem> __gen_ret = (System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem>)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem>));
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns a GameBoardItem.
        /// </summary>
        public DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem __Gen_Delegate_Imp276(object p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // The conversion target is given both as a Type argument and as the cast, so the
                // two must be kept identical when the return type changes.
                DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem __gen_ret = (DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(DRAROVO.GoalOn.Frontend.Protocol.GameBoardItem));
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns a BoardRankingType.
        /// </summary>
        public DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType __Gen_Delegate_Imp277(object p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // Here the generic Get overload writes straight into an out variable instead of
                // going through GetObject and a cast. It still reads slot errFunc + 1 before the
                // stack is cut.
                translator_gen_tmp.Get<DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType>(l_gen_L, errFunc + 1, out DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType __gen_ret);
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object, an int and a BoardRankingType, and returns
        /// nothing.
        /// </summary>
        public void __Gen_Delegate_Imp278(object p0, int p1, DRAROVO.GoalOn.Frontend.Protocol.BoardRankingType p2)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                LuaDLL.Lua.xlua_pushinteger(l_gen_L, p1);
                
                // The BoardRankingType uses the same typed Push overload family as the other
                // concretely typed parameters.
                translator_gen_tmp.Push(l_gen_L, p2);
                
                
                // There are 3 arguments and 0 results, so after the call only the handler is left
                // to remove.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and a PropType, for effect only.
        /// </summary>
        public void __Gen_Delegate_Imp279(object p0, PropType p1)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                // PropType is pushed through its typed overload.
                translator_gen_tmp.Push(l_gen_L, p1);
                
                
                // With 2 arguments and no results, the stack is back to handler-only height after
                // the call.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object, a float and two objects, and returns its result
        /// as an IEnumerator. The lock covers only this call: stepping through the returned
        /// enumerator later happens outside it.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp280(object p0, float p1, object p2, object p3)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                // The float is widened to a double the same way as in the Sequence method, even
                // though here it is the second argument.
                LuaDLL.Lua.lua_pushnumber(l_gen_L, p1);
                
                translator_gen_tmp.PushAny(l_gen_L, p2);
                
                translator_gen_tmp.PushAny(l_gen_L, p3);
                
                
                // The 4 counts the leading object, the float and the two trailing objects.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // An IEnumerator is an interface, so the cast succeeds for any returned object
                // that implements it.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with a single PropType and returns nothing. It is the only method
        /// here whose first argument is not pushed through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp281(PropType p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                // The typed Push is the sole argument, placed right after the function at errFunc
                // + 2.
                translator_gen_tmp.Push(l_gen_L, p0);
                
                
                // One argument and no results keep the call minimal, and the cut below still
                // removes the handler.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object, a GameEvent and another object, and returns
        /// nothing.
        /// </summary>
        public void __Gen_Delegate_Imp282(object p0, SuperGoal.GameEvent p1, object p2)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                // The middle parameter has a concrete type, so it uses Push, while both objects
                // around it use PushAny.
                translator_gen_tmp.Push(l_gen_L, p1);
                
                translator_gen_tmp.PushAny(l_gen_L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with two objects and a double, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp283(object p0, object p1, double p2)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                translator_gen_tmp.PushAny(l_gen_L, p1);
                
                LuaDLL.Lua.lua_pushnumber(l_gen_L, p2);
                
                
                // Three pushes give the argument count of 3, and no result is expected.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an int and returns its result as a string. It needs no
        /// object translation at all.
        /// </summary>
        public string __Gen_Delegate_Imp284(int p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                
                // No translator is fetched here, because both the int push and the string read use
                // the raw Lua API directly.
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                
                LuaDLL.Lua.xlua_pushinteger(l_gen_L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // lua_tostring reads the result slot as text. It follows Lua's string conversion,
                // so a numeric result of 42 comes back as "42".
                string __gen_ret = LuaDLL.Lua.lua_tostring(l_gen_L, errFunc + 1);
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with three objects and a bool, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp285(object p0, object p1, object p2, bool p3)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                translator_gen_tmp.PushAny(l_gen_L, p1);
                
                translator_gen_tmp.PushAny(l_gen_L, p2);
                
                // The bool becomes a Lua boolean, true or false, rather than a number.
                LuaDLL.Lua.lua_pushboolean(l_gen_L, p3);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with two objects and a bool, for effect only.
        /// </summary>
        public void __Gen_Delegate_Imp286(object p0, object p1, bool p2)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                translator_gen_tmp.PushAny(l_gen_L, p1);
                
                LuaDLL.Lua.lua_pushboolean(l_gen_L, p2);
                
                
                // There are 3 arguments and 0 results, and the handler is then removed by the cut
                // to errFunc - 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object, an eUIMessage and another object, and returns
        /// nothing.
        /// </summary>
        public void __Gen_Delegate_Imp287(object p0, eUIMessage p1, object p2)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                // eUIMessage is pushed through its typed overload, between the two PushAny calls.
                translator_gen_tmp.Push(l_gen_L, p1);
                
                translator_gen_tmp.PushAny(l_gen_L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object, a ChatMessageScope and a long, and returns
        /// nothing.
        /// </summary>
        public void __Gen_Delegate_Imp288(object p0, DRAROVO.GoalOn.Frontend.Protocol.ChatMessageScope p1, long p2)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                translator_gen_tmp.Push(l_gen_L, p1);
                
                // The long again uses the 64-bit push, so values above 2^53 keep every digit.
                LuaDLL.Lua.lua_pushint64(l_gen_L, p2);
                
                
                // The 3 counts the object, the scope value and the long.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its result as a BaseParams.
        /// </summary>
        public frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter.BaseParams __Gen_Delegate_Imp289(object p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // BaseParams is a nested type, so the full nested name has to appear in both
                // typeof and the cast.
                frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter.BaseParams __gen_ret = (frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter.BaseParams)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter.BaseParams));
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns a MyScrollRectItemsAdapter.
        /// </summary>
        public SuperGoal.TableViewItemsAdapter.MyScrollRectItemsAdapter __Gen_Delegate_Imp290(object p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // If the Lua result converts to some other adapter type, the cast throws rather
                // than returning null.
                SuperGoal.TableViewItemsAdapter.MyScrollRectItemsAdapter __gen_ret = (SuperGoal.TableViewItemsAdapter.MyScrollRectItemsAdapter)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(SuperGoal.TableViewItemsAdapter.MyScrollRectItemsAdapter));
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns a List of ChatMessage.
        /// </summary>
        public System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.ChatMessage> __Gen_Delegate_Imp291(object p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // The list is converted through GetObject with the concrete generic type, just as
                // in the GameBoardItem list method.
                System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.ChatMessage> __gen_ret = (System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.ChatMessage>)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(System.Collections.Generic.List<DRAROVO.GoalOn.Frontend.Protocol.ChatMessage>));
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns a decimal.
        /// </summary>
        public decimal __Gen_Delegate_Imp292(object p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // decimal has its own Get overload with an out parameter. The read happens before
                // the cut, like every other result read.
                translator_gen_tmp.Get(l_gen_L, errFunc + 1, out decimal __gen_ret);
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and a decimal, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp293(object p0, decimal p1)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                // The decimal goes through the dedicated PushDecimal path, not Push or PushAny,
                // matching the dedicated decimal read above.
                translator_gen_tmp.PushDecimal(l_gen_L, p1);
                
                
                // There are 2 arguments and 0 results, so only the handler remains to be removed
                // afterward.
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns a CGameMarketCollectionData.
        /// </summary>
        public Assets.Scripts.Client.Sdk.Message.Entities.CGameMarketCollectionData __Gen_Delegate_Imp294(object p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // This is the same GetObject-and-cast read as the other reference-typed results,
                // taken from slot errFunc + 1.
                Assets.Scripts.Client.Sdk.Message.Entities.CGameMarketCollectionData __gen_ret = (Assets.Scripts.Client.Sdk.Message.Entities.CGameMarketCollectionData)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(Assets.Scripts.Client.Sdk.Message.Entities.CGameMarketCollectionData));
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns a List of GameMarketData.
        /// </summary>
        public System.Collections.Generic.List<Assets.Scripts.Client.Sdk.Message.Entities.GameMarketData> __Gen_Delegate_Imp295(object p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                // GetObject is asked for the exact list type, and the cast must repeat that type
                // exactly.
                System.Collections.Generic.List<Assets.Scripts.Client.Sdk.Message.Entities.GameMarketData> __gen_ret = (System.Collections.Generic.List<Assets.Scripts.Client.Sdk.Message.Entities.GameMarketData>)translator_gen_tmp.GetObject(l_gen_L, errFunc + 1, typeof(System.Collections.Generic.List<Assets.Scripts.Client.Sdk.Message.Entities.GameMarketData>));
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns a GameMarketStateData.
        /// </summary>
        public Assets.Scripts.Client.Sdk.Message.Entities.GameMarketStateData __Gen_Delegate_Imp296(object p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // The generic Get with an out variable is used here instead of GetObject, as for
                // BoardRankingType and GameRuleTypeData.
                translator_gen_tmp.Get<Assets.Scripts.Client.Sdk.Message.Entities.GameMarketStateData>(l_gen_L, errFunc + 1, out Assets.Scripts.Client.Sdk.Message.Entities.GameMarketStateData __gen_ret);
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and a GameMarketStateData, and returns nothing. It
        /// is the counterpart of the GameMarketStateData read above.
        /// </summary>
        public void __Gen_Delegate_Imp297(object p0, Assets.Scripts.Client.Sdk.Message.Entities.GameMarketStateData p1)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                // The GameMarketStateData goes through the typed Push overload, mirroring the
                // generic Get used to read it back.
                translator_gen_tmp.Push(l_gen_L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns a GameRuleTypeData.
        /// </summary>
        public Assets.Scripts.Client.Sdk.Message.Entities.GameRuleTypeData __Gen_Delegate_Imp298(object p0)
        {
            object l_gen_ret_tmp = luaEnv.luaEnvLock;
            System.Threading.Monitor.Enter(l_gen_ret_tmp);
            try {
                System.IntPtr l_gen_L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(l_gen_L, errorFuncRef);
                ObjectTranslator translator_gen_tmp = luaEnv.translator;
                LuaDLL.Lua.lua_getref(l_gen_L, luaReference);
                translator_gen_tmp.PushAny(l_gen_L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(l_gen_L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                
                
                // The generic Get fills the out variable from errFunc + 1. The cut on the next
                // line then removes the result and the handler.
                translator_gen_tmp.Get<Assets.Scripts.Client.Sdk.Message.Entities.GameRuleTypeData>(l_gen_L, errFunc + 1, out Assets.Scripts.Client.Sdk.Message.Entities.GameRuleTypeData __gen_ret);
                LuaDLL.Lua.lua_settop(l_gen_L, errFunc - 1);
                return __gen_ret;
            } finally {
                System.Threading.Monitor.Exit(l_gen_ret_tmp);
            }
        }
    }
}
