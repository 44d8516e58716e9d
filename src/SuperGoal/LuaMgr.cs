using System;
using System.Collections;
using System.Text;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The game's Lua state. At start it fetches the pre-bug-fix script from the content server
    /// ("/lua/prebugfix.lua") and runs it, so hot fixes are in place before the managers start; a
    /// missing script is no error. Lua pages (BasePageLua) run in the same state.
    /// </summary>
    public class LuaMgr : MgrSingleton<LuaMgr>
    {
        private const string PreBugFixPath = "/lua/prebugfix.lua";

        private LuaEnv luaEnv;

        public LuaEnv LuaEnv
        {
            get
            {
                if (luaEnv == null)
                {
                    luaEnv = new LuaEnv();
                }
                return luaEnv;
            }
        }

        /// <summary>
        /// Fetches and runs the pre-bug-fix script, then calls onDone (whether or not there was one).
        /// </summary>
        public void downloadPreBugFix(Action onDone)
        {
            StartCoroutine(_downloadPreBugFix(onDone));
        }

        private IEnumerator _downloadPreBugFix(Action onDone)
        {
            string url = ResConfig.ContentServer + PreBugFixPath;
            WWW www = new WWW(url);
            yield return www;

            if (string.IsNullOrEmpty(www.error) && www.bytes != null && www.bytes.Length > 0)
            {
                try
                {
                    LuaEnv.DoString(Encoding.UTF8.GetString(www.bytes), "prebugfix");
                    CustomDebug.DebugLog("[LuaMgr] pre-bug-fix script run");
                }
                catch (Exception ex)
                {
                    CustomDebug.DebugLogError("[LuaMgr] pre-bug-fix script failed: " + ex.Message);
                }
            }
            else
            {
                CustomDebug.DebugLog("[LuaMgr] no pre-bug-fix script (" + www.error + ")");
            }
            www.Dispose();

            if (onDone != null)
            {
                onDone();
            }
        }

        void OnDestroy()
        {
            if (luaEnv != null)
            {
                luaEnv.Dispose();
                luaEnv = null;
            }
        }
    }
}
