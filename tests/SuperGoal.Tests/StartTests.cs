/*
 * Checks the start sequence against four data files: a normal start, a maintenance notice, a
 * required upgrade and a server that answers nothing. Each test reads the screen dump and the test
 * server's log to see how far the start got. The line "ws connect" in the log is the sign that the
 * WebSocket was opened.
 */
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>J1 start: version check, upgrade check, WebSocket connect, then the first pages.</summary>
    public class StartTests
    {
        [Fact]
        public void FirstLaunchShowsLanguageSelectionThenLogin()
        {
            using (GameRun run = new GameRun("start.json"))
            {
                string screen = run.Run("wait 3", "show");
                // Received matches a request by transport, path and request name.
                Assert.True(run.Received("http /version/environments/version GetServerVersionRequest"));
                Assert.True(run.Received("http /version/environments/version/upgrade GetServerUpgradeRequest"));
                Assert.Contains("ws connect", run.ServerLog.ToString());
                Assert.Contains("LanguageSelectionPage(Clone)/SelectionLabel \"Select your language\"", screen);
                Assert.Contains("LanguageSelectionPage(Clone)/LanguageList/Label \"English (US)\"", screen);

                // Choosing entry 0 of LanguageList and pressing OnNext moves to the login page.
                screen = run.Run("select LanguageList 0", "click OnNext", "wait 1", "show");
                Assert.DoesNotContain("LanguageSelectionPage", screen);
                Assert.Contains("LoginPage(Clone)/onVisitor [button]", screen);
            }
        }

        [Fact]
        public void MaintenanceNoticeInTheVersionReplyStopsTheStart()
        {
            using (GameRun run = new GameRun("maintenance.json"))
            {
                string screen = run.Run("wait 3", "show");
                Assert.Contains("ServerShutDowniNoticePage(Clone)/titleText \"Server maintenance\"", screen);
                Assert.Contains("ServerShutDowniNoticePage(Clone)/contentText \"We are upgrading the servers. Please come back at 14:00 UTC.\"", screen);
                // Here Received is given only the path, and the upgrade check must not have been
                // sent at all, since the maintenance reply stops the start before it.
                Assert.False(run.Received("http /version/environments/version/upgrade"));
                Assert.DoesNotContain("ws connect", run.ServerLog.ToString());
            }
        }

        [Fact]
        public void RequiredUpgradeShowsTheUpdatePageAndLaterGoesOn()
        {
            using (GameRun run = new GameRun("upgrade.json"))
            {
                string screen = run.Run("wait 3", "show");
                Assert.Contains("GoUpdatePage(Clone)/contentText \"A new version is available. Update now?\"", screen);
                Assert.Contains("GoUpdatePage(Clone)/onLater [button]", screen);
                // The socket stays closed while the update page is up; onLater lets the start go
                // on to language selection.
                Assert.DoesNotContain("ws connect", run.ServerLog.ToString());

                screen = run.Run("click onLater", "wait 2", "show");
                Assert.DoesNotContain("GoUpdatePage", screen);
                Assert.Contains("LanguageSelectionPage(Clone)/OnNext [button]", screen);
            }
        }

        [Fact]
        public void VersionCheckFailureOffersReconnectWhichAsksAgain()
        {
            using (GameRun run = new GameRun("empty.json"))
            {
                string screen = run.Run("wait 3", "show");
                // empty.json scripts no reply, so the version check fails and the client shows the
                // no-connection prompt without connecting.
                Assert.Contains("PromptPage(Clone)/Style-1/titleTxt \"No Internet connection\"", screen);
                Assert.DoesNotContain("ws connect", run.ServerLog.ToString());

                run.Run("click onConfirm", "wait 2");
                // The trailing space in the prefix matches the version request but not the upgrade
                // path, whose next character is "/". The two matches are the first attempt and the
                // one made after onConfirm.
                Assert.Equal(2, run.Server.Received.FindAll(r => r.StartsWith("http /version/environments/version ")).Count);
            }
        }
    }
}
