using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J14 win popup from the program's start (saved session, as J3) against data/ranking-wins.json: after the daily
    /// reward, one WonHistoryPage per win since the last visit (a coin tournament, then a solo match), each with its
    /// share card and its "view" request; closing the last win asks whether a jackpot is still unclaimed.
    /// </summary>
    public class WinPopupTests
    {
        const string Win = "WonHistoryPage(Clone)/BG/mContainer/";

        static int Count(GameRun run, string request)
        {
            return run.ServerLog.ToString().Split("<- " + request).Length - 1;
        }

        [Fact]
        public void EachWinShowsItsPopupWithShareAndViewThenTheNext()
        {
            string folder = GameRun.SeededDataFolder();
            using (GameRun run = new GameRun("ranking-wins.json", folder))
            {
                Assert.True(run.WaitFor("ws GetUserWonRequest"));
                string screen = run.Run("wait 3", "click onClose", "wait 1", "show");
                Assert.Contains(Win + "TournamentContent/Prize \"Prize: 3,600 coins\"", screen);
                Assert.Contains(Win + "TournamentContent/giftRanking \"5\"", screen);
                Assert.Contains(Win + "score \"0 : 3\"", screen);
                Assert.Contains(Win + "homeTeamName \"Westvale Rovers\"", screen);
                Assert.DoesNotContain("SingleContent", screen);

                screen = run.Run("click onShare", "wait 1", "show");
                Assert.Contains("ScreenshotSharePage(Clone)/ResultScreenshotBG/TourObj/TourRewardText \"Prize: 3,600 coins\"", screen);
                run.Run("click onBackButton", "wait 1", "click onView");
                Assert.True(run.WaitFor("ws GetTournamentAccountRequest"));
                Assert.Contains("GetTournamentAccountRequest {\"UserID\":1001,\"TournamentID\":9001,\"MatchID\":502}", run.ServerLog.ToString());

                screen = run.Run("click onClose", "wait 1", "show");
                Assert.Contains(Win + "SingleContent/mSingleCoins \"2,400 coins\"", screen);
                Assert.Contains(Win + "homeTeamName \"Riverside FC\"", screen);
                Assert.DoesNotContain("TournamentContent", screen);
                run.Run("click onView");
                Assert.True(run.WaitFor("ws GetGameRunnerRequest"));
                Assert.Contains("GetGameRunnerRequest {\"Language\":2,\"MatchID\":501}", run.ServerLog.ToString());

                int flagChecks = Count(run, "ws GetUserIncentiveFlagRequest");
                screen = run.Run("click onClose", "wait 1", "show");
                Assert.DoesNotContain("WonHistoryPage", screen);
                Assert.Equal(flagChecks + 1, Count(run, "ws GetUserIncentiveFlagRequest"));
            }
        }
    }
}
