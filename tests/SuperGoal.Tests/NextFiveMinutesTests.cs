/*
 * Tests the goal-in-the-next-five-minutes market on match 601. It covers placing a bet, the
 * countdown and unsettled count that follow, a settlement pushed as OrdersChangedMessage turning
 * into a win or no-goal text, the my-bets list, and the help guide. BetOnAGoal places the order
 * and reads its ClientOrderID from the server log, and Settle sends that ID back so the client can
 * tie the settlement to its own order. The second test instead finds a running bet in the order
 * answer and settles it by its stored ID.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J12 goal in the next five minutes, on match 601 of data/betting.json (its market 9108; UserSoloOrdersRequest answers
    /// one open and one won bet of that market and one match-odds bet).
    /// </summary>
    public class NextFiveMinutesTests
    {
        /// <summary>
        /// Screen-dump prefixes for the market's content area and for each row of the my-bets list.
        /// </summary>
        const string Content = "ui_changePage/MatchPage(Clone)/TradingParent/TradingPage(Clone)/TradingContentContainer/NextFiveMinutesToGoalContent(Clone)/";
        const string List = "ui_pushPage/NextFiveMinutesTransactionPage(Clone)/mContainer/SingleScrollView/SingleContentParent/OrderBar(Clone)/";

        /// <summary>Opens the market, bets 1000 on a goal and returns the order's ClientOrderID.</summary>
        static string BetOnAGoal(GameRun run)
        {
            // Picks the Goal selection, whose odds 3.5 feed the order and the potential win.
            string screen = run.Run("click onRight", "wait 3", "click onChoose", "wait 1", "show");
            Assert.Contains("bettingContainer/selectionNameTxt \"Goal\"", screen);
            Assert.Contains("bettingContainer/selectionOddsTxt \"3.5\"", screen);
            // onAddFirst sets the stake; the logged order shows it as 1000.
            run.Run("click onAddFirst", "wait 1", "click onBet");
            Assert.True(run.WaitFor("ws PlaceOrderRequest"));
            // Takes the first logged PlaceOrderRequest line; the rest of the method reads the
            // order from it.
            string order = run.ServerLog.ToString().Split('\n').First(l => l.StartsWith("<- ws PlaceOrderRequest"));
            Assert.Contains("\"RequestAmount\":1000.0,\"RequestPrice\":3.5,\"VerifyResult\":\"\",\"MarketID\":9108,\"RuleType\":360,\"Selection\":1,", order);
            // The ClientOrderID is sent by the client, and the regex captures the quoted value
            // after that key.
            return Regex.Match(order, "\"ClientOrderID\":\"([^\"]+)\"").Groups[1].Value;
        }

        /// <summary>
        /// Pushes one settled order of market 9108 with the given profit or loss. As the tests
        /// check, a positive PnL shows as a goal win and a negative one as no goal.
        /// </summary>
        static void Settle(GameRun run, string clientOrderID, int pnl)
        {
            run.Server.Push("OrdersChangedMessage", "{ \"Orders\": [ { \"ClientOrderID\": \"" + clientOrderID + "\", \"OrderID\": \"ord-7001\", \"ClientID\": 1001, " +
                "\"MatchID\": 601, \"MarketID\": 9108, \"MarketType\": 360, \"Selection\": 1, \"ReqAmt\": 1000, \"PnL\": " + pnl + ", " +
                "\"Status\": \"OrderSettled\", \"OperationType\": \"OrderOperationBuy\" } ] }");
        }

        [Fact]
        public void ABetStartsTheCountdownAndAGoalWinsTheRound()
        {
            using (GameRun run = BettingTests.OpenMatch())
            {
                Assert.Contains("<- ws GetMatchOrdersRequest {\"UserID\":1001,\"MatchID\":601,\"RuleType\":360,", run.ServerLog.ToString());
                string id = BetOnAGoal(run);
                string screen = run.Run("wait 3", "show");
                // Three seconds after the bet, the five-minute countdown reads 04:5x; the last
                // digit is left open for timing.
                Assert.Matches(Regex.Escape(Content + "countdownImage/countdownText \"04:5") + "[0-9]\"", screen);
                Assert.Contains(Content + "myBets/onMyBets/unsettleOrdersImage/unsettleOrdersCount \"1\"", screen);
                // Potential win 3500 is the stake 1000 times the odds 3.5.
                Assert.Contains("bettedContent_all/nextFiveMinutesToGoalContent/nextFiveMinutesExpectedWinAmount \"Potential win: 3500\"", screen);

                Settle(run, id, 2500);
                screen = run.Run("wait 1", "show");
                Assert.Contains(Content + "ResultContainer/resultText \"Goal! You won 2500.\"", screen);
                // Once the only open bet is settled, no unsettled count is drawn.
                Assert.DoesNotContain("unsettleOrdersCount", screen);

                // My bets: this match's bets of this market, the open one first, then the settled tab.
                screen = run.Run("click onOK", "wait 1", "click onMyBets", "wait 3", "show");
                Assert.Contains("<- ws UserSoloOrdersRequest {\"UserID\":1001,\"MatchID\":601,", run.ServerLog.ToString());
                Assert.Contains(List + "marketName \"Goal in the Next 5 Minutes\"", screen);
                Assert.Contains(List + "betAmount \"1000\"", screen);
                Assert.DoesNotContain(List + "betAmount \"800\"", screen);
                screen = run.Run("click onSettled", "wait 1", "show");
                Assert.Contains(List + "betAmount \"500\"", screen);
                // The settled tab lists the won bet of 500 from the orders answer.
                Assert.Contains(List + "result \"Won\"", screen);
                screen = run.Run("click onClose", "wait 1", "show");
                Assert.DoesNotContain("NextFiveMinutesTransactionPage", screen);

                // Help: the guide, whose Play Now returns to this market.
                screen = run.Run("click onHelp", "wait 1", "show");
                Assert.Contains("ui_pushPage/GuideNextFiveMinutesToGoalPage(Clone)/guideContainer/title \"Goal in the Next 5 Minutes\"", screen);
                screen = run.Run("click onPlayNow", "wait 2", "show");
                Assert.DoesNotContain("GuideNextFiveMinutesToGoalPage", screen);
                Assert.Contains(Content + "onChoose [button]", screen);
            }
        }

        [Fact]
        public void ARoundRunningWhenTheMatchOpensShowsItsCountdownThenNoGoalLosesIt()
        {
            // data/betting-running.json: betting.json whose GetMatchOrdersResponse holds an open bet of this market, placed now.
            using (GameRun run = BettingTests.OpenMatch("betting-running.json"))
            {
                string screen = run.Run("click onRight", "wait 3", "show");
                Assert.Matches(Regex.Escape(Content + "countdownImage/countdownText \"04:5") + "[0-9]\"", screen);
                Assert.Contains(Content + "myBets/onMyBets/unsettleOrdersImage/unsettleOrdersCount \"1\"", screen);
                // The countdown comes from the bet already in the order answer, with no new order
                // placed.
                Assert.False(run.Received("ws PlaceOrderRequest"));

                // c-7200 is the stored bet's ClientOrderID, and a PnL of -500 settles it as lost.
                Settle(run, "c-7200", -500);
                screen = run.Run("wait 1", "show");
                Assert.Contains(Content + "ResultContainer/resultText \"No goal this time. Better luck next time!\"", screen);
            }
        }
    }
}
