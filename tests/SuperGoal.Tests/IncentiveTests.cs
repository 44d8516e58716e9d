/*
 * Checks the incentive popups against promotions.json: the daily login reward shown on arrival, a
 * relief fund the server pushes while the home page is showing, and a pushed share-credit reply.
 * Start waits for the first home request and hands the run to the test, which disposes it. The
 * header coin balance is the running check: 12,500 at start, 13,000 after the 500-coin daily
 * reward, then 15,000 after the 2000-coin relief fund.
 */
using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J30 incentives: the daily login reward popup claims its day (prize page, header balance) and the relief fund
    /// pushed while on the home page is offered and claimed; a credited share shows the share reward. From home by the
    /// saved session (as J3); data: data/promotions.json.
    /// </summary>
    public class IncentiveTests
    {
        /// <summary>
        /// Header balance prefix; checks append the quoted, comma-grouped amount.
        /// </summary>
        const string Header = "HeaderPage(Clone)/otherBananceContent/CoinAccount ";

        static GameRun Start()
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun("promotions.json", folder);
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            return run;
        }

        [Fact]
        public void DailyRewardAndReliefFundAreClaimed()
        {
            using (GameRun run = Start())
            {
                string screen = run.Run("wait 3", "show");
                Assert.Contains("DayRewardPage(Clone)/Container/day0/rewardValue0 \"500\"", screen);
                Assert.Contains(Header + "\"12,500\"", screen);

                run.Run("click onClaim");
                Assert.True(run.WaitFor("ws ClaimUserLoginRewardRequest"));
                // The claim for the first day slot, day0, is logged with LoginDayID 1 and
                // LoginRewardID 1.
                Assert.Contains("\"LoginDayID\":1,\"LoginRewardID\":1", run.ServerLog.ToString());
                screen = run.Run("wait 1", "show");
                Assert.Contains("MultiplePrizeConfirmPage(Clone)/RewardContainer/PrizeContainer/PrizeItemContent(Clone)/PrizeAmount \"500\"", screen);
                Assert.Contains(Header + "\"13,000\"", screen);
                // Confirming closes the prize and the reward page; the next home popup (the win) follows.
                screen = run.Run("click onConfirm", "wait 1", "show");
                Assert.DoesNotContain("DayRewardPage", screen);
                Assert.Contains("WonHistoryPage(Clone)", screen);

                screen = run.Run("click onClose", "wait 1", "show");
                Assert.Contains("HomePage(Clone)/OnSolo [button]", screen);
                // The relief fund is pushed once the home page is showing, and its offer must then
                // open over that page.
                run.Server.Push("DoleOutReliefFundMessage", "{ \"UserID\": 1001, \"Amount\": 2000 }");
                screen = run.Run("wait 1", "show");
                Assert.Contains("FreeSubsidyPage(Clone)/mIncentiveValue \"Free coins: 2000\"", screen);
                run.Run("click onClaim");
                Assert.True(run.WaitFor("ws ClaimReliefFundRequest"));
                // The logged claim carries the amount as 2000.0, with a fractional part, while the
                // push sent 2000.
                Assert.Contains("\"Amount\":2000.0", run.ServerLog.ToString());
                screen = run.Run("wait 1", "show");
                Assert.DoesNotContain("FreeSubsidyPage", screen);
                Assert.Contains(Header + "\"15,000\"", screen);
            }
        }

        [Fact]
        public void ReliefFundForAnotherUserIsNotOffered()
        {
            using (GameRun run = Start())
            {
                // Closes the two home popups, the daily reward and then the win, so the push
                // arrives while the home page is showing.
                run.Run("wait 3", "click onClose", "wait 1", "click onClose", "wait 1");
                // User 2002 is not the session's user 1001, so the home page must stay without the
                // offer.
                run.Server.Push("DoleOutReliefFundMessage", "{ \"UserID\": 2002, \"Amount\": 2000 }");
                string screen = run.Run("wait 1", "show");
                Assert.Contains("HomePage(Clone)/OnSolo [button]", screen);
                Assert.DoesNotContain("FreeSubsidyPage", screen);
            }
        }

        [Fact]
        public void CreditedShareShowsItsRewardAndConfirmCreditsTheAccount()
        {
            using (GameRun run = Start())
            {
                run.Run("wait 3", "click onClose", "wait 1", "click onClose", "wait 1");
                // The server's reply to a credited share (UserSharingRequest, sent after a share page's platform share).
                run.Server.Push("UserSharingResponse",
                    "{ \"UserID\": 1001, \"IsUserShareIncentiveCredited\": true, \"UserShareIncentivePoints\": 300, " +
                    "\"Account\": { \"ClientID\": 1001, \"TournamentID\": 0, \"Balance\": 12800 } }");
                string screen = run.Run("wait 1", "show");
                // The reward page shows the balance before the credit, 12500 without grouping. The
                // pushed account balance is 12800, which is 12500 plus the 300 points.
                Assert.Contains("UserRewardPage(Clone)/UserCoinAccount \"12500\"", screen);
                Assert.Contains("UserRewardPage(Clone)/receiveCoinsTxt \"300 coins\"", screen);
                screen = run.Run("click onConfirm", "wait 1", "show");
                Assert.DoesNotContain("UserRewardPage", screen);
                // After confirming, the header shows the pushed balance of 12,800.
                Assert.Contains(Header + "\"12,800\"", screen);
            }
        }
    }
}
