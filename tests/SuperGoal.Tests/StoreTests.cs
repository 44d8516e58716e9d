/*
 * Runs the store from a saved session: opening it, buying coin packs through the Soomla billing
 * layer, buying tickets with coins, the quick top-up page and the not-enough-coins prompt. Start
 * seeds the saved data, waits for home and closes its two popups, so each test begins on the home
 * page. Payment is reported from the test with SoomlaStore.TestReportPurchase; only after that
 * call does the client send the delivery over the socket. The quick top-up test sets the store
 * managers' fields directly before asking for discounts.
 */
using System.Collections.Generic;
using System.IO;
using Soomla.Store;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J26 store: from home (the saved session, as J3), the store lists the discounted coin packs and the tickets; a
    /// coin pack goes to the billing stand-in, which answers unpaid; tickets are bought with coins. Data: data/store*.json.
    /// </summary>
    public class StoreTests
    {
        static GameRun Start(string dataFile)
        {
            // Each run gets a fresh seeded data folder holding the saved session.
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun(dataFile, folder);
            // A limit of 20 gives home time to load before the popups are closed.
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            // The home popups (daily reward, then the win) close first.
            run.Run("wait 3", "click onClose", "wait 1", "click onClose", "wait 1");
            return run;
        }

        /// <summary>
        /// Every pack item is cloned from payItemTemp, so all packs share one path and a Contains
        /// match can come from any of them.
        /// </summary>
        const string Pack = "StorePage(Clone)/bg/payParent/payItemTemp(Clone)/";
        /// <summary>
        /// Prefix for the header's coin balance; assertions append the quoted text.
        /// </summary>
        const string Coins = "HeaderPage(Clone)/otherBananceContent/CoinAccount ";

        [Fact]
        public void StoreShowsPacksAnUnpaidPackCreditsNothingAndTicketsAreBoughtWithCoins()
        {
            using (GameRun run = Start("store.json"))
            {
                string screen = run.Run("click OnStore", "wait 2", "show");
                // Opening the store asks for the discount list and merchant inventory over the
                // socket and for the ticket templates over HTTP.
                Assert.True(run.Received("ws GetDiscounListRequest"));
                Assert.True(run.Received("ws GetMerchantInventoryRequest"));
                Assert.True(run.Received("http /api/prop/ticket/templates"));
                Assert.Contains("StorePage(Clone)/bg/textVipTier \"2\"", screen);
                // The first-purchase discount doubles the smallest pack; the others get +20%.
                Assert.Contains(Pack + "practicalCoins \"20,000\"", screen);
                Assert.Contains(Pack + "discountValue \"x200%\"", screen);
                Assert.Contains(Pack + "practicalCoins \"156,000\"", screen);
                Assert.Contains(Pack + "onMoneyButtton/money \"$9.99\"", screen);

                // The last pack ($9.99): the click is logged, billing answers unpaid, nothing is delivered or credited.
                screen = run.Run("click onMoneyButtton", "wait 2", "show");
                Assert.True(run.Received("ws MerchantOperationLogRequest"));
                // The logged click names the pack by MerchantItemID coin_pack_3.
                Assert.Contains("\"MerchantItemID\":\"coin_pack_3\"", run.ServerLog.ToString());
                Assert.False(run.Received("ws DeliverMerchantTransactionRequest"));
                // The balance stays 12,500 and the pack button is still offered.
                Assert.Contains(Coins + "\"12,500\"", screen);
                Assert.Contains(Pack + "onMoneyButtton [button]", screen);

                // Ticket tab: five tickets for 4500 coins, confirmed.
                screen = run.Run("click ToggleTicket", "click itemButton", "wait 1", "show");
                Assert.Contains("StorePage(Clone)/bg/ToggleTicket [on]", screen);
                Assert.Contains("PromptConfirmBuyPage(Clone)/BG1/txtItemCount \"5\"", screen);
                Assert.Contains("PromptConfirmBuyPage(Clone)/BG1/txtCoin \"4500\"", screen);
                // Confirming sends BuyTicketRequest with Coins written as a decimal number,
                // 4500.0.
                screen = run.Run("click onConfirm", "wait 2", "show");
                Assert.Contains("<- http /api/prop/ticket/buytickets BuyTicketRequest {\"ClientID\":1001,\"Denomination\":5,\"Coins\":4500.0}", run.ServerLog.ToString());
                Assert.Contains("PromptSuccessPage(Clone)/promptTxt-1 \"You bought 5 ticket(s).\"", screen);
                // 12,500 - 4,500 = 8,000 after the purchase.
                Assert.Contains(Coins + "\"8,000\"", screen);
                // Dismissing the success prompt returns to the store.
                screen = run.Run("click onConfirm", "wait 1", "show");
                Assert.DoesNotContain("PromptSuccessPage", screen);
                Assert.Contains("StorePage(Clone)/bg/onBack [button]", screen);
            }
        }

        [Fact]
        public void PaidPackIsDeliveredWithItsReceiptAndCreditsCoinsAndVipLevel()
        {
            using (GameRun run = Start("store.json"))
            {
                // Opening the store and clicking the pack logs the operation, which has to happen
                // before the purchase is reported.
                run.Run("click OnStore", "wait 2", "click onMoneyButtton", "wait 1");
                Assert.True(run.WaitFor("ws MerchantOperationLogRequest"));
                // The market reports the pack paid (only a test may do this).
                SoomlaStore.TestReportPurchase("coin_pack_3", "payload", new Dictionary<string, string>
                {
                    { "orderId", "GPA.0001" }, { "signature", "sig-1" }, { "originalJson", "{\"purchaseToken\":\"token-1\"}" },
                });
                // The report leads to the delivery request over the socket.
                Assert.True(run.WaitFor("ws DeliverMerchantTransactionRequest"));
                string log = run.ServerLog.ToString();
                // Searching only from the delivery request onward keeps the ItemID match inside
                // the delivery, not the earlier log of the click.
                Assert.Contains("\"ItemID\":\"coin_pack_3\"", log.Substring(log.IndexOf("<- ws DeliverMerchantTransactionRequest")));
                // The report's values map across: orderId to TransactionID, purchaseToken from
                // originalJson to PurchasedToken, and signature to PayloadToken.
                Assert.Contains("\"MerchantType\":2,\"TransactionID\":\"GPA.0001\",\"PurchasedToken\":\"token-1\",\"PayloadToken\":\"sig-1\"", log);
                // The delivery names the operation that the click logged.
                string operation = log.Substring(log.IndexOf("\"OperationID\":\"") + 15, 36);
                Assert.Contains("\"OperationID\":\"" + operation + "\"", log.Substring(log.IndexOf("<- ws DeliverMerchantTransactionRequest")));

                // Coins and the VIP account are credited; the level rise (2 to 3) shows the upgrade page.
                string screen = run.Run("wait 2", "show");
                // 12,500 + 72,000 from coin_pack_3 = 84,500.
                Assert.Contains(Coins + "\"84,500\"", screen);
                Assert.Contains("HeaderPage(Clone)/onVipInfo/VipInfoTxt \"3\"", screen);
                Assert.Contains("UserVipUpgradePage(Clone)/CurrentVipLevel \"VIP 2\"", screen);
                Assert.Contains("UserVipUpgradePage(Clone)/NewVipLevel \"VIP 3\"", screen);
                // The new level's benefits follow after 3 s.
                screen = run.Run("wait 3", "show");
                Assert.Contains("UserVipUpgradePage(Clone)/InterestsContainer/SpecifiedVipLevelInterestPage(Clone)/VipLevelLbl \"VIP 3 benefits\"", screen);
                // The store's discounts are asked again after the delivery.
                Assert.Equal(2, run.Server.Received.FindAll(r => r.StartsWith("ws GetDiscounListRequest")).Count);
                // A single report gives a single delivery.
                Assert.Single(run.Server.Received.FindAll(r => r.StartsWith("ws DeliverMerchantTransactionRequest")));
            }
        }

        [Fact]
        public void QuickTopUpOffersOnlyPacksAboveTheNeededCoins()
        {
            using (GameRun run = Start("store.json"))
            {
                // As a tournament's entry does when the balance is short by 50,000 coins (SignUpTournamentPage.BriefBuyCoin).
                MgrSingleton<DRAROVOStorePageManager>.instance.QuickBuyCoin = true;
                // 50,000 is the shortfall the offered packs must exceed.
                MgrSingleton<DRAROVOStorePageManager>.instance.NeededCoin = 50000;
                // Asking for discounts while QuickBuyCoin is set opens BuyCoinPage instead of the
                // store.
                MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
                string screen = run.Run("wait 2", "show");
                Assert.DoesNotContain("StorePage", screen);
                // The 20,000 pack is below the needed 50,000 and is left out, while the 72,000
                // pack is offered.
                Assert.DoesNotContain("actualCoinCount \"20,000\"", screen);
                Assert.Contains("BuyCoinPage(Clone)/BG1/ContentContainer/BuyCoinItem(Clone)/actualCoinCount \"72,000\"", screen);
                Assert.Contains("BuyCoinPage(Clone)/BG1/ContentContainer/BuyCoinItem(Clone)/buyCoinBtn/priceTxt \"$9.99\"", screen);
                // Buying from the top-up page logs the same coin_pack_3 operation and, unpaid,
                // delivers nothing.
                screen = run.Run("click buyCoinBtn", "wait 2", "show");
                Assert.Contains("\"MerchantItemID\":\"coin_pack_3\"", run.ServerLog.ToString());
                Assert.False(run.Received("ws DeliverMerchantTransactionRequest"));
                Assert.Contains("BuyCoinPage(Clone)/BG1/onClose [button]", screen);
                screen = run.Run("click onClose", "wait 1", "show");
                Assert.DoesNotContain("BuyCoinPage", screen);
                // Closing the page sets QuickBuyCoin back to false.
                Assert.False(MgrSingleton<DRAROVOStorePageManager>.instance.QuickBuyCoin);
            }
        }

        [Fact]
        public void TooFewCoinsForTicketsOffersCoinsInstead()
        {
            // store-newcomer.json's account has too few coins for the ticket.
            using (GameRun run = Start("store-newcomer.json"))
            {
                string screen = run.Run("click OnStore", "wait 2", "click ToggleTicket", "click itemButton", "wait 1", "show");
                // The prompt takes the place of the purchase confirmation.
                Assert.Contains("PromptPage(Clone)/Style-1/promptTxt-1 \"You don't have enough coins", screen);
                Assert.DoesNotContain("PromptConfirmBuyPage", screen);
                Assert.Contains("StorePage(Clone)/bg/ToggleCoin [off]", screen);
                // Confirming the prompt switches to the coin tab, and no ticket purchase is sent.
                screen = run.Run("click onConfirm", "wait 1", "show");
                Assert.False(run.Received("http /api/prop/ticket/buytickets"));
                Assert.Contains("StorePage(Clone)/bg/ToggleCoin [on]", screen);
                Assert.Contains("StorePage(Clone)/bg/ToggleTicket [off]", screen);
                Assert.DoesNotContain("PromptPage(Clone)/Style-1", screen);
            }
        }
    }
}
