/*
 * Checks the task page's mission lists, claims and redirects, entering it from home after the
 * saved session loads. StartAtTasks waits for home, opens the tasks and polls the screen until
 * both a mission name and the activity total are shown, then hands back that screen through its
 * out parameter. Daily mission and activity chest claims go over HTTP, while the tutorial mission
 * in the growth list is claimed over the socket. Each claim in these tests opens a prize page
 * whose confirm returns to the list. Balances start at 12,500 and rise by each prize.
 */
using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J37 tasks: home "OnTask" → TaskPage (daily and growth missions, the activity chests, the help panel), from the
    /// start with the saved session of HomeTests, against data/tasks.json (home.json without the home popups, plus
    /// missions with their redirect paths, a tutorial mission, the mission, chest and tutorial claims).
    /// </summary>
    public class TaskTests
    {
        /// <summary>
        /// Path prefixes shared by all mission bars of the daily and growth lists, so a Contains
        /// match can come from any bar in the list.
        /// </summary>
        const string Daily = "TaskPage(Clone)/taskPageContainer/DailyTaskParent/DailyMissionContainer/MissionBar(Clone)/";
        const string Growth = "TaskPage(Clone)/taskPageContainer/GrowthTaskParent/GrowthTaskContainer/MissionBar(Clone)/";
        /// <summary>
        /// Prefix of an amount on the multiple-prize page; assertions append the quoted value.
        /// </summary>
        const string Prize = "MultiplePrizeConfirmPage(Clone)/RewardContainer/PrizeContainer/PrizeItemContent(Clone)/PrizeAmount ";

        static GameRun StartAtTasks(out string screen)
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun("tasks.json", folder);
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            run.Run("wait 2", "click OnTask");
            // Waiting for the activity degree list means the page has asked for its data before
            // the first show.
            Assert.True(run.WaitFor("http /api/achievement/degree/list GetUserActivityDegreeRequest"));
            screen = run.Run("wait 1", "show");
            // Polls up to 20 more times, half a second apart (about 10 s), until both parts
            // render. The loop does not fail by itself, so a page that never fills fails at the
            // caller's first assertion.
            for (int i = 0; i < 20 && !(screen.Contains("missionName") && screen.Contains("todayActivityText")); i++)
            {
                screen = run.Run("wait 0.5", "show");
            }
            return run;
        }

        [Fact]
        public void TasksListTheMissionsAndAClaimedMissionAndChestPayOut()
        {
            string screen;
            using (GameRun run = StartAtTasks(out screen))
            {
                Assert.True(run.Received("http /api/achievement/mission/list GetUserMissionsRequest"));
                // The mission list asks for types 1 and 2 in one request.
                Assert.Contains("GetUserMissionsRequest {\"UserID\":1001,\"MissionType\":[1,2],", run.ServerLog.ToString());
                // Daily missions, the finished one first, with progress and their buttons.
                Assert.Contains(Daily + "missionName \"Spin the slot machine once\"", screen);
                Assert.Contains(Daily + "missionValue \"200\"", screen);
                Assert.Contains(Daily + "missionLength \"1 / 1\"", screen);
                // The finished mission is listed before the unfinished one; the screen is passed
                // as the failure message.
                Assert.True(screen.IndexOf("Spin the slot machine once") < screen.IndexOf("Place 3 bets today"), screen);
                Assert.Contains(Daily + "ReceiveBtn [button]", screen);
                Assert.Contains(Daily + "missionLength \"1 / 3\"", screen);
                Assert.Contains(Daily + "GoToBtn [button]", screen);
                Assert.Contains("taskPageContainer/todayActivityText \"Today's activity: 30\"", screen);
                Assert.Contains("taskPageContainer/onFirstActivity [button]", screen);
                Assert.DoesNotContain("onSecondActivity", screen);

                // Run's result is replaced by the next show, taken after the claim request is
                // seen.
                screen = run.Run("click ReceiveBtn");
                Assert.True(run.WaitFor("http /api/achievement/mission/claim ClaimMissionRequest"));
                screen = run.Run("wait 1", "show");
                Assert.Contains(Prize + "\"200\"", screen);
                // 12,500 + 200 = 12,700, already shown while the prize page is up.
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"12,700\"", screen);
                screen = run.Run("click onConfirm", "wait 1", "show");
                Assert.DoesNotContain("MultiplePrizeConfirmPage", screen);
                // After confirming, the claimed mission reads Completed and has no receive button
                // left.
                Assert.Contains(Daily + "missionStatus \"Completed\"", screen);
                Assert.DoesNotContain("ReceiveBtn", screen);

                run.Run("click onFirstActivity");
                // The first activity chest is claimed over HTTP.
                Assert.True(run.WaitFor("http /api/achievement/degree/claim ClaimActivityDegreeRequest"));
                screen = run.Run("wait 1", "show");
                Assert.Contains(Prize + "\"300\"", screen);
                screen = run.Run("click onConfirm", "wait 1", "show");
                // 12,700 + 300 = 13,000 after the chest.
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"13,000\"", screen);
                Assert.DoesNotContain("onFirstActivity", screen);

                screen = run.Run("click onHelp", "wait 1", "show");
                // The help panel's bagDesc (4) and bagValue (4) rows pair the 100-point target
                // with 1500 coins.
                Assert.Contains("HelpContent/helpContainer/bagDesc (4) \"Reach 100 activity points\"", screen);
                Assert.Contains("HelpContent/helpContainer/bagValue (4) \"1500 Coins \"", screen);
                screen = run.Run("click onCloseHelp", "wait 1", "show");
                Assert.DoesNotContain("HelpContent", screen);

                screen = run.Run("click onBack", "wait 1", "show");
                Assert.DoesNotContain("TaskPage", screen);
                Assert.Contains("HomePage(Clone)/OnTask [button]", screen);
            }
        }

        [Fact]
        public void TheTutorialMissionLeadsTheGrowthListAndIsClaimedOverTheSocketThenSinksToTheBottom()
        {
            string screen;
            using (GameRun run = StartAtTasks(out screen))
            {
                // The tutorial mission comes from its own socket request.
                Assert.True(run.Received("ws GetTutorialMissionRequest"));
                screen = run.Run("click onGrowthTask", "wait 1", "show");
                Assert.Contains(Growth + "missionName \"Finish the beginner's guide\"", screen);
                // The tutorial mission leads the growth list, at 5 / 10.
                Assert.True(screen.IndexOf("Finish the beginner's guide") < screen.IndexOf("Win your first bet"), screen);
                Assert.Contains(Growth + "missionLength \"5 / 10\"", screen);

                run.Run("click ReceiveBtn");
                Assert.True(run.WaitFor("ws CompleteTutorialMissionRequest"));
                Assert.True(run.WaitFor("http /api/behavior/behavior/record RecordBehaviorRequest"));
                // The claim uses CompleteTutorialMissionRequest and a behaviour record, never the
                // HTTP mission claim.
                Assert.False(run.Received("http /api/achievement/mission/claim"));
                screen = run.Run("wait 1", "show");
                Assert.Contains(Prize + "\"1,000\"", screen);
                // 12,500 + 1,000 = 13,500.
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"13,500\"", screen);

                screen = run.Run("click onConfirm", "wait 1", "show");
                // After confirming, the tutorial mission moves below the others, after "Reach
                // level 10".
                Assert.True(screen.IndexOf("Finish the beginner's guide") > screen.IndexOf("Reach level 10"), screen);
                Assert.Contains(Growth + "missionStatus \"Completed\"", screen);
                // Leaving resets the next visit to the daily tab.
                run.Run("click onBack", "wait 1");
            }
        }

        [Fact]
        public void GoToTakesAnUnfinishedMissionToThePageOfItsRedirectPath()
        {
            string screen;
            using (GameRun run = StartAtTasks(out screen))
            {
                // "Place 3 bets today" has RedirectPath 2: the match list.
                run.Run("click GoToBtn");
                // The match list's participants and profiles are asked for, and the list then
                // shows in place of the task page.
                Assert.True(run.WaitFor("ws GetMatchParticipantsRequest"));
                Assert.True(run.WaitFor("ws GetMatchProfilesRequest"));
                screen = run.Run("wait 1", "show");
                Assert.DoesNotContain("TaskPage", screen);
                Assert.Contains("SoloMatchListPage(Clone)/MatchScrollView/mMatchContainer/MatchBar(Clone)/homeName \"Northbridge FC\"", screen);
            }
        }
    }
}
