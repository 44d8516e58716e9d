/*
 * Drives the game through GameRun's typed commands onto the live match's trading board, then
 * checks the printed screen and the server log for the markets shown, pushed odds updates, bets
 * that are accepted, refused or left pending, and cash-outs. OpenMatch is the shared way in: it
 * starts on a saved session, opens the solo list and a match bar, and returns once the match page
 * has asked for its orders. Count and WaitForAnother track progress by counting received lines in
 * the server log. A test records the count before an action and waits for it to grow, so a second
 * request of the same kind is told apart from the first. PlaceBet builds on them to pick the home
 * side, set a stake, press bet and return the order line the server got.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J9 trading board, J10 place a bet, J11 cash out and buy again, on the live match 601 reached from the solo list (as J8).
    /// Data: data/betting.json (matches.json with eight markets on 601; PlaceOrderRequest answered by stake: 1000 accepted
    /// with an OrdersChangedMessage, 5000 refused for funds, 6000 left pending until GetOrderRequest, -970 a cash-out).
    /// </summary>
    public class BettingTests
    {
        /// <summary>
        /// Screen lines are full object paths, so assertions join these prefixes with the rest of a
        /// path; a match then needs the object to sit under the trading page, not just any object
        /// of that name.
        /// </summary>
        const string Trading = "ui_changePage/MatchPage(Clone)/TradingParent/TradingPage(Clone)/";
        const string Board = Trading + "TradingContentContainer/";

        /// <summary>
        /// Each WaitFor gates the next click, because clicking before the server has seen the
        /// request would act on a screen that is not built yet. The caller owns the returned run
        /// and disposes it.
        /// </summary>
        internal static GameRun OpenMatch(string dataFile = "betting.json")
        {
            // The seeded folder holds a saved session, so the game reaches the home screen without
            // a login.
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun(dataFile, folder);
            // Start-up is given 20 seconds rather than the default 10, since it covers the
            // connection and the home requests.
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            run.Run("wait 3", "click OnSolo");
            Assert.True(run.WaitFor("ws GetMatchProfilesRequest"));
            run.Run("wait 2", "click MatchBar(Clone)");
            // The orders request is the sign that the match page has opened for this match.
            Assert.True(run.WaitFor("ws GetMatchOrdersRequest"));
            // The board settles on its first open market (match odds) a little after it is built.
            run.Run("wait 2");
            return run;
        }

        /// <summary>
        /// The received text is joined into a regex pattern, so regex characters in it act as
        /// syntax. There is no end anchor, so a longer request name that begins with the same text
        /// is counted too.
        /// </summary>
        internal static int Count(GameRun run, string received)
        {
            // ServerLog's ToString takes the writer's lock, so a read during a server write gets a
            // whole log.
            return Regex.Matches(run.ServerLog.ToString(), "<- " + received).Count;
        }

        /// <summary>Runs frames until the server has received one more request of that kind than before.</summary>
        internal static bool WaitForAnother(GameRun run, string received, int before, int seconds = 10)
        {
            // Polls every 0.2 s, so the default 10 seconds gives at most 50 rounds; the loop ends
            // as soon as the count passes before.
            for (int i = 0; i < seconds * 5 && Count(run, received) <= before; i++)
            {
                run.Run("wait 0.2");
            }
            // Checked once more after the loop, so a request that arrives during the last wait
            // still counts.
            return Count(run, received) > before;
        }

        /// <summary>
        /// The stake lines run between opening the stake panel and pressing bet; "click onAddFirst"
        /// gives 1000 and "click onAddSecond" 5000.
        /// </summary>
        static string PlaceBet(GameRun run, params string[] stake)
        {
            // Counted before any click, so the wait below reacts only to this bet's order.
            int before = Count(run, "ws PlaceOrderRequest");
            run.Run("click MatchOddsContent(Clone)/onHome", "wait 1");
            run.Run(stake);
            run.Run("wait 1", "click onBet");
            Assert.True(WaitForAnother(run, "ws PlaceOrderRequest", before));
            // Last rather than First, because the log can already hold earlier orders from the
            // same run.
            return run.ServerLog.ToString().Split('\n').Last(l => l.StartsWith("<- ws PlaceOrderRequest"));
        }

        /// <summary>
        /// Walks the board through its markets by the unfolded list, a swipe and the arrow buttons,
        /// and checks the stake panel a pick opens.
        /// </summary>
        [Fact]
        public void BoardShowsEveryMarketAndAPickOpensTheStakePanel()
        {
            using (GameRun run = OpenMatch())
            {
                // Opening the match subscribes to its markets before any board click.
                Assert.Contains("<- ws SubscribeGameMarketRequest {\"MatchID\":601", run.ServerLog.ToString());
                // onUnfold shows the market type bar and the list of markets.
                string screen = run.Run("click onUnfold", "wait 1", "show");
                Assert.Contains(Trading + "TopContent/TradingTypeContainer/TradingTypeBar(Clone)/tradingTypeTxt \"Odd/Even Goals\"", screen);
                Assert.Contains("TradingTypeBar(Clone)/tradingTypeTxt \"Exact Goals\"", screen);
                Assert.Contains(Trading + "GamePlayListContainer/GamePlayList/GameplayContent(Clone)/onGameplay/gameplayTxt \"Goal in the Next 5 Minutes\"", screen);
                Assert.Contains(Board + "MatchOddsContent(Clone)/onHome/Home/HomeOdds \"1.65\"", screen);

                // The unfolded list jumps to a market (the last one, exact goals); a swipe to the right goes one back.
                screen = run.Run("click GameplayContent(Clone)/onGameplay", "wait 3", "show");
                Assert.Contains(Board + "ExactGoalsContent(Clone)/onZeroGoals/ZeroGoals/zeroGoalsOdds \"30\"", screen);
                Assert.Contains("ExactGoalsContent(Clone)/onSevenGoals/SevenGoals/sevenGoalsOdds \"41\"", screen);
                // Only the market in view is built, so the match odds content is gone once another
                // market is shown.
                Assert.DoesNotContain("MatchOddsContent(Clone)", screen);
                screen = run.Run("drag TradingContentContainer 300 0", "wait 3", "show");
                Assert.Contains(Board + "CorrectScoreContent(Clone)/drawContentParent/OneCorrectScoreContent(Clone)/onClick/scoreTxt \"1:1\"", screen);
                Assert.DoesNotContain("ExactGoalsContent(Clone)", screen);

                // All correct scores: the grid covers the match, a scoreline opens the stake panel, onClose brings the match back.
                screen = run.Run("click onMore", "wait 2", "show");
                Assert.Contains(Trading + "AllCorrectScoreParent/AllCorrectScorePage(Clone)/homeContentParent/AllCorrectScorePageContent(Clone)/onClick/scoreTxt \"2:0\"", screen);
                // The all-scores grid takes the place of the live match container.
                Assert.DoesNotContain("MatchLivePageContainer", screen);
                screen = run.Run("click AllCorrectScorePageContent(Clone)/onClick", "wait 1", "show");
                // Selection and odds texts keep two spaces between their parts, and the expected
                // strings must keep them too.
                Assert.Contains(Trading + "bettingContainer/selectionNameTxt \"Away win  Others\"", screen);
                Assert.Contains(Trading + "bettingContainer/selectionOddsTxt \"Odds  60\"", screen);
                Assert.Contains(Trading + "bettingContainer/maxAmountTxt \"Max 12500\"", screen);
                screen = run.Run("click onClose", "wait 2", "show");
                Assert.DoesNotContain("AllCorrectScorePage(Clone)", screen);
                Assert.Contains("MatchLivePageContainer", screen);

                // The buttons move one market at a time: over/under, then Asian handicap lines.
                screen = run.Run("click onLeft", "wait 3", "click OneOverUnderContent(Clone)/onClick", "wait 1", "show");
                Assert.Contains(Board + "OverUnderContent(Clone)/OverUnderParent/OneOverUnderContent(Clone)/onClick/scoreTxt \"3.5\"", screen);
                Assert.Contains(Trading + "bettingContainer/selectionNameTxt \"Under  3.5\"", screen);
                screen = run.Run("click onLeft", "wait 3", "click OneAsianHandicapContent(Clone)/onClick", "wait 1", "show");
                Assert.Contains(Board + "AsianHandicapContent(Clone)/HomeScore/HomeScoreTxt \"1\"", screen);
                Assert.Contains(Trading + "bettingContainer/selectionNameTxt \"(1-0) Away  +0.5\"", screen);
                Assert.Contains(Trading + "bettingContainer/selectionOddsTxt \"Odds  1.95\"", screen);
            }
        }

        /// <summary>
        /// Checks that pushed market changes reach only their own match, refresh the odds without
        /// touching the stake, and clear the stake once the market is suspended.
        /// </summary>
        [Fact]
        public void PushedOddsRefreshThePanelAndASuspendedMarketClosesTheStakePanel()
        {
            using (GameRun run = OpenMatch())
            {
                // A stake of 1000 is set first, so the later pushes can show that an update keeps
                // it and a suspension clears it.
                run.Run("click MatchOddsContent(Clone)/onHome", "wait 1", "click onAddFirst", "wait 1");
                // The State placeholder is filled by string.Replace, not string.Format, because
                // Format would throw on the JSON's own braces.
                string market = "{ \"MatchID\": 601, \"MarketID\": 9101, \"RuleType\": \"RuleType_MatchOdds\", \"State\": \"{0}\", \"Selections\": [" +
                    "{ \"SelectionID\": 1, \"BackOdds\": 1.8, \"LayOdds\": 1.85, \"MaxStakeLimit\": 20000, \"Status\": \"SelectionState_OK\" }," +
                    "{ \"SelectionID\": 0, \"BackOdds\": 3.4, \"LayOdds\": 3.45, \"MaxStakeLimit\": 20000, \"Status\": \"SelectionState_OK\" }," +
                    "{ \"SelectionID\": -1, \"BackOdds\": 4.9, \"LayOdds\": 4.95, \"MaxStakeLimit\": 20000, \"Status\": \"SelectionState_OK\" } ] }";
                // Another match's markets are dropped.
                run.Server.Push("MatchMarketChangedNotification", "{ \"MatchID\": 777, \"Markets\": [" + market.Replace("{0}", "MarketState_Open").Replace("601", "777") + "] }");
                // The push for another match leaves the home odds at the 1.65 the board opened
                // with.
                string screen = run.Run("wait 1", "show");
                Assert.Contains(Board + "MatchOddsContent(Clone)/onHome/Home/HomeOdds \"1.65\"", screen);

                run.Server.Push("MatchMarketChangedNotification", "{ \"MatchID\": 601, \"Markets\": [" + market.Replace("{0}", "MarketState_Open") + "] }");
                screen = run.Run("wait 1", "show");
                Assert.Contains(Board + "MatchOddsContent(Clone)/onHome/Home/HomeOdds \"1.8\"", screen);
                Assert.Contains(Board + "MatchOddsContent(Clone)/onAway/Away/AwayOdds \"4.9\"", screen);
                // The odds change does not reset the stake the user entered.
                Assert.Contains(Trading + "bettingContainer/BetValue \"1000\"", screen);
                Assert.DoesNotContain("SuspendedBG", screen);

                run.Server.Push("MatchMarketChangedNotification", "{ \"MatchID\": 601, \"Markets\": [" + market.Replace("{0}", "MarketState_Suspended") + "] }");
                screen = run.Run("wait 1", "show");
                Assert.Contains(Board + "MatchOddsContent(Clone)/SuspendedBG \"Suspended\"", screen);
                // Suspension closes the pick: the stake goes back to its placeholder.
                Assert.Contains(Trading + "bettingContainer/BetValue \"Enter stake\"", screen);
            }
        }

        /// <summary>
        /// Checks the fields of the order sent for a 1000 stake on the home side, and the success
        /// and position panels after the server accepts it at once.
        /// </summary>
        [Fact]
        public void BetSendsTheOrderAndShowsThePosition()
        {
            using (GameRun run = OpenMatch())
            {
                string screen = run.Run("click MatchOddsContent(Clone)/onHome", "wait 1", "click onAddFirst", "wait 1", "show");
                Assert.Contains(Trading + "bettingContainer/BetValue \"1000\"", screen);
                // The win figure is stake times odds: 1000 × 1.65 = 1650.
                Assert.Contains(Trading + "bettingContainer/onBet/BetButtonTxt \"Bet to win 1650\"", screen);

                run.Run("click onBet");
                Assert.True(run.WaitFor("ws PlaceOrderRequest"));
                string order = run.ServerLog.ToString().Split('\n').First(l => l.StartsWith("<- ws PlaceOrderRequest"));
                // The client order ID must be 36 hex digits and dashes; ".*" skips the fields
                // between the price and the market ID.
                Assert.Matches("\"ClientOrderID\":\"[0-9a-f-]{36}\",\"UserID\":1001,\"TournamentID\":0,\"MatchID\":601,\"RequestAmount\":1000.0,\"RequestPrice\":1.65,.*\"MarketID\":9101,\"RuleType\":100,\"Selection\":1,", order);
                screen = run.Run("wait 2", "show");
                Assert.Contains(Trading + "placeOrderSuccessObj/betAmountOfSuccessTxt \"1000\"", screen);
                Assert.Contains(Trading + "placeOrderSuccessObj/expectedToWinAmountTxt \"1650\"", screen);
                Assert.Contains(Trading + "bettedContainer/bettedContent_all/defaultContent/totalBuyAmount \"Stake: 1000\"", screen);
                // The cash-out quote for the new position is shown on the sell button.
                Assert.Contains(Trading + "bettedContainer/bettedContent_all/onSell/sellBtnEnable/sellAmountBtn \"Cash out 970\"", screen);
                // An order accepted at once is never polled.
                Assert.False(run.Received("ws GetOrderRequest"));
            }
        }

        /// <summary>
        /// Checks that a refused order shows the server's reason and refreshes the match, that a
        /// stake over the balance is held back with an offer of the store, and that a price refusal
        /// keeps the stake.
        /// </summary>
        [Fact]
        public void ARefusedOrderShowsTheServersReasonAndAStakeAboveTheBalanceIsNotTaken()
        {
            using (GameRun run = OpenMatch())
            {
                // Counted before the bet, because the refusal leads the client to ask for the
                // match's runners again.
                int runners = Count(run, "ws GetGameRunnerRequest");
                PlaceBet(run, "click onAddSecond");
                string screen = run.Run("wait 1", "show");
                Assert.Contains("PromptPage(Clone)", screen);
                Assert.Contains("\"You don't have enough coins.\"", screen);
                Assert.True(WaitForAnother(run, "ws GetGameRunnerRequest", runners));
                // No success panel shows for the refused 5000.
                Assert.DoesNotContain("placeOrderSuccessObj/betAmountOfSuccessTxt \"5000\"", screen);

                // 5000 + 10000 is over the 12500 coins: the prompt offers the store and the stake stays 5000.
                screen = run.Run("wait 3", "click MatchOddsContent(Clone)/onHome", "wait 1", "click onAddSecond", "click onAddThird", "wait 1", "show");
                Assert.Contains("\"You don't have enough coins. Buy more?\"", screen);
                Assert.Contains(Trading + "bettingContainer/BetValue \"5000\"", screen);

                // A price the server no longer takes cancels quietly: the stake stays for another try at the odds shown.
                int before = Count(run, "ws PlaceOrderRequest");
                // onRemoveAmount clears the stake, then two onAddFirst clicks make 2000, the stake
                // checked below.
                run.Run("wait 3", "click onRemoveAmount", "click onAddFirst", "click onAddFirst", "wait 1", "click onBet");
                Assert.True(WaitForAnother(run, "ws PlaceOrderRequest", before));
                screen = run.Run("wait 1", "show");
                Assert.Contains(Trading + "bettingContainer/BetValue \"2000\"", screen);
                Assert.Contains(Trading + "bettingContainer/selectionOddsTxt \"Odds  1.65\"", screen);
                // The bet button is still there, ready for another try at the same odds.
                Assert.Contains(Trading + "bettingContainer/onBet [button]", screen);
            }
        }

        /// <summary>
        /// A 6000 stake is left pending by the server; the client shows no success until its order
        /// poll finds the order active.
        /// </summary>
        [Fact]
        public void AnOrderLeftPendingIsPolledUntilItIsActive()
        {
            using (GameRun run = OpenMatch())
            {
                // 5000 + 1000 gives the 6000 stake that the server leaves pending.
                PlaceBet(run, "click onAddSecond", "click onAddFirst");
                string screen = run.Run("wait 2", "show");
                Assert.DoesNotContain("betAmountOfSuccessTxt \"6000\"", screen);
                // Up to 12 seconds, to cover the time the client waits before it polls.
                Assert.True(run.WaitFor("ws GetOrderRequest", 12));
                Assert.Matches("<- ws GetOrderRequest \\{\"UserID\":1001,\"MatchID\":601,\"TournamentID\":0,\"ClientOrderID\":\"[0-9a-f-]{36}\"", run.ServerLog.ToString());
                screen = run.Run("wait 1", "show");
                // The poll's answer turns the pending order into the success panel.
                Assert.Contains(Trading + "placeOrderSuccessObj/betAmountOfSuccessTxt \"6000\"", screen);
            }
        }

        /// <summary>
        /// A cash-out the server refuses shows its error in the cash-out panel, and the match is
        /// asked for again.
        /// </summary>
        [Fact]
        public void ARefusedCashOutShowsTheFailure()
        {
            using (GameRun run = OpenMatch())
            {
                int before = Count(run, "ws PlaceOrderRequest");
                // The draw is picked here, so the sell below is priced on the draw's quote.
                run.Run("click MatchOddsContent(Clone)/onDraw", "wait 1", "click onAddFirst", "wait 1", "click onBet");
                Assert.True(WaitForAnother(run, "ws PlaceOrderRequest", before));
                int runners = Count(run, "ws GetGameRunnerRequest");
                // The position panel settles after the bet's three success tweens (3 s); its completion resets a
                // cash-out panel opened before then, so the sell comes after it.
                run.Run("wait 4", "click onSell", "wait 1", "click onConfirmSell");
                // The cash-out is itself a PlaceOrderRequest, so the wait is for the second order
                // after the count taken before the bet.
                Assert.True(WaitForAnother(run, "ws PlaceOrderRequest", before + 1));
                // A sell goes out as a negative amount at the current quote.
                Assert.Contains("\"RequestAmount\":-986.0,\"RequestPrice\":3.65,", run.ServerLog.ToString());
                string screen = run.Run("wait 1", "show");
                Assert.Contains(Trading + "bettedContainer/cashoutContainer/cashoutPromptTxt \"System error. Please try again later.\"", screen);
                Assert.DoesNotContain("Cashed out", screen);
                // As with a refused bet, the refusal is followed by a fresh runners request.
                Assert.True(WaitForAnother(run, "ws GetGameRunnerRequest", runners));
            }
        }

        /// <summary>
        /// The first sell click only arms a confirmation that lapses after three seconds; buy again
        /// reopens the pick with no stake; a confirmed sell sends the cash-out order and shows its
        /// amount.
        /// </summary>
        [Fact]
        public void SellAsksForAConfirmationWithinThreeSecondsThenCashesOut()
        {
            using (GameRun run = OpenMatch())
            {
                PlaceBet(run, "click onAddFirst");
                // onSell is replaced by onConfirmSell until the confirmation lapses.
                string screen = run.Run("wait 2", "click onSell", "wait 1", "show");
                Assert.Contains(Trading + "bettedContainer/bettedContent_all/onConfirmSell [button]", screen);
                Assert.DoesNotContain("bettedContent_all/onSell [button]", screen);
                // After three more seconds with no confirmation, the plain sell button is back.
                screen = run.Run("wait 3", "show");
                Assert.Contains("bettedContent_all/onSell [button]", screen);
                Assert.DoesNotContain("onConfirmSell", screen);

                // Buy again reopens the stake panel on the same pick.
                screen = run.Run("click onBuyAgain", "wait 1", "show");
                Assert.Contains(Trading + "bettingContainer/selectionNameTxt \"Home win\"", screen);
                // Buy again keeps the pick but not the earlier stake.
                Assert.Contains(Trading + "bettingContainer/BetValue \"Enter stake\"", screen);

                int before = Count(run, "ws PlaceOrderRequest");
                run.Run("click MatchOddsContent(Clone)/onHome", "wait 1", "click onSell", "wait 1", "click onConfirmSell");
                Assert.True(WaitForAnother(run, "ws PlaceOrderRequest", before));
                // The sell for the 1000 bet goes out as -970 at the quote of 1.7.
                Assert.Contains("\"RequestAmount\":-970.0,\"RequestPrice\":1.7,", run.ServerLog.ToString());
                screen = run.Run("wait 1", "show");
                Assert.Contains(Trading + "bettedContainer/cashoutContainer/cashoutPromptTxt \"Cashed out for 970 coins\"", screen);
                // After the cash-out the client asks for the user's unsettled orders again.
                Assert.True(run.WaitFor("ws UserUnsettledOrdersRequest"));
            }
        }
    }
}
