using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J17 cup-and-coin game, from the home screen (reached by the saved session, as J3). Data: data/slots.json (the
    /// server lists only the cup game, three free plays; a start, a completion with a prize of 300 coins).
    /// </summary>
    public class CupCoinTests
    {
        [Fact]
        public void ARightPickPassesTheStageAndAWrongPickEndsTheGameWithItsPrize()
        {
            string folder = GameRun.SeededDataFolder();
            using (GameRun run = new GameRun("slots.json", folder))
            {
                Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
                string screen = run.Run("wait 3", "click onClose", "wait 1", "click onClose", "wait 1", "click OnGameDonotWink", "wait 1", "show");
                Assert.Contains("CupCoinPage(Clone)/panelSart/btnFreePlay/txtFreePlayTimes \"x3\"", screen);

                // The shuffle is random: with this seed the top cup holds the coin after stage 1's shuffle, not after stage 2's.
                UnityEngine.Random.InitState(1);
                run.Run("click btnFreePlay");
                Assert.True(run.WaitFor("http /api/gamemachine/game/start"));
                Assert.Contains("<- http /api/gamemachine/game/start StartGameRequest {\"UserID\":1001,\"GameMachineID\":2,\"BetAmount\":500.0", run.ServerLog.ToString());
                screen = run.Run("wait 6", "show");
                Assert.Contains("CupCoinPage(Clone)/panelLevel/txtStage \"1\"", screen);
                Assert.DoesNotContain("btnClose", screen);

                screen = run.Run("click panelCuptmp(Clone)", "wait 4", "show");
                Assert.Contains("CupCoinPage(Clone)/panelLevel/txtStage \"2\"", screen);
                Assert.Contains("CupCoinPage(Clone)/txtGamePrompt \"Stage 2\"", screen);

                run.Run("wait 8", "click panelCuptmp(Clone)");
                Assert.True(run.WaitFor("http /api/gamemachine/game/complete"));
                Assert.Contains("<- http /api/gamemachine/game/complete CompleteGameRequest {\"UserID\":1001,\"GameMachineID\":2,\"BetAmount\":100.0,\"Grade\":1.0,\"Language\":2,\"TransactionID\":7001}", run.ServerLog.ToString());
                screen = run.Run("wait 1", "show");
                Assert.Contains("CupCoinGameOverPage(Clone)/txtCompleteLevel \"You cleared 1 stage(s)!\"", screen);
                Assert.Contains("CupCoinGameOverPage(Clone)/TextPrizeBG/PanelItemParent/rewardItemPrefab(Clone)/itemCount \"300\"", screen);

                // Replay starts over with the free plays the server now counts; the lobby leads home.
                screen = run.Run("click btnReplay", "wait 1", "show");
                Assert.Contains("CupCoinPage(Clone)/panelSart/btnFreePlay/txtFreePlayTimes \"x2\"", screen);
                screen = run.Run("click btnClose", "wait 1", "show");
                Assert.Contains("HomePage(Clone)/OnGameDonotWink [button]", screen);
            }
        }

        [Fact]
        public void ABalanceBelowTheCostOffersCoinsFromTheStore()
        {
            // Data: data/cupcoin-lowbalance.json (no free plays left, a cost of 5000 coins, a balance of 3000).
            using (GameRun run = new GameRun("cupcoin-lowbalance.json", GameRun.SeededDataFolder()))
            {
                SettingsTests.ToHome(run);
                string screen = run.Run("click OnGameDonotWink", "wait 1", "click btnCoinPlay", "wait 1", "show");
                Assert.Contains("PromptPage(Clone)/Style-1/promptTxt-1 \"You don't have enough coins for the entry fee.\"", screen);
                Assert.Contains("PromptPage(Clone)/Style-1/onConfirm/confirmTxt \"Buy coins\"", screen);
                Assert.DoesNotContain("/api/gamemachine/game/start", run.ServerLog.ToString());
                run.Run("click onConfirm");
                Assert.True(run.WaitFor("ws GetDiscounListRequest"));
            }
        }
    }
}
