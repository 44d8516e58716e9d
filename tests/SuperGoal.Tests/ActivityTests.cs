using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J29 activity banners and popups: GetActivityRequest on home builds the ActivityTabPage banners (with the Lua
    /// script "Lua/ActivityTab_lua"); the activities' popups (NewPlayerOffer, ExclusiveOffer) and the server notice
    /// follow the daily reward in the home popup queue; the banner buttons whose pages exist lead to them.
    /// From home by the saved session (as J3); data: data/promotions-activities.json (server time 2026-12-13 00:00,
    /// activities ending 2027-01-31 00:00: 1176 hours).
    /// </summary>
    public class ActivityTests
    {
        const string Match = "HomePage(Clone)/ActivityTab/ActivityMatchBanner(Clone)/";

        static GameRun Start()
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun("promotions-activities.json", folder);
            Assert.True(run.WaitFor("ws GetActivityRequest", 20));
            Assert.True(run.WaitFor("http /api/notice/notice/list GetNoticeRequest"));
            return run;
        }

        [Fact]
        public void BannersTickAndActivityPopupsFollowTheDailyReward()
        {
            using (GameRun run = Start())
            {
                string screen = run.Run("wait 4", "show");
                Assert.Contains(Match + "homeTeamName \"Northbridge FC\"", screen);
                Assert.Contains(Match + "awayTeamName \"Riverside FC\"", screen);
                Assert.Contains(Match + "countDownTxt \"1175:59:", screen);
                Assert.Contains("HomePage(Clone)/ActivityTab/ActivityStoreBanner(Clone)/OnStore [button]", screen);
                int at = screen.IndexOf(Match + "countDownTxt");
                string first = screen.Substring(at, screen.IndexOf('\n', at) - at);
                screen = run.Run("wait 2", "show");
                Assert.DoesNotContain(first, screen);

                // Daily reward, the win, then the activities' popups by weight, then the notice.
                screen = run.Run("click onClose", "wait 1", "click onClose", "wait 2", "show");
                Assert.Contains("NewPlayerOffer(Clone)/ActivityContainer/newplayContent/homeTeamName \"Northbridge FC\"", screen);
                Assert.Contains("NewPlayerOffer(Clone)/ActivityContainer/newplayContent/countDown \"Ends in 1175:59:", screen);
                screen = run.Run("click newplayContent/onStore", "wait 2", "show");
                Assert.True(run.Received("ws GetDiscounListRequest"));
                Assert.Contains("StorePage(Clone)/bg/onBack [button]", screen);
                screen = run.Run("click onBack", "wait 1", "click newplayContent/onClose", "wait 2", "show");
                Assert.DoesNotContain("NewPlayerOffer", screen);
                Assert.Contains("ExclusiveOffer(Clone)/ActivityContainer/exclusiveContent/homeTeamName \"Eastport United\"", screen);
                screen = run.Run("click exclusiveContent/onClose", "wait 2", "show");
                Assert.DoesNotContain("ExclusiveOffer", screen);
                Assert.Contains("ServerNoticePage(Clone)/OutBound/titileText \"Welcome back\"", screen);
                Assert.Contains("ServerNoticePage(Clone)/OutBound/contentText \"New tournaments every weekend.\"", screen);
                screen = run.Run("click OnClose", "wait 2", "show");
                Assert.DoesNotContain("ServerNoticePage", screen);
            }
        }

        [Fact]
        public void BannerButtonsOpenTheirPages()
        {
            // button, the request it sends, a line of the page it opens, that page's way back
            string[][] buttons =
            {
                new[] { "ActivityStoreBanner(Clone)/OnStore", "ws GetDiscounListRequest", "StorePage(Clone)/bg/onBack [button]", "onBack" },
                new[] { "onNotice", "http /api/notice/notice/detail GetNoticeByIDRequest", "ServerNoticePage(Clone)/OutBound/contentText \"Bet on the derby for double prizes.\"", "OnClose" },
                new[] { "onSpecial", "http /api/promotion/promotion/list", "PromotionItem(Clone)/onClick/Name \"Daily check-in\"", "onClose1" },
                new[] { "OnSlotMachine", "ws GetSlotMachineRequest", "SlotMachinePage(Clone)/OnReturn [button]", "OnReturn" },
                new[] { "OnTournamentList", "ws GetTournamentsRequest", "TournamentListPage(Clone)/CoinsTournamentEntrance/onFirstTournament/firstTournamentParticipants \"14\"", "onBack" },
                new[] { "OnSoloMatchList", "ws GetMatchParticipantsRequest", "SoloMatchListPage(Clone)/onBack [button]", "onBack" },
            };
            using (GameRun run = Start())
            {
                // The home popups close first (daily reward, win, two offers, notice).
                run.Run("wait 4", "click onClose", "wait 1", "click onClose", "wait 2", "click newplayContent/onClose", "wait 2",
                    "click exclusiveContent/onClose", "wait 2", "click OnClose", "wait 2");
                foreach (string[] b in buttons)
                {
                    string screen = run.Run("click " + b[0], "wait 2", "show");
                    Assert.True(run.Received(b[1]), b[0] + " sends " + b[1]);
                    Assert.True(screen.Contains(b[2]), b[0] + " shows " + b[2] + "\n" + screen);
                    // Back home, the win popup of the home queue shows again: it is closed too.
                    screen = run.Run("click " + b[3], "wait 2", "click mContainer/onClose", "wait 1", "show");
                    Assert.True(screen.Contains(Match + "onNotice [button]"), b[0] + ": " + b[3] + " leads back home\n" + screen);
                }
            }
        }
    }
}
