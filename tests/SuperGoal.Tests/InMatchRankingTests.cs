/*
 * Opens the in-match ranking page of the live match and checks what its stakes and P&L tabs show.
 * It counts RankingRequest entries to tell data fetched from the server apart from data the page
 * already holds. StartOnRanking does the shared navigation, and each test disposes the run it
 * returns. The second test pushes an empty stakes ranking after the page has opened, to check the
 * no-data panel and the dashed own row.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// The in-match ranking of a solo match (J25's last part), in the live match 601 reached from home by a saved session
    /// (as J8). Data: data/inmatchranking.json (matches.json with the match's stakes ranking, Ann 4th, and its P&amp;L
    /// ranking, Ann 2nd).
    /// </summary>
    public class InMatchRankingTests
    {
        /// <summary>
        /// Screen lines are matched as node path, a space, then the quoted text, so the checks join
        /// these prefixes with a node name and its text.
        /// </summary>
        const string Page = "ui_pushPage/InGameRankingPage(Clone)/InGameRankingPage/RawForeground/";
        /// <summary>
        /// Every line that begins with this prefix is a ranking row, so a DoesNotContain on it
        /// proves the list is empty.
        /// </summary>
        const string Rows = Page + "RankingScrollView/RankContainer/RankBar(Clone)/";

        /// <summary>
        /// Each step waits for the request that shows the previous click landed: home, the solo
        /// match list, the match page (its chat subscription), then the ranking page's first
        /// RankingRequest.
        /// </summary>
        static GameRun StartOnRanking()
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun("inmatchranking.json", folder);
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            run.Run("wait 3", "click OnSolo");
            Assert.True(run.WaitFor("ws GetMatchProfilesRequest"));
            run.Run("wait 2", "click MatchBar(Clone)");
            Assert.True(run.WaitFor("ws SubscribeChatChannelRequest"));
            run.Run("wait 1", "click OnRanking");
            Assert.True(run.WaitFor("ws RankingRequest"));
            return run;
        }

        static int RankingRequests(GameRun run)
        {
            // The count is taken while holding a lock on the received list, so it reads the list
            // between changes made under that same lock.
            lock (run.Server.Received)
            {
                return run.Server.Received.Count(r => r == "ws RankingRequest");
            }
        }

        [Fact]
        public void StakesAndPnLTabsShowTheMatchRankingAndTheOwnRow()
        {
            using (GameRun run = StartOnRanking())
            {
                Assert.Contains("\"MatchID\":601,", run.ServerLog.ToString());
                // The first request asks for records 0 to 100 with RankingType 1, the value sent
                // while the stakes tab is shown; the P&L tab later sends 0.
                Assert.Contains("\"RecordStart\":0,\"RecordEnd\":100,\"RankingType\":1}", run.ServerLog.ToString());
                string screen = run.Run("wait 1", "show");
                Assert.Contains(Page + "StakeOrPnL \"Stake\"", screen);
                Assert.Contains(Rows + "nickName \"Maya\"", screen);
                Assert.Contains(Rows + "stakesOrPnL \"5200\"", screen);
                Assert.Contains(Rows + "rank \"4\"", screen);
                Assert.Contains(Rows + "stakesOrPnL \"1500\"", screen);
                Assert.Contains(Page + "SelfRankText \"4\"", screen);
                Assert.Contains(Page + "SelfRankNickName \"Ann\"", screen);
                Assert.Contains(Page + "SelfRankStakesOrPnL \"1500\"", screen);
                // The stakes tab has no Won column; it appears only on the P&L tab.
                Assert.DoesNotContain(Page + "Won ", screen);

                run.Run("click PnL");
                // Polls up to 50 times with 0.2-second waits, about 10 seconds in all, until the
                // tab switch has produced a second request. The equality check after the loop also
                // fails if more than two arrived.
                for (int i = 0; i < 50 && RankingRequests(run) < 2; i++)
                {
                    run.Run("wait 0.2");
                }
                Assert.Equal(2, RankingRequests(run));
                screen = run.Run("wait 1", "show");
                Assert.Contains("\"RankingType\":0}", run.ServerLog.ToString());
                Assert.Contains(Page + "Won \"Won\"", screen);
                Assert.Contains(Page + "StakeOrPnL \"P&L\"", screen);
                Assert.Contains(Rows + "wonCount \"4650\"", screen);
                Assert.Contains(Rows + "stakesOrPnL \"150%\"", screen);
                Assert.DoesNotContain(Rows + "nickName \"Maya\"", screen);
                // Ann is 2nd: a medal instead of her number.
                Assert.DoesNotContain(Page + "SelfRankText", screen);
                Assert.Contains(Page + "SelfRankWonCount \"900\"", screen);
                Assert.Contains(Page + "SelfRankStakesOrPnL \"60%\"", screen);

                // Back to stakes: shown again from what the page holds, with no new request.
                screen = run.Run("click Stakes", "wait 1", "show");
                Assert.Equal(2, RankingRequests(run));
                Assert.Contains(Rows + "nickName \"Maya\"", screen);
                Assert.Contains(Page + "SelfRankText \"4\"", screen);

                screen = run.Run("click onClose", "wait 1", "show");
                // Closing removes every node of the ranking page and leaves the match page with
                // its ranking button.
                Assert.DoesNotContain("InGameRankingPage", screen);
                Assert.Contains("MatchPage(Clone)/BottomButtons/OnRanking [button]", screen);
            }
        }

        [Fact]
        public void AnEmptyRankingShowsNoDataAndDashesInTheOwnRow()
        {
            using (GameRun run = StartOnRanking())
            {
                run.Run("wait 1");
                // The pushed empty list replaces the ranking shown from the first request. The own
                // row falls back to dashes but keeps the nickname.
                run.Server.Push("UserStakesRanking", "{ \"Rankings\": [] }");
                string screen = run.Run("wait 1", "show");
                Assert.Contains(Page + "panelHaveNoData \"No ranking yet.\"", screen);
                Assert.DoesNotContain(Rows, screen);
                Assert.Contains(Page + "SelfRankText \"--\"", screen);
                Assert.Contains(Page + "SelfRankNickName \"Ann\"", screen);
                Assert.Contains(Page + "SelfRankStakesOrPnL \"--\"", screen);
            }
        }
    }
}
