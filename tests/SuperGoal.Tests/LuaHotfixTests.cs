/*
 * Checks that an xLua hotfix can replace a method on a live component, and that hotfixing the same
 * method with nil brings back the C# body. The patch is set on the type rather than on one object.
 * For that reason the finally block clears it again and resets the engine host, so the replacement
 * does not carry into other tests using the same type.
 */
using UnityEngine;
using XLua;
using Xunit;

namespace SuperGoal.Tests
{
    public class LuaHotfixTests
    {
        [Fact]
        public void HotfixReplacesAnInjectedMethodAndNilRestoresIt()
        {
            EngineHost.Reset();
            DRAROVOHomePopupManager popups = new GameObject("popups").AddComponent<DRAROVOHomePopupManager>();
            popups.Initialize();
            // Baseline: the unpatched idle time is under 1000, so a result of 1234.5 below can
            // only come from Lua.
            Assert.True(popups.GetUserHomePageIdelTime() < 1000f);

            LuaEnv luaEnv = new LuaEnv();
            try
            {
                luaEnv.DoString(@"
                    xlua.hotfix(CS.SuperGoal.DRAROVOHomePopupManager, 'GetUserHomePageIdelTime', function(self)
                        return 1234.5
                    end)", "hotfix");

                // The injected branch runs the Lua function through the generated __Gen_Delegate_Imp95.
                Assert.Equal(1234.5f, popups.GetUserHomePageIdelTime());

                luaEnv.DoString("xlua.hotfix(CS.SuperGoal.DRAROVOHomePopupManager, 'GetUserHomePageIdelTime', nil)", "unfix");
                Assert.True(popups.GetUserHomePageIdelTime() < 1000f);
            }
            finally
            {
                // Clears the patch even when an assert failed, and does so before the Lua state it
                // points into is disposed.
                luaEnv.DoString("xlua.hotfix(CS.SuperGoal.DRAROVOHomePopupManager, 'GetUserHomePageIdelTime', nil)", "cleanup");
                luaEnv.Dispose();
                EngineHost.Reset();
            }
        }
    }
}
