/*
 * Exercises the solo match list and the live match page against matches.json, starting each test
 * from a saved session through StartOnSoloList. Server pushes drive the updates: PushScore sends
 * MatchProfileChangedNotification, and the pitch test sends CaseChangedNotification directly. Each
 * test then reads a screen dump to see the push applied. The list test covers the tabs, while the
 * page tests follow the requests a match row sends, the statistics, summary and line-up views,
 * filtering of cases by match ID, and that an abandoned match opens nothing.
 */
using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J7 solo match list and J8 live match page, from the home screen reached by a saved session (as J3).
    /// Data: data/matches.json (601 live 1-0 at 23', 602 finished 2-2, 603 to come; cases, stats and line-ups of 601).
    /// </summary>
    public class MatchTests
    {
        /// <summary>
        /// Screen-dump prefixes for rows of the match list and for the live page root; the asserts
        /// append a child path and its quoted text.
        /// </summary>
        const string List = "ui_changePage/SoloMatchListPage(Clone)/MatchScrollView/mMatchContainer/";
        const string Live = "ui_changePage/MatchPage(Clone)/MatchLivePageContainer/MatchLivePageContent(Clone)/MatchPageRoot/";

        /// <summary>
        /// Waits up to 20 for GetUserWonRequest as a sign that home data has loaded, then opens the
        /// solo list and waits for its profiles request. The caller owns the returned run and
        /// disposes it.
        /// </summary>
        static GameRun StartOnSoloList()
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun("matches.json", folder);
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            run.Run("wait 3", "click OnSolo");
            Assert.True(run.WaitFor("ws GetMatchProfilesRequest"));
            return run;
        }

        /// <summary>
        /// Pushes a full profile of match 601 with the given state and home score, with the away
        /// score fixed at 0. Both the list row and the live page react to it, and
        /// EventState_Abandoned stops the row from opening.
        /// </summary>
        static void PushScore(GameRun run, string state, string home)
        {
            run.Server.Push("MatchProfileChangedNotification", "{ \"MatchID\": 601, \"MatchProfile\": { \"MatchID\": 601, \"HomeTeamName\": \"Northbridge FC\", " +
                "\"AwayTeamName\": \"Eastport United\", \"State\": \"" + state + "\", \"Stage\": \"EventStage_RegularTimeFirstHalf\", " +
                "\"MatchPeriod\": \"MatchPeriod_Running\", \"HomeTeamScore\": \"" + home + "\", \"AwayTeamScore\": \"0\" } }");
        }

        [Fact]
        public void SoloListGroupsMatchesByTabAndUpdatesALiveRow()
        {
            using (GameRun run = StartOnSoloList())
            {
                Assert.True(run.Received("ws GetMatchParticipantsRequest"));
                Assert.True(run.WaitFor("ws GetMatchJackpotsRequest"));
                // On the list, jackpots are asked for all three matches in one request, in list
                // order.
                Assert.Contains("<- ws GetMatchJackpotsRequest {\"UserID\":1001,\"MatchID\":[601,602,603]}", run.ServerLog.ToString());
                string screen = run.Run("wait 2", "show");
                Assert.Contains(List + "DateBar(Clone)/leagueName \"Premier League\"", screen);
                Assert.Contains(List + "MatchBar(Clone)/homeName \"Northbridge FC\"", screen);
                Assert.Contains(List + "MatchBar(Clone)/homeScore \"1\"", screen);
                Assert.Contains(List + "MatchBar(Clone)/matchTime \"23'\"", screen);
                Assert.Contains(List + "MatchBar(Clone)/participants \"1250\"", screen);
                Assert.Contains(List + "MatchBar(Clone)/jackpot/jackpotValue \"125000\"", screen);
                // The first tab leaves out the match still to come, whose league shows only under
                // Fixtures.
                Assert.DoesNotContain("La Liga", screen);

                PushScore(run, "EventState_Running", "2");
                screen = run.Run("wait 1", "show");
                // The pushed home score 2 replaces the row's 1 in place, without a new profiles
                // request being awaited.
                Assert.Contains(List + "MatchBar(Clone)/homeScore \"2\"", screen);

                // Fixtures: every match not finished, one date bar per competition and day.
                screen = run.Run("click onFixtures", "wait 1", "show");
                Assert.Contains(List + "MatchBar(Clone)/homeName \"Northbridge FC\"", screen);
                Assert.Contains(List + "DateBar(Clone)/leagueName \"La Liga\"", screen);
                Assert.Contains(List + "MatchBar(Clone)/homeName \"Real Montaña\"", screen);
                // A match yet to start shows its kick-off time where a live row shows the running
                // minute.
                Assert.Contains(List + "MatchBar(Clone)/matchStartTime \"18:00\"", screen);

                screen = run.Run("click onResults", "wait 1", "show");
                Assert.Contains(List + "MatchBar(Clone)/homeName \"Westvale Rovers\"", screen);
                Assert.Contains(List + "MatchBar(Clone)/runningState \"FT\"", screen);
                // Results holds only the finished match; live 601 is not listed there.
                Assert.DoesNotContain("Northbridge FC", screen);

                screen = run.Run("click onMyGame", "wait 1", "show");
                Assert.Contains("SoloMatchListPage(Clone)/notHaveMyGames \"You have not played any match yet.\"", screen);

                screen = run.Run("click onBack", "wait 1", "show");
                Assert.Contains("HomePage(Clone)/OnSolo [button]", screen);
            }
        }

        [Fact]
        public void MatchRowOpensTheLiveMatchPageWithStatsSummaryAndLineups()
        {
            using (GameRun run = StartOnSoloList())
            {
                // The test waits for the chat subscription, then expects the page's other opening
                // requests to be in the log already.
                run.Run("wait 2", "click MatchBar(Clone)");
                Assert.True(run.WaitFor("ws SubscribeChatChannelRequest"));
                Assert.True(run.Received("ws GetMatchCaseStatsRequest"));
                Assert.Contains("<- ws GetGameRunnerRequest {\"Language\":2,\"MatchID\":601}", run.ServerLog.ToString());
                Assert.Contains("<- ws UserUnsettledOrdersRequest {\"UserID\":1001,\"MatchID\":601", run.ServerLog.ToString());
                Assert.Contains("<- ws SubscribeGameMarketRequest {\"MatchID\":601", run.ServerLog.ToString());
                // From the match page, the jackpot request names only this match, unlike the
                // list's three.
                Assert.Contains("<- ws GetMatchJackpotsRequest {\"UserID\":1001,\"MatchID\":[601]}", run.ServerLog.ToString());
                string screen = run.Run("wait 1", "show");
                Assert.Contains(Live + "HomeTeamName \"Northbridge FC\"", screen);
                Assert.Contains(Live + "HomeScore \"1\"", screen);
                // Only the minute is matched, because the seconds keep running with the clock.
                Assert.Contains(Live + "GameTime \"23:", screen);
                Assert.Contains("MatchPage(Clone)/MatchTypeText1 \"Solo\"", screen);
                Assert.Contains(Live + "Jackpot/onJackpot [button]", screen);

                // The page swipes to the statistics by itself after kick-off and back; then the switch button opens them.
                screen = run.Run("wait 6", "click PageSwitchBtn", "wait 2", "show");
                Assert.Contains(Live + "MatchDataContainer/InMatchDataPage(Clone)/HomeATCount \"34\"", screen);
                Assert.Contains(Live + "MatchDataContainer/InMatchDataPage(Clone)/AwayYCCount \"2\"", screen);

                screen = run.Run("click OnSummary", "wait 2", "show");
                // Summary cases place the shirt number before the name for the home side and after
                // it for the away side.
                Assert.Contains("MatchDataSummaryPage(Clone)/RawBackground/HomeGoalCount \"1\"", screen);
                Assert.Contains("CaseBar(Clone)/homeCase/info1/player \"9-Tom Hale\"", screen);
                Assert.Contains("CaseBar(Clone)/awayCase/info1/player \"Leo Brandt-4\"", screen);

                screen = run.Run("click OnClose", "wait 1", "click OnLineups", "wait 2", "show");
                // Line-ups are fetched over HTTP, and only once the line-ups view is opened.
                Assert.Contains("<- http /api/statistic/matchrelation/team/players GetMatchTeamPlayersRequest {\"UserID\":1001,\"Language\":2,\"MatchID\":601}", run.ServerLog.ToString());
                Assert.Contains("PlayerLineupsPage(Clone)/PlayerLineupsScrollView/PlayerLineupsContainer/CategoryBar(Clone)/title \"Starting line-up\"", screen);
                Assert.Contains("PlayerBar(Clone)/homePlayer/name \"Sam Reed\"", screen);
                Assert.Contains("PlayerBar(Clone)/awayPlayer/name \"Ivan Kos\"", screen);
                Assert.Contains("CategoryBar(Clone)/title \"Substitutes\"", screen);
                Assert.Contains("PlayerBar(Clone)/awayPlayer/name \"Omar Diaz\"", screen);

                // A score pushed while the line-ups cover the page still reaches the live header,
                // which the dump shows after closing them.
                PushScore(run, "EventState_Running", "2");
                screen = run.Run("click onClose", "wait 1", "show");
                Assert.DoesNotContain("PlayerLineupsPage", screen);
                Assert.Contains(Live + "HomeScore \"2\"", screen);

                screen = run.Run("click onBack", "wait 2", "show");
                // Leaving the page unsubscribes from the market and returns to the list, which
                // still holds 601.
                Assert.Contains("<- ws UnSubscribeGameMarketRequest {\"MatchID\":601", run.ServerLog.ToString());
                Assert.Contains(List + "MatchBar(Clone)/homeName \"Northbridge FC\"", screen);
                Assert.DoesNotContain("MatchPage(Clone)", screen);
            }
        }

        [Fact]
        public void PitchShowsTheCaseOfThisMatchOnlyWithItsMinute()
        {
            using (GameRun run = StartOnSoloList())
            {
                run.Run("wait 2", "click MatchBar(Clone)");
                Assert.True(run.WaitFor("ws SubscribeChatChannelRequest"));
                string pitch = Live + "MatchCaseContainer/FootballSystemPage(Clone)/";
                // A case of another match is dropped; this match's yellow card shows the away card marker and its minute.
                run.Server.Push("CaseChangedNotification", "{ \"MatchID\": 777, \"Case\": { \"MatchID\": 777, \"CaseType\": \"CASE_YC2\", \"CaseMinutes\": 12 } }");
                string screen = run.Run("wait 1", "show");
                Assert.DoesNotContain(pitch + "AwayYC/", screen);
                run.Server.Push("CaseChangedNotification", "{ \"MatchID\": 601, \"Case\": { \"MatchID\": 601, \"CaseType\": \"CASE_YC2\", \"CaseMinutes\": 31, \"Weather\": \"Weather_Light_Rain\" } }");
                screen = run.Run("wait 1", "show");
                Assert.Contains(pitch + "AwayYC/TimeOfAwayYC \"31'\"", screen);
            }
        }

        [Fact]
        public void AnAbandonedMatchRowOpensNoMatchPage()
        {
            using (GameRun run = StartOnSoloList())
            {
                // The abandoned state arrives before the click, so the row opens nothing and no
                // game-runner request goes out.
                PushScore(run, "EventState_Abandoned", "1");
                string screen = run.Run("wait 2", "click MatchBar(Clone)", "wait 2", "show");
                Assert.False(run.Received("ws GetGameRunnerRequest"));
                Assert.DoesNotContain("MatchPage(Clone)", screen);
            }
        }
    }
}
