using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>J2 guest login: a new guest picks a nickname, then the game starts loading its data.</summary>
    public class LoginTests
    {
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
                Assert.DoesNotContain("LoadingPage", screen);

                screen = run.Run("type mNickNameInputField AnnLee", "click onConfirm", "wait 2", "show");
                Assert.Contains("<- ws ChangeUserNickNameRequest {\"UserID\":10001,\"AccessToken\":\"access-10001\",\"NewNickName\":\"AnnLee\"}", run.ServerLog.ToString());
                Assert.True(run.WaitFor("ws ChangeLanguageRequest"));
                Assert.Contains("<- ws ChangeLanguageRequest {\"UserID\":10001,\"Language\":2}", run.ServerLog.ToString());
                Assert.DoesNotContain("ChangeNickNamePage", screen);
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
                Assert.False(run.Received("ws ChangeLanguageRequest"));
            }
        }
    }
}
