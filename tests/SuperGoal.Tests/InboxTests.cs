/*
 * Runs the inbox flows from program start against three data files. The first has a letter whose
 * reward is claimed and a letter that leads to the solo match list. The second is an empty inbox
 * whose unread tag appears only after a pushed new-letter message, and the third has a claim the
 * server refuses. Claims are checked both in the server log and in the header coin balance, which
 * rises from 12,500 to 13,000 when the 500-coin reward is credited and stays at 12,500 on failure.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J33 inbox from the program's start (saved session, as J3) against data/inbox.json: the letters fetched at data
    /// loading, a letter with a reward claimed, a letter that leads to the match list; then the unread tag rules.
    /// </summary>
    public class InboxTests
    {
        /// <summary>
        /// The letter row path. Checks add a child such as /msgTitle, and a DoesNotContain on the
        /// bare path proves the list is gone.
        /// </summary>
        const string Row = "InboxPage(Clone)/Container/InboxScrollView/InboxContainer/LetterBar(Clone)";
        const string Letter = "InboxItemDetailedPage(Clone)/";

        [Fact]
        public void InboxClaimsALetterRewardAndGoesFromALetterToTheMatchList()
        {
            using (GameRun run = new GameRun("inbox.json", GameRun.SeededDataFolder()))
            {
                // The letter list is requested during data loading, before the inbox is opened.
                Assert.True(run.WaitFor("http /api/news/letter/list GetLettersRequest"));
                string screen = run.Run("wait 4", "click OnInbox", "wait 1", "show");
                Assert.Contains(Row + "/msgTitle \"Your bonus\"", screen);
                // The match reminder letter is not on screen at first; it is expected only after
                // coming back from the match list.
                Assert.DoesNotContain("\"Match reminder\"", screen);

                screen = run.Run("click LetterBar(Clone)", "wait 1", "show");
                Assert.Contains(Letter + "LetterTitleContent \"Title: Your bonus\"", screen);
                Assert.Contains(Letter + "RewardMsgContainer/RewardLetterContent \"Message: A gift of 500 coins.\"", screen);
                Assert.Contains(Letter + "RewardMsgContainer/PrizeContainer/PrizeItemContent(Clone)/PrizeAmount \"500\"", screen);
                Assert.Contains(Letter + "RewardMsgContainer/onCollect/CollectBtnTxt \"Collect\"", screen);

                // The claim is awaited in the server log before the screen is read, and the logged
                // body must name user 1001 and letter 2.
                screen = run.Run("click onCollect", "wait 1");
                Assert.True(run.WaitFor("http /api/news/letter/claim ClaimLetterRewardRequest"));
                Assert.Contains("ClaimLetterRewardRequest {\"UserID\":1001,\"LetterID\":2,", run.ServerLog.ToString());
                screen = run.Run("wait 1", "show");
                Assert.Contains("MultiplePrizeConfirmPage(Clone)/RewardContainer/PrizeContainer/PrizeItemContent(Clone)/PrizeName \"Coins\"", screen);
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"13,000\"", screen);

                screen = run.Run("click onConfirm", "wait 1", "show");
                Assert.DoesNotContain("MultiplePrizeConfirmPage", screen);
                // Confirming the prize closes the letter page as well, not only the prize page.
                Assert.DoesNotContain(Letter, screen);

                // onNotifications reopens the inbox. Clicking a row now opens a prompt letter,
                // which has no reward container.
                screen = run.Run("click onNotifications", "wait 1", "click LetterBar(Clone)", "wait 1", "show");
                Assert.Contains(Row + "/msgTitle \"Welcome\"", screen);
                Assert.Contains(Letter + "PromptMsgContainer/PromptLetterContent \"Message: Your match starts soon.\"", screen);

                run.Run("click onGotoMatch");
                Assert.True(run.WaitFor("ws GetMatchProfilesRequest"));
                screen = run.Run("wait 2", "show");
                Assert.Contains("SoloMatchListPage(Clone)/MatchScrollView/mMatchContainer/MatchBar(Clone)/homeName \"Northbridge FC\"", screen);
                Assert.DoesNotContain(Row, screen);

                // Leaving the match list shows the inbox again.
                screen = run.Run("click onBack", "wait 2", "show");
                Assert.Contains(Row + "/msgTitle \"Match reminder\"", screen);
            }
        }

        [Fact]
        public void AnEmptyInboxHasNoUnreadTagUntilANewLetterArrives()
        {
            using (GameRun run = new GameRun("inbox-empty.json", GameRun.SeededDataFolder()))
            {
                Assert.True(run.WaitFor("http /api/news/letter/list GetLettersRequest"));
                run.Run("wait 4");
                // GameObject.Find returns null when no active object has this path, so the tag is
                // absent before the push.
                Assert.Null(GameObject.Find("OnInbox/UnreadTag"));
                run.Server.Push("NewLetterMessage", "{ \"UserID\": 1001, \"SendTime\": 0 }");
                run.Run("wait 1");
                // The push alone makes the tag appear, even though the list opened afterwards is
                // still empty.
                Assert.NotNull(GameObject.Find("OnInbox/UnreadTag"));

                string screen = run.Run("click OnInbox", "wait 1", "show");
                Assert.Contains("InboxPage(Clone)/Container/EmptyDataContent \"No messages.\"", screen);
                Assert.DoesNotContain("LetterBar(Clone)", screen);
            }
        }

        [Fact]
        public void AFailedClaimShowsTheErrorClosesTheLetterAndKeepsTheBalance()
        {
            using (GameRun run = new GameRun("inbox-claimfailed.json", GameRun.SeededDataFolder()))
            {
                Assert.True(run.WaitFor("http /api/news/letter/list GetLettersRequest"));
                run.Run("wait 4", "click OnInbox", "wait 1", "click LetterBar(Clone)", "wait 1", "click onCollect");
                Assert.True(run.WaitFor("http /api/news/letter/claim ClaimLetterRewardRequest"));
                string screen = run.Run("wait 1", "show");
                Assert.Contains("\"Could not claim the reward. Please try again later.\"", screen);
                // On failure the letter page closes and no prize page opens; the error text is
                // matched on its own, without a node path.
                Assert.DoesNotContain(Letter, screen);
                Assert.DoesNotContain("MultiplePrizeConfirmPage", screen);
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"12,500\"", screen);
            }
        }
    }
}
