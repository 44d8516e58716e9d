// Stand-in for xLua's XLua.LuaEnv (XLua library not available here): one Lua 5.4 state from NLua/KeraLua, with xlua.hotfix and CS.* type access.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        public IntPtr rawL;

        public ObjectTranslator translator;

        /// <summary>
        /// Every use of the Lua state holds this lock (the generated bridge methods take it too).
        /// </summary>
        public readonly object luaEnvLock = new object();

        internal int errorFuncRef;
        internal int getFuncRef;
        internal int setFuncRef;

        NLua.Lua nlua;
        KeraLua.Lua state;
        LuaTable _G;
        bool disposed;
        // Kept here so the collector never frees what the Lua state calls.
        KeraLua.LuaFunction accessFunction;
        KeraLua.LuaFunction assemblyOfFunction;
        Dictionary<string, string> assemblyOfType = new Dictionary<string, string>();
        List<int> refsToRelease = new List<int>();

        // xlua.hotfix(cls, 'Method', f) sets cls's static DelegateBridge field __Hotfix0_Method
        // (_c__Hotfix0_ctor for '.ctor') and its overloads' __HotfixN_Method to a bridge calling f;
        // f == nil clears them. CS.A.B.C is the C# type A.B.C (through NLua's luanet.import_type).
        const string initChunk = @"
local access, assemblyOf = ...
local xlua = {}
xlua.access = function(cls, name, value)
    local ok, err = access(cls, name, value)
    if not ok then error(err, 2) end
end
xlua.hotfix = function(cs, field, func)
    if func == nil then func = false end
    local tbl = (type(field) == 'table') and field or {[field] = func}
    for k, v in pairs(tbl) do
        local cflag = ''
        if k == '.ctor' or k == 'ctor' then
            cflag = '_c'
            k = 'ctor'
        end
        local f = type(v) == 'function' and v or nil
        xlua.access(cs, cflag .. '__Hotfix0_' .. k, f)
        for i = 1, 99 do
            if not access(cs, cflag .. '__Hotfix' .. i .. '_' .. k, f) then break end
        end
    end
end
local function namespace(path)
    return setmetatable({}, {__index = function(t, k)
        local fullName = path and (path .. '.' .. k) or k
        local asm = assemblyOf(fullName)
        local v
        if asm then
            luanet.load_assembly(asm)
            v = luanet.import_type(fullName)
        end
        if v == nil then v = namespace(fullName) end
        rawset(t, k, v)
        return v
    end})
end
CS = namespace(nil)
_G.xlua = xlua
return function(e) if type(e) == 'string' then return debug.traceback(e, 2) end return e end,
    function(t, k) return t[k] end,
    function(t, k, v) t[k] = v end
";

        public LuaEnv()
        {
            nlua = new NLua.Lua();
            state = nlua.State;
            rawL = state.Handle;
            translator = new ObjectTranslator(this, nlua);
            accessFunction = access;
            assemblyOfFunction = assemblyOf;
            lock (luaEnvLock)
            {
                if (state.LoadString(initChunk, "xlua") != KeraLua.LuaStatus.OK)
                {
                    throw new LuaException(state.ToString(-1, false));
                }
                state.PushCFunction(accessFunction);
                state.PushCFunction(assemblyOfFunction);
                if (state.PCall(2, 3, 0) != KeraLua.LuaStatus.OK)
                {
                    throw new LuaException(state.ToString(-1, false));
                }
                setFuncRef = state.Ref(KeraLua.LuaRegistry.Index);
                getFuncRef = state.Ref(KeraLua.LuaRegistry.Index);
                errorFuncRef = state.Ref(KeraLua.LuaRegistry.Index);
                state.PushGlobalTable();
                _G = new LuaTable(state.Ref(KeraLua.LuaRegistry.Index), this);
            }
        }

        public LuaTable Global
        {
            get
            {
                return _G;
            }
        }

        public LuaTable NewTable()
        {
            lock (luaEnvLock)
            {
                releasePending();
                state.NewTable();
                return new LuaTable(state.Ref(KeraLua.LuaRegistry.Index), this);
            }
        }

        /// <summary>
        /// Runs chunk (named chunkName in error messages); with env, the chunk's globals are that
        /// table. Returns the chunk's results, null when it returns none.
        /// </summary>
        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            lock (luaEnvLock)
            {
                releasePending();
                int oldTop = state.GetTop();
                int errFunc = LuaDLL.Lua.load_error_func(rawL, errorFuncRef);
                if (state.LoadString(chunk, chunkName) != KeraLua.LuaStatus.OK)
                {
                    ThrowExceptionFromError(oldTop);
                }
                if (env != null)
                {
                    env.push(rawL);
                    if (state.SetUpValue(-2, 1) == null)
                    {
                        state.Pop(1);
                    }
                }
                if (state.PCall(0, -1, errFunc) != KeraLua.LuaStatus.OK)
                {
                    ThrowExceptionFromError(oldTop);
                }
                try
                {
                    int top = state.GetTop();
                    if (top == errFunc)
                    {
                        return null;
                    }
                    object[] ret = new object[top - errFunc];
                    for (int i = 0; i < ret.Length; i++)
                    {
                        ret[i] = translator.GetObject(rawL, errFunc + 1 + i);
                    }
                    return ret;
                }
                finally
                {
                    state.SetTop(oldTop);
                }
            }
        }

        /// <summary>
        /// Takes the error at the top of the stack, resets the stack to oldTop and throws it: a C#
        /// exception raised under Lua is rethrown as it was, a Lua error as a LuaException.
        /// </summary>
        public void ThrowExceptionFromError(int oldTop)
        {
            object err = translator.GetObject(rawL, -1);
            state.SetTop(oldTop);
            Exception ex = err as Exception;
            if (ex != null)
            {
                if (ex is NLua.Exceptions.LuaScriptException && ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }
                ExceptionDispatchInfo.Capture(ex).Throw();
            }
            if (err == null)
            {
                err = "Unknown Lua Error";
            }
            throw new LuaException(err.ToString());
        }

        public void Dispose()
        {
            lock (luaEnvLock)
            {
                if (disposed)
                {
                    return;
                }
                disposed = true;
                // The state is closed even while a DelegateBridge still holds one of its Lua
                // functions, unlike xLua, which throws InvalidOperationException in that case;
                // handles released afterwards see disposed set and skip the unref.
                nlua.Dispose();
                rawL = IntPtr.Zero;
            }
        }

        internal void releaseReference(int reference, bool now)
        {
            if (now && System.Threading.Monitor.TryEnter(luaEnvLock))
            {
                try
                {
                    if (!disposed)
                    {
                        state.Unref(KeraLua.LuaRegistry.Index, reference);
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(luaEnvLock);
                }
                return;
            }
            lock (refsToRelease)
            {
                refsToRelease.Add(reference);
            }
        }

        /// <summary>
        /// In xLua, references dropped by finalizers are freed by LuaEnv.Tick, which this stub does
        /// not have; here they wait in refsToRelease until the next DoString or NewTable drains
        /// them.
        /// </summary>
        void releasePending()
        {
            lock (refsToRelease)
            {
                if (!disposed)
                {
                    foreach (int reference in refsToRelease)
                    {
                        state.Unref(KeraLua.LuaRegistry.Index, reference);
                    }
                }
                refsToRelease.Clear();
            }
        }

        // access(cls, fieldName, function or nil): sets cls's static DelegateBridge field.
        // Returns true, or false and the reason (no Lua error is raised from C#).
        int access(IntPtr L)
        {
            KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
            try
            {
                Type type = translator.GetObject(L, 1, typeof(Type)) as Type;
                string fieldName = lua.ToString(2, false);
                if (type == null || fieldName == null)
                {
                    return fail(lua, "xlua.access: a C# type and a field name are expected");
                }
                FieldInfo field = type.GetField(fieldName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field == null || field.FieldType != typeof(DelegateBridge))
                {
                    return fail(lua, "xlua.access: " + type.FullName + " has no hotfix field " + fieldName);
                }
                DelegateBridge bridge = null;
                if (lua.Type(3) == KeraLua.LuaType.Function)
                {
                    lua.PushCopy(3);
                    bridge = new DelegateBridge(lua.Ref(KeraLua.LuaRegistry.Index), this);
                }
                field.SetValue(null, bridge);
                lua.PushBoolean(true);
                return 1;
            }
            catch (Exception e)
            {
                return fail(lua, "xlua.access: " + e.Message);
            }
        }

        static int fail(KeraLua.Lua lua, string message)
        {
            lua.PushBoolean(false);
            lua.PushString(message);
            return 2;
        }

        // assemblyOf(fullName): the name of the loaded assembly defining that type, or nil.
        int assemblyOf(IntPtr L)
        {
            KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
            try
            {
                string fullName = lua.ToString(1, false);
                string assemblyName;
                if (fullName == null || !assemblyOfType.TryGetValue(fullName, out assemblyName))
                {
                    assemblyName = null;
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (!assembly.IsDynamic && assembly.GetType(fullName, false) != null)
                        {
                            assemblyName = assembly.FullName;
                            break;
                        }
                    }
                    if (fullName != null)
                    {
                        assemblyOfType[fullName] = assemblyName;
                    }
                }
                if (assemblyName == null)
                {
                    lua.PushNil();
                }
                else
                {
                    lua.PushString(assemblyName);
                }
                return 1;
            }
            catch (Exception)
            {
                lua.PushNil();
                return 1;
            }
        }
    }
}
