using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J3 auto-login, the data loading with the home header (J2's end, J5's header) and the home popup queue (J5),
    /// each from the program's start against data/home.json. The saved session is seeded the way the program
    /// saves it after a login: PlayerPrefs UserID/AccessToken/RefreshToken in the data folder's playerprefs.json.
    /// </summary>
    public class HomeTests
    {
        [Fact]
        public void SecondStartVerifiesTheSavedTokenAndShowsHomeWithoutTheLoginPage()
        {
            // The folder is kept in a variable because both runs below must share it.
            string folder = GameRun.SeededDataFolder();
            using (GameRun run = new GameRun("home.json", folder))
            {
                // WaitFor runs frames for up to 10 seconds by default; the log check below needs
                // the request to have arrived first.
                Assert.True(run.WaitFor("ws VerifyUserAccessTokenRequest"));
                Assert.Contains("\"AccessToken\":\"token-ann\"", run.ServerLog.ToString());
                // Run returns only what these two commands printed, so the checks see this screen
                // and not earlier output.
                string screen = run.Run("wait 4", "show");
                Assert.Contains("HomePage(Clone)", screen);
                Assert.DoesNotContain("LoginPage", screen);
                Assert.DoesNotContain("LanguageSelectionPage", screen);
            }
            // The reply's renewed token was saved; the next start on the same folder sends it.
            using (GameRun run = new GameRun("home.json", folder))
            {
                Assert.True(run.WaitFor("ws VerifyUserAccessTokenRequest"));
                // Only the renewed tokens from the first run's reply can appear here, since the
                // seeded file held token-ann and refresh-ann.
                Assert.Contains("\"UserID\":1001,\"AccessToken\":\"token-ann-2\",\"RefreshToken\":\"refresh-ann-2\"", run.ServerLog.ToString());
                string screen = run.Run("wait 4", "show");
                Assert.Contains("HomePage(Clone)", screen);
                Assert.DoesNotContain("LoginPage", screen);
            }
        }

        [Fact]
        public void DataLoadingFillsTheHeaderAndTheHeaderFollowsAccountsChangedMessage()
        {
            using (GameRun run = new GameRun("home.json", GameRun.SeededDataFolder()))
            {
                Assert.True(run.WaitFor("ws GetMarqueesRequest"));
                foreach (string request in new[] { "ws ChangeLanguageRequest", "ws GetAccountRequest", "ws GetAchievementRequest",
                    "ws GetPositionsRequest", "ws GetMetaDataMessageRequest", "http /api/news/letter/list GetLettersRequest",
                    "http /api/vip/vip/account GetUserVipAccountRequest", "http /api/prop/pack/props GetPackagePropsRequest" })
                {
                    // Each request gets at most 3 seconds, and its name is the failure message, so
                    // a failing test names the missing request.
                    Assert.True(run.WaitFor(request, 3), request);
                }
                string screen = run.Run("wait 3", "show");
                // The balance prints with a group separator: 12500 shows as "12,500".
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"12,500\"", screen);
                // The props reply also holds 25 slot coins, which the diamond count leaves out.
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/Diamonds/DiamondAccount \"35\"", screen);
                Assert.Contains("HeaderPage(Clone)/OnAvatar/LevelValue \"5\"", screen);
                Assert.Contains("HeaderPage(Clone)/onVipInfo/VipInfoTxt \"2\"", screen);
                Assert.Contains("BroadcastMessage \"Welcome to the weekend cup!\"", screen);

                // Push sends the message from the server; the header should move from 12,500 to
                // 15,250 coins and from level 5 to level 6.
                run.Server.Push("AccountsChangedMessage",
                    "{ \"Accounts\": [ { \"ClientID\": 1001, \"TournamentID\": 0, \"Balance\": 15250 } ], " +
                    "\"Achievements\": [ { \"ClientID\": 1001, \"UserLevel\": 6, \"ExperiencePoints\": 320, \"CurrentLevelMinPoints\": 300, \"NextLevelRequiredPoints\": 600 } ] }");
                screen = run.Run("wait 1", "show");
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"15,250\"", screen);
                Assert.Contains("HeaderPage(Clone)/OnAvatar/LevelValue \"6\"", screen);
            }
        }

        [Fact]
        public void HomePopupQueueShowsTheDailyRewardThenTheWin()
        {
            using (GameRun run = new GameRun("home.json", GameRun.SeededDataFolder()))
            {
                Assert.True(run.WaitFor("ws GetUserWonRequest"));
                string screen = run.Run("wait 3", "show");
                Assert.Contains("DayRewardPage(Clone)/Container/day0/dayName0 \"Day 1\"", screen);
                Assert.Contains("DayRewardPage(Clone)/Container/day0/rewardValue0 \"500\"", screen);
                // The win popup waits in the queue behind the daily reward, so it must not show
                // yet.
                Assert.DoesNotContain("WonHistoryPage", screen);

                // Closing the daily reward is what brings the next queued popup, the win.
                screen = run.Run("click onClose", "wait 1", "show");
                Assert.DoesNotContain("DayRewardPage", screen);
                Assert.Contains("WonHistoryPage(Clone)/BG/mContainer/SingleContent/mSingleCoins \"2,400 coins\"", screen);
                Assert.Contains("WonHistoryPage(Clone)/BG/mContainer/homeTeamName \"Riverside FC\"", screen);

                // The second close empties the queue, which leaves the home buttons showing.
                screen = run.Run("click onClose", "wait 1", "show");
                Assert.DoesNotContain("WonHistoryPage", screen);
                Assert.Contains("HomePage(Clone)/OnSolo [button]", screen);
            }
        }
    }
}
