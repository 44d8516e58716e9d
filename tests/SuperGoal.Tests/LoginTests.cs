/*
 * Drives a scripted game run through guest registration to the nickname page, then checks three
 * outcomes. A valid name is sent and leads into data loading and the home screen. A name the
 * server rejects shows the conflict hint and stops before the language change. A too-short name is
 * refused before anything is sent. Each test builds its own GameRun from a data file and disposes
 * it at the end, and ToNickNamePage is the shared first step that must run before anything is
 * typed into the nickname field.
 */
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>J2 guest login: a new guest picks a nickname, then the game loads its data and shows home.</summary>
    public class LoginTests
    {
        /// <summary>
        /// Runs the start-up clicks up to the guest choice and waits until the server has seen the
        /// visitor registration. It then returns the screen dump taken two seconds later, by which
        /// time the nickname page is up.
        /// </summary>
        static string ToNickNamePage(GameRun run)
        {
            run.Run("wait 3", "click OnNext", "wait 1", "click onVisitor");
            Assert.True(run.WaitFor("ws RegisterVisitorRequest"));
            return run.Run("wait 2", "show");
        }

        [Fact]
        public void NewGuestChoosesANicknameAndTheGameStarts()
        {
            using (GameRun run = new GameRun("login.json"))
            {
                string screen = ToNickNamePage(run);
                Assert.Contains("ChangeNickNamePage(Clone)/mNickNameInputField input \"\"", screen);
                // No loading page yet: data loading starts only after a nickname is confirmed.
                Assert.DoesNotContain("LoadingPage", screen);

                run.Run("type mNickNameInputField AnnLee", "click onConfirm");
                // GetMarqueesRequest marks that data loading has got far enough, so the server log
                // read below already holds the earlier requests.
                Assert.True(run.WaitFor("ws GetMarqueesRequest"));
                string log = run.ServerLog.ToString();
                // The rename carries user 1001 and its access token as the data file gives them,
                // plus the typed name.
                Assert.Contains("<- ws ChangeUserNickNameRequest {\"UserID\":1001,\"AccessToken\":\"access-1001\",\"NewNickName\":\"AnnLee\"}", log);
                Assert.Contains("<- ws ChangeLanguageRequest {\"UserID\":1001,\"Language\":2}", log);
                Assert.True(run.Received("ws GetAccountRequest") && run.Received("http /api/news/letter/list"));
                screen = run.Run("wait 3", "show");
                Assert.DoesNotContain("ChangeNickNamePage", screen);
                Assert.Contains("HomePage(Clone)/OnSolo [button]", screen);
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"12,500\"", screen);
            }
        }

        [Fact]
        public void ATakenNicknameShowsTheConflictHint()
        {
            using (GameRun run = new GameRun("nickname-taken.json"))
            {
                ToNickNamePage(run);
                string screen = run.Run("type mNickNameInputField AnnLee", "click onConfirm", "wait 2", "show");
                Assert.True(run.Received("ws ChangeUserNickNameRequest"));
                Assert.Contains("ChangeNickNamePage(Clone)/NameConfilictHint \"This nickname is already taken.\"", screen);
                // After a rejected name the flow stops, so the language change that follows a
                // successful rename is never sent.
                Assert.False(run.Received("ws ChangeLanguageRequest"));
            }
        }

        [Fact]
        public void ATooShortNicknameIsRefusedBeforeItIsSent()
        {
            using (GameRun run = new GameRun("nickname-taken.json"))
            {
                ToNickNamePage(run);
                // "Ann" is only three letters, so the client shows the character-rule hint itself
                // and keeps the confirm button on screen.
                string screen = run.Run("type mNickNameInputField Ann", "click onConfirm", "wait 1", "show");
                Assert.Contains("\"Please use only letters, numbers, spaces and _ in your nickname.\"", screen);
                Assert.Contains("ChangeNickNamePage(Clone)/onConfirm [button]", screen);
                Assert.False(run.Received("ws ChangeUserNickNameRequest"));
            }
        }
    }
}
