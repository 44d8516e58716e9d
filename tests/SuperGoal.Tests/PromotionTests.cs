/*
 * Drives the game client through its promotion screens end to end and checks both what it sends
 * and what it draws. StartAtHome seeds a session folder and starts a GameRun on one data file. It
 * waits for the won-request and closes the two home popups. Each test then sends click, wait and
 * show commands through Run. A claim counts as working only when WaitFor or Received finds its
 * HTTP request and the text Run returns from "show" holds the expected page path and quoted label.
 * Which rows, prizes and refusals appear depends only on the data file, so the three tests differ
 * mainly in the file they start from.
 */
using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J28 promotions: from home (saved session, as J3) "onPromotion" opens PromotionPage on the daily tab; each kind of
    /// row claims through its HTTP path and shows its prize (MultiplePrizeConfirmPage) or prompt; the tabs, a row's
    /// "onGO", "onDetails" and the gift pack (unpaid). Data: data/promotions.json (promotions-gift.json: the gift pack
    /// first in the time-limited tab; promotions-shortage.json: the exchange is refused for want of diamonds).
    /// </summary>
    public class PromotionTests
    {
        /// <summary>
        /// Path prefix of the detail panel inside PromotionPage. Joined with a child path, it
        /// matches one line of the screen text exactly as the client prints it.
        /// </summary>
        const string Details = "PromotionPage(Clone)/BG/DetailsContent/";

        /// <summary>
        /// Shared start for every test here. The caller owns the returned run and releases it
        /// through its using block.
        /// </summary>
        static GameRun StartAtHome(string dataFile)
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun(dataFile, folder);
            // Waits, with a limit of 20, until the client has sent the won-request over the
            // websocket. If it fails, the test stops before any click lands on a screen that does
            // not exist yet.
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            // The home popups (daily reward, then the win) close first.
            run.Run("wait 3", "click onClose", "wait 1", "click onClose", "wait 1");
            return run;
        }

        [Fact]
        public void PromotionRowsClaimTheirRewards()
        {
            using (GameRun run = StartAtHome("promotions.json"))
            {
                // Opening the page must fetch the list over HTTP before the rows can appear, so
                // Received is checked against the same pass as the screen text.
                string screen = run.Run("click onPromotion", "wait 2", "show");
                Assert.True(run.Received("http /api/promotion/promotion/list GetPromotionsRequest"));
                Assert.Contains("promotionItemParent/PromotionItem(Clone)/onClick/Name \"Daily check-in\"", screen);
                Assert.Contains("promotionItemParent/PromotionItem(Clone)/onClick/Name \"Match of the week\"", screen);
                // The daily tab is the one opened, so its first sign-in entry is already in the
                // detail panel without a tab click.
                Assert.Contains(Details + "SignIn/SignInParent/SignInContent(Clone)/name \"Check-in day 1\"", screen);

                // Sign-in row: claim, prize, confirm.
                run.Run("click SignInContent(Clone)/onClaim");
                // WaitFor is used rather than Received because the claim is sent after the click.
                // The prize page is read only once the request has been seen.
                Assert.True(run.WaitFor("http /api/promotion/signin/claim ClaimPromotionSignInItemRequest"));
                screen = run.Run("wait 1", "show");
                // Amounts on the prize page carry a thousands separator.
                Assert.Contains("MultiplePrizeConfirmPage(Clone)/RewardContainer/PrizeContainer/PrizeItemContent(Clone)/PrizeAmount \"1,000\"", screen);
                screen = run.Run("click onConfirm", "wait 1", "click onDetails", "wait 1", "show");
                // The prize page is gone after onConfirm, and onDetails then opens the help page
                // with the row's rule text.
                Assert.DoesNotContain("MultiplePrizeConfirmPage", screen);
                Assert.Contains("HelpPage(Clone)/RawBackground/helpText \"One claim per day.\"", screen);

                // The recommended-match row (the last row of the list) and its mission claim.
                screen = run.Run("click onClose", "wait 1", "click PromotionItem(Clone)/onClick", "wait 2", "show");
                Assert.Contains("RecommendedMatchMission(Clone)/missionDecription \"Bet twice\"", screen);
                // The mission is claimed while the row reads 2 of 5, and the claim still yields a
                // prize page.
                Assert.Contains("RecommendedMatchMission(Clone)/progressText \"2 / 5\"", screen);
                run.Run("click RecommendedMatchMission(Clone)/onClaim");
                Assert.True(run.WaitFor("http /api/promotion/match/claim ClaimPromotionMatchMissionRequest"));
                screen = run.Run("wait 1", "show");
                Assert.Contains("PrizeItemContent(Clone)/PrizeAmount \"800\"", screen);

                // Time-limited tab: the spending row claims; the exchange row's claim shows the exchange prompt.
                screen = run.Run("click onConfirm", "wait 1", "click onLimitActivity", "wait 2", "show");
                // The label keeps its rich-text colour tag, so the assertion matches the raw
                // markup rather than the rendered text.
                Assert.Contains("LimitConsume/accumulatedText \"Spent so far: <color=#e19820>6000</color>\"", screen);
                Assert.Contains("LimitConsumeContent(Clone)/amountText \"x3\"", screen);
                run.Run("click LimitConsumeContent(Clone)/onClaim");
                Assert.True(run.WaitFor("http /api/promotion/consume/claim ClaimPromotionConsumeItemMissionRequest"));
                screen = run.Run("wait 1", "show");
                Assert.Contains("PrizeItemContent(Clone)/PrizeName \"Slot coins\"", screen);
                // After this row click the detail panel shows the exchange row, priced in
                // diamonds.
                screen = run.Run("click onConfirm", "wait 1", "click PromotionItem(Clone)/onClick", "wait 2", "show");
                Assert.Contains("LimitExchangeContent(Clone)/GameObject1/amountText1 \"20 Diamonds\"", screen);
                run.Run("click LimitExchangeContent(Clone)/onClaim");
                Assert.True(run.WaitFor("http /api/promotion/exchange/claim ClaimPromotionExchangeItemRequest"));
                screen = run.Run("wait 1", "show");
                // Unlike the other claims, a completed exchange answers with PromptPage rather
                // than MultiplePrizeConfirmPage. That is why the next step closes it with onClose
                // instead of onConfirm.
                Assert.Contains("PromptPage(Clone)/Style-1/promptTxt-1 \"Exchange complete! You got 5000 Coins.\"", screen);

                // Notice tab; then a spending row's "onGO" leads to the coin tournaments.
                screen = run.Run("click onClose", "wait 1", "click onNotice", "wait 2", "show");
                Assert.Contains(Details + "NoticeContent/gameNotice \"Join the weekend cup: double coins on every win.\"", screen);
                screen = run.Run("click onLimitActivity", "wait 2", "click LimitConsumeContent(Clone)/onGO", "wait 2", "show");
                // onGO leaves the promotions for the tournament list, which is why the tournament
                // request appears in the log.
                Assert.True(run.Received("ws GetTournamentsRequest"));
                Assert.Contains("TournamentListPage(Clone)/CoinsTournamentEntrance/onFirstTournament/firstTournamentParticipants \"14\"", screen);
            }
        }

        [Fact]
        public void GiftPackPurchaseStaysUnpaid()
        {
            using (GameRun run = StartAtHome("promotions-gift.json"))
            {
                // In this data file the gift pack leads the time-limited tab, so its panel is
                // shown without choosing a row.
                string screen = run.Run("click onPromotion", "wait 2", "click onLimitActivity", "wait 2", "show");
                Assert.Contains(Details + "ChristmasGiftPacks/christmasGiftCount0 \"50000\"", screen);
                Assert.Contains(Details + "ChristmasGiftPacks/onBuyChristmas/christmasButton \"Buy now\"", screen);
                run.Run("click onBuyChristmas");
                // Buying logs a merchant operation. The test waits for that request before
                // checking what did not happen.
                Assert.True(run.WaitFor("ws MerchantOperationLogRequest"));
                screen = run.Run("wait 1", "show");
                // Unpaid: no delivery is asked for and no prize is shown.
                Assert.False(run.Received("ws DeliverMerchantTransactionRequest"));
                Assert.DoesNotContain("MultiplePrizeConfirmPage", screen);
                // The pack's buy button is still on the panel after the unpaid attempt.
                Assert.Contains(Details + "ChristmasGiftPacks/onBuyChristmas [button]", screen);
            }
        }

        [Fact]
        public void ExchangeWithoutEnoughDiamondsOffersToGetThem()
        {
            using (GameRun run = StartAtHome("promotions-shortage.json"))
            {
                // The whole path to the exchange row is one Run call, since nothing on the way is
                // asserted.
                run.Run("click onPromotion", "wait 2", "click onLimitActivity", "wait 2", "click PromotionItem(Clone)/onClick", "wait 2",
                    "click LimitExchangeContent(Clone)/onClaim");
                Assert.True(run.WaitFor("http /api/promotion/exchange/claim ClaimPromotionExchangeItemRequest"));
                string screen = run.Run("wait 1", "show");
                // The refusal uses the same prompt page as a completed exchange, but with a
                // shortage text and a confirm button labelled for getting diamonds.
                Assert.Contains("PromptPage(Clone)/Style-1/promptTxt-1 \"You don't have enough Diamonds.\"", screen);
                Assert.Contains("PromptPage(Clone)/Style-1/onConfirm/confirmTxt \"Get diamonds\"", screen);
                run.Run("click onConfirm");
                // Confirming the shortage prompt leads to a screen that asks for tournaments.
                Assert.True(run.WaitFor("ws GetTournamentsRequest"));
            }
        }
    }
}
