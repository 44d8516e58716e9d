/*
 * Runs a page's behaviour from a Lua script. InitLua loads the script's text, runs it inside its
 * own environment table and fetches its hook functions into delegates. The page's lifecycle
 * overrides then forward to those hooks, and each hook is skipped when the script does not define
 * it. InitLua has to run before the hooks can do anything. OnDestroy calls the script's own
 * teardown hook and then releases what InitLua created.
 */
using UnityEngine;
using System;

using XLua;

#region UI组件的注入
/// <summary>
/// Pairs a name with a GameObject so that objects can be assigned in the inspector, since the class
/// is serializable.
/// </summary>
[Serializable]
public class InjectionData
{
    public string name;
    public GameObject value;
}
#endregion

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class BasePageLua : BasePage
    {
        /// <summary>
        /// Shared by every page. InitLua reassigns it from LuaMgr each time rather than creating a
        /// new one.
        /// </summary>
        protected internal static XLua.LuaEnv luaEnv;

        protected internal static float lastGCTime = 0;
        protected internal const float GCInterval = 1;//1 second 

        protected System.Action luaAwake;
        protected System.Action luaOnEnter;
        protected System.Action luaOnExit;
        protected OnFunctionDelegate luaOnFunction;
        protected System.Action luaUpdate;
        protected System.Action luaOnDestroy;

        /// <summary>
        /// Environment table that belongs to this page. The script's top-level definitions land
        /// here.
        /// </summary>
        protected LuaTable scriptEnv;

        [CSharpCallLua]
        public delegate void OnFunctionDelegate(string name);

        public InjectionData[] injections;

        public void InitLua(string luaFileName)
        {
            //luaEnv alway is one
            luaEnv = MgrSingleton<LuaMgr>.instance.LuaEnv;
            // Global reads fall through to luaEnv.Global by way of the metatable, but assignments
            // stay in this table, so two pages' scripts cannot overwrite each other's hook names.
            scriptEnv = luaEnv.NewTable();

            //replace the Global
            LuaTable meta = luaEnv.NewTable();
            meta.Set("__index", luaEnv.Global);
            scriptEnv.SetMetaTable(meta);
            // Only the C# handle is released here. The metatable stays attached to scriptEnv on
            // the Lua side.
            meta.Dispose();

            // Gives the script a reference to this page under the name self.
            scriptEnv.Set("self", this);

            TextAsset textAsset = DRAROVOResourceManager.loadResource<TextAsset>(luaFileName);
            if (textAsset == null)
            {
                CustomDebug.DebugLogErrorFormat("initLua can not loadd luaFileName:{0} ", luaFileName);
                // After an early return every hook delegate is still null, so the lifecycle
                // overrides do nothing.
                return;
            }
            luaEnv.DoString(textAsset.text, luaFileName, scriptEnv);

            // A function the script leaves undefined comes back as null. awake is fetched here but
            // is not invoked anywhere in this class.
            this.luaAwake = scriptEnv.Get<Action>("awake");
            scriptEnv.Get("onEnter", out luaOnEnter);
            scriptEnv.Get("onExit", out luaOnExit);
            luaOnFunction = scriptEnv.Get<OnFunctionDelegate>("onFunction");
            scriptEnv.Get("update", out luaUpdate);
            scriptEnv.Get("onDestroy", out luaOnDestroy);
        }

        public override void onEnter()
        {
            if (luaOnEnter != null)
            {
                luaOnEnter();
            }
        }

        public override void onExit()
        {
            if (luaOnExit != null)
            {
                luaOnExit();
            }
        }

        public override void onFunction(string name)
        {
            // The base behaviour runs before the Lua handler.
            base.onFunction(name);
            if (luaOnFunction != null)
            {
                luaOnFunction(name);
            }
        }

        public override void onExecute()
        {
            if (luaUpdate != null)
            {
                luaUpdate();
            }
        }

        void OnDestroy()
        {
            if (luaOnDestroy != null)
            {
                luaOnDestroy();
            }
            // The delegates are cleared before the table is disposed so that none of them still
            // holds a Lua function afterwards.
            luaOnDestroy = null;
            luaUpdate = null;
            luaOnEnter = null;
            luaOnExit = null;
            luaOnFunction = null;
            scriptEnv.Dispose();

            injections = null;
        }
    }
}
