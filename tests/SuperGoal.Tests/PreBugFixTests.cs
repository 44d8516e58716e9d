/*
 * Builds a one-off data file from home.json that also serves a Lua script at /lua/prebugfix.lua,
 * starts the game with it, and checks in the server log that the patched MondayOfTheWeek was used.
 * The temp file name carries a fresh GUID, so separate runs do not overwrite each other's data.
 * The finally block clears the patch in a new LuaEnv, so the replacement does not carry into later
 * tests.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J41: the pre-bug-fix script that the content server serves at start patches a hot-fixable method
    /// (DateTimeExtensions.MondayOfTheWeek, which the home screen uses to ask for last week's board bonus).
    /// </summary>
    public class PreBugFixTests
    {
        [Fact]
        public void ScriptServedAtStartPatchesTheMethodThatTheHomeScreenCalls()
        {
            JObject world = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "home.json")));
            world["files"] = new JObject
            {
                ["/lua/prebugfix.lua"] = "xlua.hotfix(CS.SuperGoal.DateTimeExtensions, 'MondayOfTheWeek', function(d) " +
                    "return CS.System.DateTime(2020, 1, 6, 0, 0, 0, CS.System.DateTimeKind.Utc) end)",
            };
            string dataFile = Path.Combine(Path.GetTempPath(), "supergoal-prebugfix-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(dataFile, world.ToString());
            string folder = GameRun.SeededDataFolder();
            try
            {
                using (GameRun run = new GameRun(dataFile, folder))
                {
                    Assert.True(run.WaitFor("http /api/board/rank/bonus/notification", 15));
                    // The expected LastReadTime is the day before the patched Monday, in ticks. It
                    // can only appear if the served script ran before the home screen asked for
                    // the bonus.
                    long sunday = new DateTime(2020, 1, 5, 0, 0, 0, DateTimeKind.Utc).Ticks;
                    Assert.Contains("\"LastReadTime\":" + sunday, run.ServerLog.ToString());
                }
            }
            finally
            {
                using (XLua.LuaEnv lua = new XLua.LuaEnv())
                {
                    lua.DoString("xlua.hotfix(CS.SuperGoal.DateTimeExtensions, 'MondayOfTheWeek', nil)");
                }
            }
        }
    }
}
