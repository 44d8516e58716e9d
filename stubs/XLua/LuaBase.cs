// Stand-in for xLua's XLua.LuaBase, LuaTable and LuaFunction (XLua library not available here): handles to Lua values kept in the registry of a LuaEnv.
using System;

namespace XLua
{
    /// <summary>
    /// Holds a registry reference to a Lua value. Dispose releases it at once; a handle dropped
    /// without Dispose is released by the LuaEnv's next DoString or NewTable (the finalizer must not touch the
    /// Lua state).
    /// </summary>
    public abstract class LuaBase : IDisposable
    {
        protected bool disposed;
        protected int luaReference;
        protected LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        ~LuaBase()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void Dispose(bool disposeManagedResources)
        {
            if (!disposed)
            {
                if (luaReference != 0 && luaEnv != null)
                {
                    luaEnv.releaseReference(luaReference, disposeManagedResources);
                }
                luaReference = 0;
                disposed = true;
            }
        }

        internal virtual void push(IntPtr L)
        {
            LuaDLL.Lua.lua_getref(L, luaReference);
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public TValue Get<TValue>(string key)
        {
            TValue ret;
            Get(key, out ret);
            return ret;
        }

        /// <summary>
        /// Reads table[key] as Lua does (metatables apply): a function read as a delegate type
        /// becomes a delegate that calls it, nil gives the default value.
        /// </summary>
        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int oldTop = LuaDLL.Lua.lua_gettop(L);
                int errFunc = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaEnv.getFuncRef);
                push(L);
                translator.PushAny(L, key);
                if (LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc) != 0)
                {
                    luaEnv.ThrowExceptionFromError(oldTop);
                }
                try
                {
                    translator.Get(L, errFunc + 1, out value);
                }
                finally
                {
                    LuaDLL.Lua.lua_settop(L, oldTop);
                }
            }
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int oldTop = LuaDLL.Lua.lua_gettop(L);
                int errFunc = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaEnv.setFuncRef);
                push(L);
                translator.PushAny(L, key);
                translator.PushAny(L, value);
                if (LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc) != 0)
                {
                    luaEnv.ThrowExceptionFromError(oldTop);
                }
                LuaDLL.Lua.lua_settop(L, oldTop);
            }
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                KeraLua.Lua lua = KeraLua.Lua.FromIntPtr(L);
                push(L);
                metaTable.push(L);
                lua.SetMetaTable(-2);
                lua.Pop(1);
            }
        }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        /// <summary>
        /// What a delegate made from this function runs: one result, read as the delegate's
        /// return type (default value for nil).
        /// </summary>
        internal object invokeForDelegate(object[] args, Type returnType)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int oldTop = LuaDLL.Lua.lua_gettop(L);
                int errFunc = LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                push(L);
                for (int i = 0; i < args.Length; i++)
                {
                    translator.PushAny(L, args[i]);
                }
                bool hasResult = returnType != typeof(void);
                if (LuaDLL.Lua.lua_pcall(L, args.Length, hasResult ? 1 : 0, errFunc) != 0)
                {
                    luaEnv.ThrowExceptionFromError(oldTop);
                }
                try
                {
                    if (!hasResult)
                    {
                        return null;
                    }
                    object ret = translator.GetObject(L, errFunc + 1, returnType);
                    if (ret == null && returnType.IsValueType)
                    {
                        ret = Activator.CreateInstance(returnType);
                    }
                    return ret;
                }
                finally
                {
                    LuaDLL.Lua.lua_settop(L, oldTop);
                }
            }
        }
    }
}
