/*
 * Checks the user's bet, tournament and coin history, and cash-out from a match's list of bets,
 * through GameRun's commands and the server log. StartAtHome gets to the home screen on a saved
 * session. StartOnMatchBets goes on into the live match, checks the count of unsettled orders on
 * its button and opens its bets list. The home list and the profile's bets list ask for all the
 * user's orders, and the match list asks only for that match's. Cash-outs go out as negative
 * PlaceOrderRequests tied to the bet they sell. The second data file shows a rejection that
 * arrives through the order poll.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J13 bet and coin history and the in-play list's cash-out (J11), from the home screen reached by a saved session.
    /// Data: data/history.json (matches.json with the user's orders: o-7001 open on 601 at 2.1, o-7002 cashed out,
    /// o-6901 won on 602; two joined coin tournaments; coin movements on two days; the match odds market of 601 comes
    /// with the market subscription; a cash-out is accepted at once). data/history-rejected.json: the cash-out is only
    /// taken for processing, and the order poll finds it rejected.
    /// </summary>
    public class HistoryTests
    {
        /// <summary>
        /// Screen path prefixes for the home bets page, the match's bets list and one unsettled row
        /// on that list.
        /// </summary>
        const string All = "AllTransactionPage(Clone)/mContainer/AllTransactionContent/";
        const string InPlay = "InPlayTransactionPage(Clone)/InPlayTransContainer/";
        const string Row = InPlay + "UnSettledScrollView/UnSettledContentParent/UnSettledBar(Clone)/";

        static GameRun StartAtHome(string dataFile)
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun(dataFile, folder);
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            run.Run("wait 3");
            return run;
        }

        /// <summary>
        /// The chat subscription request is the sign that the match page has opened. The badge of 1
        /// counts the one open order before the list is opened.
        /// </summary>
        static GameRun StartOnMatchBets(string dataFile)
        {
            GameRun run = StartAtHome(dataFile);
            run.Run("click OnSolo");
            Assert.True(run.WaitFor("ws GetMatchProfilesRequest"));
            run.Run("wait 2", "click MatchBar(Clone)");
            Assert.True(run.WaitFor("ws SubscribeChatChannelRequest"));
            string screen = run.Run("wait 1", "show");
            Assert.Contains("MatchPage(Clone)/BottomButtons/OnTradeRecord/unsettleOrdersImage/unsettleOrdersCount \"1\"", screen);
            run.Run("click OnTradeRecord");
            Assert.True(run.WaitFor("ws UserSoloOrdersRequest"));
            return run;
        }

        [Fact]
        public void HomeAndProfileShowOrdersByStatusJoinedTournamentsAndCoinsByDay()
        {
            using (GameRun run = StartAtHome("history.json"))
            {
                run.Run("click OnTradingRecord");
                Assert.True(run.WaitFor("ws UserSoloOrdersRequest"));
                // The home list asks with MatchID 0, where the match page's list sends 601.
                Assert.Contains("<- ws UserSoloOrdersRequest {\"UserID\":1001,\"MatchID\":0,\"TournamentID\":0", run.ServerLog.ToString());
                string screen = run.Run("wait 1", "show");
                // The open tab comes first: the open bet's odds are wrapped in a color tag.
                Assert.Contains(All + "SingleScrollView/SingleContentParent/OrderBar(Clone)/selectionName \"Home win  <color=#7EFF7EFF>2.1</color>\"", screen);
                // Its possible win is stake times odds: 200 × 2.1 = 420.
                Assert.Contains(All + "SingleScrollView/SingleContentParent/OrderBar(Clone)/winAmount \"420\"", screen);
                // The settled orders' match does not appear on the open tab.
                Assert.DoesNotContain("Westvale Rovers", screen);

                screen = run.Run("click onSettled", "wait 1", "show");
                Assert.Contains(All + "SingleScrollView/SingleContentParent/OrderBar(Clone)/result \"Cashed out\"", screen);
                Assert.Contains(All + "SingleScrollView/SingleContentParent/OrderBar(Clone)/homeName \"Westvale Rovers\"", screen);
                Assert.Contains(All + "SingleScrollView/SingleContentParent/OrderBar(Clone)/result \"Won\"", screen);

                run.Run("click onTournament");
                Assert.True(run.WaitFor("ws GetJoinedTournamentsRequest"));
                // The joined tournaments request carries the language and a request type of its
                // own.
                Assert.Contains("<- ws GetJoinedTournamentsRequest {\"UserID\":1001,\"Language\":2,\"RequestType\":2}", run.ServerLog.ToString());
                screen = run.Run("wait 1", "show");
                Assert.Contains(All + "TournamentScrollView/TournamentContentParent/TournamentBar(Clone)/ranking \"No.2\"", screen);
                Assert.Contains(All + "TournamentScrollView/TournamentContentParent/TournamentBar(Clone)/bonus \"1500\"", screen);
                Assert.Contains(All + "TournamentScrollView/TournamentContentParent/TournamentBar(Clone)/matchStats \"In play\"", screen);
                // The tournament tab takes the place of the single bets list.
                Assert.DoesNotContain("SingleContentParent", screen);

                screen = run.Run("click onSingler", "wait 1", "show");
                Assert.Contains(All + "SingleScrollView/SingleContentParent/OrderBar(Clone)/homeName \"Westvale Rovers\"", screen);
                Assert.DoesNotContain("TournamentBar", screen);

                // The profile opens the coin history (grouped by day, the zero movement left out) and the same bet list.
                run.Run("click onClose", "wait 1", "click OnAvatar");
                Assert.True(run.WaitFor("ws UserWeekyWonAmountRequest"));
                run.Run("wait 1", "click onAccountHistory");
                Assert.True(run.WaitFor("ws UserTransactionSummaryRequest"));
                screen = run.Run("wait 1", "show");
                string history = "AccountHistoryPage(Clone)/BG/ScrollView/Container/";
                // Days are printed month/day/year, one date bar per day.
                Assert.Contains(history + "DateBar(Clone)/date \"12/13/2026\"", screen);
                Assert.Contains(history + "DateBar(Clone)/date \"12/12/2026\"", screen);
                Assert.Contains(history + "ContentBar(Clone)/type \"Slot win\"", screen);
                Assert.Contains(history + "ContentBar(Clone)/value \"+500\"", screen);
                Assert.Contains(history + "ContentBar(Clone)/value \"-200\"", screen);
                Assert.Contains(history + "ContentBar(Clone)/value \"+340\"", screen);
                Assert.DoesNotContain("Login bonus", screen);
                // The coin history covers the profile page until it is closed.
                Assert.DoesNotContain("UserInfoPage(Clone)/mContainer", screen);

                screen = run.Run("click onClose", "wait 1", "show");
                Assert.Contains("UserInfoPage(Clone)/mContainer/Pulice resources-1/onMyBets [button]", screen);
                screen = run.Run("click onMyBets", "wait 2", "show");
                // The home list and the profile's bets list each send one request with MatchID 0,
                // so there are exactly two.
                Assert.Equal(2, Regex.Matches(run.ServerLog.ToString(), "<- ws UserSoloOrdersRequest \\{\"UserID\":1001,\"MatchID\":0,").Count);
                Assert.Contains(All + "SingleScrollView/SingleContentParent/OrderBar(Clone)/homeName \"Northbridge FC\"", screen);

                // A bet's row opens its match.
                run.Run("click OrderBar(Clone)");
                Assert.True(run.WaitFor("ws GetGameRunnerRequest"));
                // The match is asked for by the ID of the bet on the clicked row.
                Assert.Contains("<- ws GetGameRunnerRequest {\"Language\":2,\"MatchID\":601}", run.ServerLog.ToString());
                screen = run.Run("wait 2", "show");
                Assert.Contains("MatchPage(Clone)/MatchLivePageContainer/MatchLivePageContent(Clone)/MatchPageRoot/HomeTeamName \"Northbridge FC\"", screen);
            }
        }

        /// <summary>
        /// Checks the match's own bets list: the open bet's cash-out quote, the confirm step, the
        /// order sent, the row's result, the settled tab, and closing the list back to the match.
        /// </summary>
        [Fact]
        public void MatchBetsListCashesOutAnOpenBetAtItsQuote()
        {
            using (GameRun run = StartOnMatchBets("history.json"))
            {
                // Opened from the match page, the list is limited to that match's orders.
                Assert.Contains("<- ws UserSoloOrdersRequest {\"UserID\":1001,\"MatchID\":601,\"TournamentID\":0", run.ServerLog.ToString());
                string screen = run.Run("wait 1", "show");
                Assert.Contains(Row + "selectionName \"Home win  <color=#7EFF7EFF>2.1</color>\"", screen);
                Assert.Contains(Row + "betAmount \"200\"", screen);
                // 200 at 2.1 sold back at the lay odds 1.75.
                Assert.Contains(Row + "cashoutBtn/cashoutTxt \"Cash out 240 coins\"", screen);

                // The quote fits 200 × 2.1 / 1.75 = 240. The first click swaps the cash-out button
                // for a confirm button with the same amount.
                screen = run.Run("click cashoutBtn", "wait 0.5", "show");
                Assert.Contains(Row + "confirmCashoutBtn/confirmCashoutTxt \"Cash out for 240 coins?\"", screen);
                Assert.DoesNotContain(Row + "cashoutBtn", screen);

                run.Run("click confirmCashoutBtn");
                Assert.True(run.WaitFor("ws PlaceOrderRequest"));
                // The sell goes out as -240 at the lay odds 1.75, and CashoutOrderID ties it to
                // the open bet o-7001.
                Assert.Contains("\"MatchID\":601,\"RequestAmount\":-240.0,\"RequestPrice\":1.75,\"VerifyResult\":\"\",\"MarketID\":9001,\"RuleType\":0,\"Selection\":1,"
                    + "\"V1\":0.0,\"V2\":0.0,\"V3\":0.0,\"CashoutOrderID\":\"o-7001\"}", run.ServerLog.ToString());
                screen = run.Run("wait 1", "show");
                // The accepted cash-out marks the row itself, without reloading the list.
                Assert.Contains(Row + "result \"Cashed out\"", screen);
                Assert.Contains(Row + "cashoutSuccess/successTxt \"Cashed out for 240 coins\"", screen);
                Assert.DoesNotContain(Row + "confirmCashoutBtn", screen);

                screen = run.Run("click onSettled", "wait 1", "show");
                Assert.Contains(InPlay + "SettledScrollView/SettledContentParent/SettledBar(Clone)/result \"Cashed out\"", screen);
                Assert.Contains(InPlay + "SettledScrollView/SettledContentParent/SettledBar(Clone)/result \"Won\"", screen);
                // The settled tab holds the cashed-out and won bets and no unsettled rows.
                Assert.DoesNotContain("UnSettledBar", screen);

                screen = run.Run("click onClose", "wait 1", "show");
                Assert.DoesNotContain("InPlayTransactionPage", screen);
                // Closing the list leaves the match page with its record button.
                Assert.Contains("MatchPage(Clone)/BottomButtons/OnTradeRecord [button]", screen);
            }
        }

        /// <summary>
        /// With the second data file the cash-out is only taken for processing, and the poll later
        /// finds it rejected; an offer left unconfirmed lapses with nothing sent.
        /// </summary>
        [Fact]
        public void ARejectionFoundByThePollShowsOnItsRowAndAnUnconfirmedOfferLapses()
        {
            using (GameRun run = StartOnMatchBets("history-rejected.json"))
            {
                run.Run("wait 1", "click cashoutBtn", "wait 0.5", "click confirmCashoutBtn");
                Assert.True(run.WaitFor("ws PlaceOrderRequest"));
                // While the sell is processing the list does not close.
                string screen = run.Run("wait 1", "click onClose", "wait 1", "show");
                // The processing label shows that the list stayed open after the close click.
                Assert.Contains(Row + "confirmCashoutBtn/confirmCashoutTxt \"Processing...\"", screen);

                // The poll (every 10 s) finds the sell rejected: its row, found by the bet it sells, shows the failure.
                Assert.True(run.WaitFor("ws GetOrderRequest", 12));
                screen = run.Run("wait 1", "show");
                // The failure is shown on the row of the bet being sold.
                Assert.Contains(Row + "cashoutFailed/failedTxt \"Cash out failed\"", screen);
                Assert.DoesNotContain(Row + "cashoutSuccess", screen);

                screen = run.Run("click okBtn", "wait 1", "show");
                // Dismissing the failure brings back the cash-out button with the same quote.
                Assert.Contains(Row + "cashoutBtn/cashoutTxt \"Cash out 240 coins\"", screen);
                Assert.DoesNotContain(Row + "cashoutFailed", screen);

                // Unconfirmed within 3 s, the offer goes back to the cash-out button and nothing more is sent.
                screen = run.Run("click cashoutBtn", "wait 4", "show");
                Assert.Contains(Row + "cashoutBtn/cashoutTxt \"Cash out 240 coins\"", screen);
                Assert.DoesNotContain(Row + "confirmCashoutBtn", screen);
                // Across the whole test only the one confirmed sell reaches the server.
                Assert.Single(Regex.Matches(run.ServerLog.ToString(), "<- ws PlaceOrderRequest "));
            }
        }
    }
}
