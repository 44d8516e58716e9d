using System;
using SuperGoal;
using XLua;
using Xunit;

namespace SuperGoal.Tests
{
    public class LuaHotfixTests
    {
        [Fact]
        public void HotfixReplacesAnInjectedMethodAndNilRestoresIt()
        {
            DateTime sunday = new DateTime(2024, 6, 16, 10, 30, 0);
            Assert.Equal(new DateTime(2024, 6, 10, 10, 30, 0), sunday.MondayOfTheWeek());

            LuaEnv luaEnv = new LuaEnv();
            try
            {
                luaEnv.DoString(@"
                    xlua.hotfix(CS.SuperGoal.DateTimeExtensions, 'MondayOfTheWeek', function(dateTime)
                        return dateTime:AddDays(dateTime.Day)
                    end)", "hotfix");

                // The injected branch runs the Lua function through __Gen_Delegate_Imp43.
                Assert.Equal(new DateTime(2024, 7, 2, 10, 30, 0), sunday.MondayOfTheWeek());

                luaEnv.DoString("xlua.hotfix(CS.SuperGoal.DateTimeExtensions, 'MondayOfTheWeek', nil)", "unfix");
                Assert.Equal(new DateTime(2024, 6, 10, 10, 30, 0), sunday.MondayOfTheWeek());
            }
            finally
            {
                luaEnv.DoString("xlua.hotfix(CS.SuperGoal.DateTimeExtensions, 'MondayOfTheWeek', nil)", "cleanup");
                luaEnv.Dispose();
            }
        }
    }
}
