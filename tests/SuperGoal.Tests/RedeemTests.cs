/*
 * Exercises the redeem mall from home, reached through BagTests.StartAtHome, by clicking, typing
 * and pushing server messages. The checks read the screen dump, the server log and the server's
 * received-request list. Before each buy in the first test, a PropsChangedMessage with PropType 6
 * sets the diamond balance, so the mall's price check sees the pushed amount. The third test uses
 * data with no bound e-mail: the buy goes out, the mail page asks for an address, and after
 * binding the obtain request is sent once more.
 */
using System.Linq;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J32 redeem mall, from the home screen (reached by the saved session, as J3): the coupons (RedeemItemContent rows),
    /// a coupon bought with diamonds, the short-of-diamonds prompt, my redemptions, the rules prompt, and the e-mail the
    /// mall asks for when none is bound. Data: data/bag.json (e-mail bound), data/bagunbound.json (no e-mail yet).
    /// </summary>
    public class RedeemTests
    {
        /// <summary>
        /// Prefix of the mall page, which sits under ui_changePage; prompt and diamond pages are
        /// matched by their own names.
        /// </summary>
        const string Page = "ui_changePage/RedeemPage(Clone)/";

        /// <summary>
        /// Works like Assert.Contains, but the failure message holds the missing line and the whole
        /// dump, which shows what the page had instead.
        /// </summary>
        static void Shows(string screen, string line)
        {
            Assert.True(screen.Contains(line), "missing: " + line + "\n" + screen);
        }

        [Fact]
        public void RedeemMallSellsCouponsForDiamondsAndListsMyRedemptions()
        {
            using (GameRun run = BagTests.StartAtHome("bag.json"))
            {
                run.Run("click OnRedeem");
                // The coupon rows come from the templates request; the wait lets them render
                // before the dump.
                Assert.True(run.WaitFor("http /api/prop/mall/coupon/templates"));
                string screen = run.Run("wait 1", "show");
                Assert.True(run.Received("http /api/prop/mall/coupon/templates GetCouponTemplatesRequest"));
                Shows(screen, "RedeemItemContent(Clone)/redeemDescription \"Gift card 10\"");
                Shows(screen, "RedeemItemContent(Clone)/amountText \"x25\"");
                Shows(screen, "RedeemItemContent(Clone)/onRedeem/redeemCoins \"1,200\"");
                Shows(screen, "RedeemItemContent(Clone)/redeemDescription \"Gift card 50\"");
                Assert.DoesNotContain("RedeemConfirmContent", screen);

                // Short of diamonds: the prompt leads to the diamond wheel, whose return leads back to the mall.
                run.Server.Push("PropsChangedMessage", "{ \"UserID\": 1001, \"PropType\": 6, \"PropAmount\": 200 }");
                // With 200 diamonds the coupon's price is out of reach, so the buy button opens a
                // prompt instead of the confirm panel. The title is checked in two pieces because
                // the needed count sits between them.
                screen = run.Run("wait 1", "click onRedeem", "wait 1", "show");
                Shows(screen, "PromptPage(Clone)/Style-1/titleTxt \"You need ");
                Shows(screen, " more diamonds.\"");
                Shows(screen, "PromptPage(Clone)/Style-1/onCancel/cancelTxt \"Get diamonds\"");
                // Here onCancel is the "Get diamonds" button, so it leads to the diamond page
                // instead of merely closing.
                screen = run.Run("click onCancel", "wait 2", "show");
                Shows(screen, "DiamondObtainPage(Clone)/onReturn [button]");
                screen = run.Run("click onReturn", "wait 2", "show");
                Shows(screen, Page + "onMyRedeem [button]");

                // Enough diamonds: confirm, then the coupon is bought.
                run.Server.Push("PropsChangedMessage", "{ \"UserID\": 1001, \"PropType\": 6, \"PropAmount\": 1500 }");
                // 1500 diamonds cover the 1,500 price, so the confirm panel opens with the
                // coupon's value and price.
                screen = run.Run("wait 1", "click onRedeem", "wait 1", "show");
                Shows(screen, Page + "RedeemConfirmContent/RedeemConfirmAni/redeemItemMoney \"$50\"");
                Shows(screen, Page + "RedeemConfirmContent/RedeemConfirmAni/redeemItemPrice \"1,500\"");
                screen = run.Run("click onRedeem", "wait 2", "show");
                // The obtain request carries the coupon ID, price and denomination shown on the
                // confirm panel.
                Assert.Contains("<- http /api/prop/mall/coupon/obtain ObtainCouponRequest {\"UserID\":1001,\"CouponID\":32,\"Price\":1500.0,\"Denomination\":50.0,\"PropType\":5", run.ServerLog.ToString());
                Shows(screen, Page + "RedeemSucceccContent/RedeemSucceccAni/CollectSuccessHint \"Redeemed! Your 50 gift card will be sent to your email.\"");
                Assert.DoesNotContain("RedeemConfirmContent", screen);

                // My redemptions is filled from a separate obtained-coupons request; the time
                // field is checked only by its start.
                screen = run.Run("click onConfirmRedeemSuccess", "click onMyRedeem", "wait 2", "show");
                Assert.True(run.Received("http /api/prop/mall/coupon/obtained GetUserObtainedCouponsRequest"));
                Shows(screen, "MyRedeemContainer/RedeemBar(Clone)/description \"Gift card 10 (diamonds)\"");
                Shows(screen, "MyRedeemContainer/RedeemBar(Clone)/time \"12/5/2026 6:30");

                screen = run.Run("click onCloseMyRedeemList", "click onRule", "wait 1", "show");
                Shows(screen, "PromptPage(Clone)/Style-1/promptTxt-1 \"This opens a web page. Continue?\"");
                screen = run.Run("click onCancel", "wait 1", "click onBack", "wait 2", "show");
                Shows(screen, "HomePage(Clone)/OnSolo [button]");
            }
        }

        [Fact]
        public void AfterASuccessTheBagShowsTheDiamondsAndTheirUseOpensTheMallAgain()
        {
            using (GameRun run = BagTests.StartAtHome("bag.json"))
            {
                // Opens the mall and buys through the confirm panel; then onViewImmediately on the
                // success panel opens the bag at the diamonds item.
                run.Run("click OnRedeem", "wait 3", "click onRedeem", "wait 1", "click onRedeem", "wait 2");
                string screen = run.Run("click onViewImmediately", "wait 3", "show");
                Shows(screen, "BagPage(Clone)/BagPageParent/contentParent/DetailitemName \"Diamonds\"");
                Shows(screen, "jewelParent/btnJewelGetMore [button]");
                // Using diamonds from the bag opens the mall again, with its coupon rows.
                screen = run.Run("click btnJewelUse", "wait 3", "show");
                Shows(screen, Page + "onMyRedeem [button]");
                Shows(screen, "RedeemItemContent(Clone)/redeemDescription \"Gift card 50\"");
                // Going back home and into the bag, get-more leads to the diamond page. Its return
                // goes back to the bag, and btnReturn then leaves for home.
                screen = run.Run("click onBack", "wait 2", "click OnBackpack", "wait 3", "click btnJewelGetMore", "wait 2", "show");
                Shows(screen, "DiamondObtainPage(Clone)/onReturn [button]");
                screen = run.Run("click onReturn", "wait 2", "click btnReturn", "wait 2", "show");
                Shows(screen, "HomePage(Clone)/OnSolo [button]");
            }
        }

        [Fact]
        public void ACouponForAnUnboundPlayerAsksForTheEmailAndIsAskedForAgainOnceTheLinkIsSent()
        {
            using (GameRun run = BagTests.StartAtHome("bagunbound.json"))
            {
                // With no bound e-mail, the obtain request still goes out, and the mail page opens
                // with empty fields.
                run.Run("click OnRedeem", "wait 3", "click onRedeem", "wait 1");
                string screen = run.Run("click onRedeem", "wait 2", "show");
                Assert.Contains("<- http /api/prop/mall/coupon/obtain ObtainCouponRequest", run.ServerLog.ToString());
                Shows(screen, "RedeemMailPage(Clone)/RedeemConfirmContent/RedeemConfirmAni/notBindingContent/confirmEmailInputField input \"\"");

                // The address is typed into both fields before onRedeem sends the binding request.
                screen = run.Run("type emailInputField ann@example.com", "type confirmEmailInputField ann@example.com",
                    "click onRedeem", "wait 2", "show");
                Assert.True(run.Received("ws EmailBindingRequest"));
                Shows(screen, "RedeemMailPage(Clone)/ResendEmailContent/ResendEmailAni/RedeemSucceccEmail \"Check your mailbox: ann@example.com\"");
                // Locking Received keeps the count from racing with the server adding entries; two
                // obtain requests mean the buy was sent again after binding.
                lock (run.Server.Received)
                {
                    Assert.Equal(2, run.Server.Received.Count(r => r.StartsWith("http /api/prop/mall/coupon/obtain")));
                }
                screen = run.Run("click onConfirmSendEmail", "wait 1", "click onBack", "wait 2", "show");
                Shows(screen, "HomePage(Clone)/OnSolo [button]");
            }
        }
    }
}
