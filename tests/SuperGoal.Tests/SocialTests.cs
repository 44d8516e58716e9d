/*
 * Drives the game through its login page, its profile page and the win popup's share card, then
 * checks both the screen dump and the test server's log. Each test opens a GameRun on a data file
 * and sends it text commands such as "wait", "click" and "show" through Run. Each line of the
 * screen dump is an object path with its quoted text or a [button] marker. WaitFor is asserted
 * true before the log is read, so the request being checked has reached ServerLog. The
 * refused-login test builds its own data file from settings.json and deletes it after both of its
 * runs.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J4 social login and account binding (the sign-in stand-ins sign in the local test account) and J40 sharing the win
    /// popup's card, from the program's start against data/settings.json.
    /// </summary>
    public class SocialTests
    {
        /// <summary>
        /// Path prefix of the profile page in the screen dump, shared by the binding assertions.
        /// </summary>
        const string Profile = "ui_pushPage/UserInfoPage(Clone)/";

        [Fact]
        public void FacebookLoginFromTheLoginPageSendsTheTokenAndShowsHome()
        {
            using (GameRun run = new GameRun("settings.json"))
            {
                // "click OnNext" leaves the language page and "click onMore" opens the extra login
                // buttons, so onFacebook is on screen before it is clicked.
                string screen = run.Run("wait 3", "click OnNext", "wait 1", "click onMore", "show");
                Assert.Contains("LoginPage(Clone)/moreLoginMode/onFacebook [button]", screen);
                run.Run("click onFacebook");
                // The log is read only after the OAuth request is seen and half a second has
                // passed, so its body is in ServerLog when the assertions run.
                Assert.True(run.WaitFor("ws LoginOAuthRequest"));
                run.Run("wait 0.5");
                string log = run.ServerLog.ToString();
                // The authorization code is a JSON object sent as a string, so its inner quotes
                // appear backslash-escaped in the log; only the access token's prefix "local-" is
                // matched.
                Assert.Contains("{\"AuthorizationCode\":\"{\\\"UserId\\\":\\\"local-test-user\\\",\\\"AccessToken\\\":\\\"local-", log);
                Assert.Contains("\"UserSource\":\"FB\"", log);
                // ParentClientID is 0 here, while the binding test below sends the signed-in
                // account's 1001.
                Assert.Contains("\"UserType\":128,\"ParentClientID\":0}", log); // FaceBookUser, a login
                Assert.True(run.WaitFor("ws GetAccountRequest"));
                screen = run.Run("wait 3", "show");
                // After the login the account is fetched for user 1001.
                Assert.Contains("<- ws GetAccountRequest {\"UserID\":1001}", run.ServerLog.ToString());
                Assert.DoesNotContain("LoginPage", screen);
                Assert.Contains("HomePage(Clone)/OnSolo [button]", screen);
            }
        }

        [Fact]
        public void BindingTwitterFromTheProfileShowsTheSuccessPanel()
        {
            // The seeded folder holds the saved session for user 1001, with the added entry
            // 1001_CurrentUserLevel set to 5.
            using (GameRun run = new GameRun("settings.json", GameRun.SeededDataFolder(", \"1001_CurrentUserLevel\": 5")))
            {
                SettingsTests.ToHome(run);
                run.Run("click OnAvatar", "wait 2", "click onBindingTwitter");
                Assert.True(run.WaitFor("ws LoginOAuthRequest"));
                run.Run("wait 0.5");
                string log = run.ServerLog.ToString();
                Assert.Contains("\"UserSource\":\"TW\"", log);
                // A binding carries the current account as ParentClientID, unlike the login's 0.
                Assert.Contains("\"ParentClientID\":1001", log);
                string screen = run.Run("wait 1", "show");
                Assert.Contains(Profile + "BindingSucceccContent/BindingSucceccAni/BindingSuccessTxt \"Your account is now linked to Twitter.\"", screen);
                Assert.DoesNotContain("BindingFailedContent", screen);

                // Confirming closes the success panel and leaves the profile with its Twitter
                // binding button.
                screen = run.Run("click onConfirmSuccess", "wait 1", "show");
                Assert.DoesNotContain("BindingSucceccContent", screen);
                Assert.Contains(Profile + "mContainer/Pulice resources-1/onBindingTwitter [button]", screen);
            }
        }

        [Fact]
        public void ARefusedBindingOrLoginShowsTheServersReason()
        {
            // The same world, with the server refusing the OAuth sign-in.
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "settings.json")));
            // Only the first scripted reply to LoginOAuthRequest changes: its
            // LoginResult.ErrorCode becomes InvalidOAuthOpenId, and the rest of settings.json is
            // kept.
            data["ws"]["LoginOAuthRequest"][0]["body"]["LoginResult"]["ErrorCode"] = "InvalidOAuthOpenId";
            // The "N" format gives 32 hex digits with no hyphens, so each run writes its own file
            // beside the shipped data.
            string dataFile = Path.Combine(Path.Combine(AppContext.BaseDirectory, "data"), "supergoal-bindfailed-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(dataFile, data.ToString());
            using (GameRun run = new GameRun(dataFile, GameRun.SeededDataFolder(", \"1001_CurrentUserLevel\": 5")))
            {
                SettingsTests.ToHome(run);
                // Binding WeChat takes the same OAuth request as the Twitter binding; here the
                // refusal shows the failed panel while home stays underneath.
                run.Run("click OnAvatar", "wait 2", "click onBindingWechat");
                Assert.True(run.WaitFor("ws LoginOAuthRequest"));
                string screen = run.Run("wait 1", "show");
                Assert.Contains(Profile + "BindingFailedContent/BindingFailedAni/failedTxt \"Sign-in failed: invalid account id.\"", screen);
                Assert.DoesNotContain("BindingSucceccContent", screen);
                Assert.Contains("HomePage(Clone)", screen);
            }
            // A refused login stays on the login page with the reason.
            using (GameRun run = new GameRun(dataFile))
            {
                // With no seeded folder this run begins at first launch, so it goes through the
                // language page to the login page before choosing Twitter.
                run.Run("wait 3", "click OnNext", "wait 1", "click onMore", "click onTwitter");
                Assert.True(run.WaitFor("ws LoginOAuthRequest"));
                string screen = run.Run("wait 1", "show");
                // The refusal text appears in a prompt while the login page's visitor button stays
                // on screen.
                Assert.Contains("PromptPage(Clone)/Style-2/promptTxt-2 \"Sign-in failed: invalid account id.\"", screen);
                Assert.Contains("LoginPage(Clone)/onVisitor [button]", screen);
                // No ChangeLanguageRequest is sent, so the start does not go on past the refused
                // login.
                Assert.False(run.Received("ws ChangeLanguageRequest"));
            }
            // The temporary data file is removed once both runs are disposed.
            File.Delete(dataFile);
        }

        [Fact]
        public void SharingTheWinCardWritesTheCaptureAndSharesIt()
        {
            using (GameRun run = new GameRun("settings.json", GameRun.SeededDataFolder(", \"1001_CurrentUserLevel\": 5")))
            {
                // Waiting for GetUserWonRequest, with a limit of 20, lets home load before the
                // popup is closed and the share button clicked.
                Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
                string screen = run.Run("wait 3", "click onClose", "wait 1", "click onShare", "wait 1", "show");
                // Prefix of the share card's objects.
                const string card = "ui_pushPage/ScreenshotSharePage(Clone)/ResultScreenshotBG/";
                Assert.Contains(card + "homeTeamName \"Riverside FC\"", screen);
                Assert.Contains(card + "homeTeamScore \"2\"", screen);
                Assert.Contains(card + "awayTeamName \"Hill United\"", screen);
                Assert.Contains(card + "SingleObj/SingleRewardText \"Prize: 2,400 coins\"", screen);
                Assert.Contains(card + "NickName \"Ann\"", screen);
                Assert.DoesNotContain("RankChangeBG", screen);

                run.Run("click onFacebook");
                Assert.True(run.WaitFor("ws UserSharingRequest"));
                screen = run.Run("wait 1", "show");
                // The share request names user 1001, with MatchID, TournamentID and ShareType all
                // 0.
                Assert.Contains("<- ws UserSharingRequest {\"UserID\":1001,\"MatchID\":0,\"TournamentID\":0,\"ShareType\":0}", run.ServerLog.ToString());
                Assert.Contains("PromptPage(Clone)/Style-2/promptTxt-2 \"Shared!\"", screen);
                // The capture is a blank picture of the screen's size, written where the share took it from.
                string[] captures = Directory.GetFiles(run.DataFolder, "*ScreenShot.png");
                // Exactly one file ending in ScreenShot.png is in the run's data folder.
                Assert.Single(captures);
                byte[] png = File.ReadAllBytes(captures[0]);
                // In a PNG, bytes 16 to 23 hold the header chunk's width and height, four bytes
                // each, big-endian; the range 16..24 excludes its end, so the slice is exactly
                // those eight bytes.
                Assert.Equal(new byte[] { 0, 0, 0x04, 0x38, 0, 0, 0x07, 0x80 }, png[16..24]);

                // The back button leaves the share page.
                screen = run.Run("wait 3", "click onBackButton", "wait 1", "show");
                Assert.DoesNotContain("ScreenshotSharePage", screen);
            }
        }
    }
}
