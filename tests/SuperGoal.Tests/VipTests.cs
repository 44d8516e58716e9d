using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J27 VIP: from home (the saved session, as J3), the VIP button asks for the VIP offers and opens the offer page;
    /// from there the benefit table, the help, the user's VIP page, the credit page and back to the offer, whose purchase
    /// the billing stand-in answers unpaid. Data: data/store*.json.
    /// </summary>
    public class VipTests
    {
        static GameRun Start(string dataFile)
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun(dataFile, folder);
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            run.Run("wait 3", "click onClose", "wait 1", "click onClose", "wait 1");
            return run;
        }

        const string Row = "DetailedVipBenefitPage(Clone)/BenefitContainer/BenefitContentItem(Clone)/";

        [Fact]
        public void VipOfferBenefitsInfoAndCreditPagesAndAnUnpaidOffer()
        {
            using (GameRun run = Start("store.json"))
            {
                // VIP 2 with one offer: the VIP product (60,000 + 15,000 coins, 600 credit).
                string screen = run.Run("click OnVip", "wait 2", "show");
                Assert.True(run.Received("http /api/vip/vip/activities"));
                Assert.Contains("VipActivityPage(Clone)/VipProduct/GoldCount \"75,000\"", screen);
                Assert.Contains("VipActivityPage(Clone)/VipProduct/VipExpValue \"600\"", screen);
                Assert.Contains("VipActivityPage(Clone)/onBuy/ProductPrice \"Upgrade\"", screen);

                // The benefit table, sorted by level; the highest level's credit has no upper bound.
                screen = run.Run("click onMoreBenefit", "wait 2", "show");
                Assert.True(run.Received("http /api/vip/vip/benefits"));
                Assert.Contains(Row + "vipCredit \"100-499\"", screen);
                Assert.Contains(Row + "vipLevel \"VIP3\"", screen);
                Assert.Contains(Row + "vipCredit \"500+\"", screen);
                screen = run.Run("click onHelp3", "click onInfo", "wait 1", "show");
                Assert.Contains("DetailedVipBenefitPage(Clone)/TipsObj/TipsTxt \"Get a bonus on what you win in solo matches.\"", screen);
                Assert.Contains("VipHelpPage(Clone)/onClose [button]", screen);

                // Closing help, table and offer: a VIP user lands on the VIP page.
                screen = run.Run("click onClose", "wait 1", "click onClose", "wait 1", "click onClose", "wait 2", "show");
                Assert.DoesNotContain("VipActivityPage", screen);
                Assert.Contains("UserVipInfoPage(Clone)/CurrentVipLvl \"VIP 2\"", screen);
                Assert.Contains("UserVipInfoPage(Clone)/VipLevelHint \"380 more VIP credit to the next level\"", screen);
                Assert.Contains("UserVipInfoPage(Clone)/InterestsContainer/SpecifiedVipLevelInterestPage(Clone)/VipLevelLbl \"VIP 2 benefits\"", screen);

                // The credit page's button asks for the offers again and opens the offer in its place.
                screen = run.Run("click onMoreBenefit", "wait 1", "click onGetCredit", "wait 2", "show");
                Assert.Equal(2, run.Server.Received.FindAll(r => r.StartsWith("http /api/vip/vip/activities")).Count);
                Assert.DoesNotContain("VipCreditObtainPage", screen);
                Assert.Contains("VipActivityPage(Clone)/onBuy [button]", screen);

                // Buying the offer: logged, answered unpaid, nothing delivered; the offer stays usable.
                screen = run.Run("click onBuy", "wait 2", "show");
                Assert.Contains("\"MerchantItemID\":\"coin_pack_2\",\"OperationType\":1", run.ServerLog.ToString());
                Assert.False(run.Received("ws DeliverMerchantTransactionRequest"));
                Assert.Contains("VipActivityPage(Clone)/onBuy [button]", screen);
                Assert.Contains("UserVipInfoPage(Clone)/CurrentVipLvl \"VIP 2\"", screen);
            }
        }

        [Fact]
        public void NonVipUserSeesTheUnlockOfferAndClosingItGoesHome()
        {
            using (GameRun run = Start("store-newcomer.json"))
            {
                string screen = run.Run("click OnVip", "wait 2", "show");
                Assert.Contains("VipActivityPage(Clone)/NonVipProduct/GoldPriceInfo \"75,000 for $4.99\"", screen);
                Assert.Contains("VipActivityPage(Clone)/onBuy/ProductPrice \"Unlock\"", screen);
                Assert.DoesNotContain("VipActivityPage(Clone)/VipProduct", screen);
                screen = run.Run("click onClose", "wait 1", "show");
                Assert.DoesNotContain("VipActivityPage", screen);
                Assert.DoesNotContain("UserVipInfoPage", screen);
                Assert.Contains("HomePage(Clone)/OnVip [button]", screen);
            }
        }
    }
}
