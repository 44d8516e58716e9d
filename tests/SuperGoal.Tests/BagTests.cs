/*
 * Each test starts the game on one data file through StartAtHome, then drives it with text
 * commands passed to run.Run. It checks the resulting "show" dumps with Shows, and checks the
 * traffic through run.Received, Count and the server log. The exchange and withdraw steps assert
 * the exact request bodies, so the numbers shown on screen and the numbers sent must agree. The
 * unbound-email test also calls run.Server.Push to deliver a server message that the game waits
 * for.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J31 bag and gift cards, from the home screen (reached by the saved session, as J3): the item grid and details, a
    /// gift card exchanged for coins and withdrawn by mail (RedeemConfigPage), my withdrawn cards, the slot coin upgrade.
    /// Data: data/bag.json (e-mail bound), data/bagunbound.json (no e-mail yet; the ticket is the last item).
    /// </summary>
    public class BagTests
    {
        /// <summary>
        /// Path prefix of the bag page's content in the screen dump; item grid lines and detail
        /// lines are both checked as this prefix plus a child path.
        /// </summary>
        const string Bag = "ui_changePage/BagPage(Clone)/BagPageParent/contentParent/";
        /// <summary>
        /// Path prefix of RedeemConfigPage, which serves both the coin exchange ("Exchange") and
        /// the mail withdrawal ("Withdraw"), told apart by txtTitle.
        /// </summary>
        const string Config = "ui_pushPage/RedeemConfigPage(Clone)/RawBackground/";

        internal static GameRun StartAtHome(string dataFile)
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun(dataFile, folder);
            // The wait is asserted, so a start that never reaches the won request fails here
            // rather than on a later, less telling screen check.
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            // The home popups (daily reward, then the win) close first; the home screen settles (as in HomeButtonsTests).
            run.Run("wait 3", "click onClose", "wait 1", "click onClose", "wait 8");
            return run;
        }

        static void Shows(string screen, string line)
        {
            // The whole dump goes into the failure message, so a missing line can be compared with
            // what was on screen.
            Assert.True(screen.Contains(line), "missing: " + line + "\n" + screen);
        }

        static int Count(GameRun run, string received)
        {
            // The count is taken under a lock on the Received list itself. StartsWith makes the
            // argument a prefix, so "http /api/prop/pack/props" also counts the logged lines that
            // add a request name after the path.
            lock (run.Server.Received)
            {
                return run.Server.Received.Count(r => r.StartsWith(received));
            }
        }

        [Fact]
        public void BagShowsItemsExchangesAndWithdrawsGiftCardsAndUpgradesSlotCoins()
        {
            using (GameRun run = StartAtHome("bag.json"))
            {
                run.Run("click OnBackpack");
                // The test waits for the exchange config request before reading the screen, then
                // checks that the props request was received as well.
                Assert.True(run.WaitFor("http /api/prop/pack/exchangeconfig"));
                string screen = run.Run("wait 1", "show");
                Assert.True(run.Received("http /api/prop/pack/props GetPackagePropsRequest"));
                Assert.True(run.Received("http /api/prop/pack/exchangeconfig GetPackPropsDiscountRequest"));
                Shows(screen, Bag + "BagScrollContent/bagItem(Clone)/itemName \"$10 Amazon card\"");
                Shows(screen, Bag + "BagScrollContent/bagItem(Clone)/itemCount \"25\"");
                // The first item is chosen: its details and the gift card buttons.
                Shows(screen, Bag + "DetailCount \"$3\"");
                Shows(screen, Bag + "DetailCardInfo \"Exchange it for an Amazon gift card.\"");
                // The worked price per dollar is 100000 coins less 10%, which gives 90000.
                Shows(screen, Bag + "DetailCardSaleInfoBG/DetailCardSaleInfo \"$1 card = 100000 coins + <color=#ffff00ff>10%</color> extra = 90000 Coins\"");
                Shows(screen, Bag + "cardParent/btnCardSale [button]");

                // Two cards for coins at the discount price.
                screen = run.Run("click btnCardSale", "wait 1", "click btnAdd", "show");
                Shows(screen, Config + "txtTitle \"Exchange\"");
                Shows(screen, Config + "txtPercent \"2/3\"");
                Shows(screen, Config + "txtDespersed \"Cost: 200000 coins + 10% = 180000 Coins\"");
                // The props request count is taken before confirming, so the check after it proves
                // the bag was fetched again because of the exchange.
                int bagRequests = Count(run, "http /api/prop/pack/props");
                screen = run.Run("click btnComfirm", "wait 2", "show");
                Assert.Contains("<- http /api/prop/mall/coupon/exchange ExchangeCouponRequest {\"UserID\":1001,\"Price\":180000.0,\"Denomination\":2.0,\"PropType\":5", run.ServerLog.ToString());
                Shows(screen, "ui_pushPage/PromptSuccessPage(Clone)/promptTxt-1 \"You redeemed $2 for 180000 coins.\"");
                // The page is reset to the card count left, and the bag is fetched again.
                Shows(screen, Config + "txtPercent \"1/1\"");
                Assert.True(Count(run, "http /api/prop/pack/props") > bagRequests);
                // This closes the success prompt and then the config page, returning to the bag
                // before the withdrawal.
                run.Run("click onConfirm", "click onClose", "wait 1");

                // Withdrawn by mail to the bound address.
                screen = run.Run("click btnCardUse", "wait 1", "show");
                Shows(screen, Config + "txtTitle \"Withdraw\"");
                screen = run.Run("click btnComfirm", "wait 2", "show");
                // The withdrawal sends Denomination 1.0, the single card left after the exchange,
                // and the prompt names the e-mail bound in bag.json.
                Assert.Contains("<- http /api/prop/mall/coupon/redeem NewRedeemCouponRequest {\"UserID\":1001,\"Denomination\":1.0,\"PropType\":5", run.ServerLog.ToString());
                Shows(screen, "ui_pushPage/PromptSuccessPage(Clone)/promptTxt-1 \"Claimed! We will contact you by email.\\n Email:ann@example.com\"");
                run.Run("click onConfirm", "click onClose", "wait 1");

                screen = run.Run("click btnMyRedeem", "wait 2", "show");
                Assert.True(run.Received("http /api/prop/mall/coupon/redeemed GetUserRedeemedCouponsRequest"));
                Shows(screen, "MyRedeemContainer/RedeemBar(Clone)/description \"$10 Amazon card\"");
                Shows(screen, "MyRedeemContainer/RedeemBar(Clone)/time \"12/1/2026 10:00");
                run.Run("click onCloseMyRedeemList", "wait 1");

                // The slot coins (last item): ten cards of 10 make one of 100.
                screen = run.Run("click bagItem(Clone)", "wait 1", "click btnSlotUpgrade", "wait 1", "show");
                Shows(screen, Bag + "DetailitemName \"Slot coin 10\"");
                // 25 coins of 10 at ten per card of 100 make 2 whole cards (25 / 10 rounded down).
                // The request still sends all 25 as SourcePropAmount.
                Shows(screen, "PromptBagSlotUpgradePage(Clone)/PromptSuccessPagePanel/promptTxt-1 \"You will get 2 card(s) worth 100.\"");
                screen = run.Run("click onConfirm", "wait 2", "show");
                Assert.Contains("<- http /api/prop/slot/coin/upgrade UpgradeSlotMachineCoinRequest {\"UserID\":1001,\"MachineID\":0,\"SourcePropType\":2,\"SourcePropAmount\":25,\"TargetPropType\":8}", run.ServerLog.ToString());
                Shows(screen, "ui_pushPage/PromptSuccessPage(Clone)/promptTxt-1 \"Upgrade done! You got 2.\"");

                // The item is chosen again after the upgrade before btnSlotUse. OnReturn leaves
                // the slot machine and btnReturn leaves the bag, so two steps lead back home.
                screen = run.Run("click onConfirm", "wait 1", "click bagItem(Clone)", "wait 1", "click btnSlotUse", "wait 3", "show");
                Assert.True(run.Received("ws GetSlotMachineRequest"));
                Shows(screen, "SlotMachinePage(Clone)");
                screen = run.Run("click OnReturn", "wait 1", "click btnReturn", "wait 2", "show");
                Shows(screen, "HomePage(Clone)/OnSolo [button]");
            }
        }

        [Fact]
        public void CardUseWithoutABoundEmailAsksForItAndGoesOnOnceItIsConfirmed()
        {
            // bagunbound.json has no bound e-mail, so btnCardUse must open RedeemMailPage instead
            // of the config page.
            using (GameRun run = StartAtHome("bagunbound.json"))
            {
                run.Run("click OnBackpack");
                Assert.True(run.WaitFor("http /api/prop/pack/exchangeconfig"));
                string screen = run.Run("wait 1", "click btnCardUse", "wait 1", "show");
                Shows(screen, "RedeemMailPage(Clone)/RedeemConfirmContent/RedeemConfirmAni/notBindingContent/emailInputField input \"\"");
                Assert.DoesNotContain("RedeemConfigPage(Clone)", screen);

                screen = run.Run("type emailInputField ann@example.com", "type confirmEmailInputField ann@example.com",
                    "click onRedeem", "wait 2", "show");
                // The two input fields hold the same address. onRedeem sends EmailBindingRequest,
                // and the page only switches to "check your mailbox"; the config page still must
                // not open.
                Assert.Contains("<- ws EmailBindingRequest {\"UserID\":1001,\"Email\":\"ann@example.com\"", run.ServerLog.ToString());
                Shows(screen, "RedeemMailPage(Clone)/ResendEmailContent/ResendEmailAni/RedeemSucceccEmail \"Check your mailbox: ann@example.com\"");
                Assert.DoesNotContain("RedeemConfigPage(Clone)", screen);

                // The player opens the link in the mail: the server tells the address is confirmed.
                run.Server.Push("EmailBindingInfoResponse", "{ \"UserID\": 1001, \"Email\": \"ann@example.com\", \"EmailConfirmed\": true }");
                screen = run.Run("wait 1", "show");
                Assert.DoesNotContain("RedeemMailPage(Clone)", screen);
                Shows(screen, Config + "txtTitle \"Withdraw\"");
                screen = run.Run("click btnComfirm", "wait 2", "show");
                Assert.True(run.Received("http /api/prop/mall/coupon/redeem NewRedeemCouponRequest"));
                Shows(screen, "PromptSuccessPage(Clone)/promptTxt-1 \"Claimed! We will contact you by email.\\n Email:ann@example.com\"");
                // The clicks close the prompt and the config page, then leave the bag by btnReturn
                // to reach home.
                screen = run.Run("click onConfirm", "click onClose", "wait 1", "click btnReturn", "wait 2", "show");
                Shows(screen, "HomePage(Clone)/OnSolo [button]");
            }
        }

        [Fact]
        public void TicketButtonsLeadToTheTournamentsAndTheStore()
        {
            using (GameRun run = StartAtHome("bagunbound.json"))
            {
                run.Run("click OnBackpack");
                Assert.True(run.WaitFor("http /api/prop/pack/exchangeconfig"));
                // In this data the chosen item shows the ticket details, whose buttons lead out of
                // the bag.
                string screen = run.Run("wait 1", "click bagItem(Clone)", "wait 1", "show");
                Shows(screen, Bag + "DetailCardInfo \"Use tickets to join tournaments.\"");
                screen = run.Run("click btnTicketUse", "wait 3", "show");
                Assert.True(run.Received("ws GetTournamentsRequest"));
                Shows(screen, "TournamentListPage(Clone)");
                // The bag is opened again from home, because onBack from the tournament list does
                // not return to it. The ticket is chosen again before btnTicketGetMore, which must
                // open the store.
                screen = run.Run("click onBack", "wait 1", "click OnBackpack", "wait 3", "click bagItem(Clone)", "wait 1",
                    "click btnTicketGetMore", "wait 3", "show");
                Assert.True(run.Received("ws GetDiscounListRequest"));
                Shows(screen, "StorePage(Clone)");
                screen = run.Run("click onBack", "wait 2", "click btnReturn", "wait 2", "show");
                Shows(screen, "HomePage(Clone)/OnSolo [button]");
            }
        }
    }
}
