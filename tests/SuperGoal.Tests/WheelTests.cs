/*
 * Drives the game through the daily lucky wheel and the diamond fortune wheel, with each test
 * starting its own GameRun on a freshly seeded save folder. Steps go in as script commands
 * ("click", "wait", "show"), and each test checks the screen dump and the server log the run
 * collects. ShowUntil polls the screen for rendering that finishes only after an animation or a
 * reply. One test feeds a modified copy of wheels.json, and another seeds stored level-1 prizes so
 * the level-up path runs.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J19 the daily lucky wheel (home "onStartWheel" → LuckWheelPage → RouletteResultPage, and the roulette level-up
    /// animation) and J20 the fortune wheel for diamonds (header "OnBuyDiamond" → DiamondObtainPage), from the start
    /// with the saved session of HomeTests, against data/wheels.json (home.json without the home popups, plus a
    /// twelve-sector level-2 wheel listed from the last sector to the first, its claim, the recommended recharge and two fortune tiers).
    /// </summary>
    public class WheelTests
    {
        /// <summary>Shows the screen every half second until it holds the line, at most seconds; returns the last screen.</summary>
        static string ShowUntil(GameRun run, string line, float seconds)
        {
            // Takes one look before any wait, so a line already on screen returns at once.
            string screen = run.Run("show");
            // The budget counts half-second steps. With seconds 15, waited runs 0, 0.5 … 14.5,
            // giving at most 30 waits and 31 looks, and 0.5 adds exactly in float. The helper
            // never asserts; callers check the returned screen, so a timeout surfaces as a failing
            // Contains.
            for (float waited = 0; waited < seconds && !screen.Contains(line); waited += 0.5f)
            {
                screen = run.Run("wait 0.5", "show");
            }
            return screen;
        }

        [Fact]
        public void LuckyWheelSpinStopsOnTheClaimedPrizeAndShowsTheCoinResultWithTheStoreOffer()
        {
            // Each test builds its own run from a fresh seeded folder and disposes it when the
            // using block ends.
            using (GameRun run = new GameRun("wheels.json", GameRun.SeededDataFolder()))
            {
                Assert.True(run.WaitFor("http /api/achievement/roulette/info", 20));
                // Waits for the home wheel to report a spin is available before opening the wheel
                // page.
                string screen = ShowUntil(run, "StartWheelObj/SpinWheelStatusTxt \"Spin now!\"", 15);
                screen = run.Run("click onStartWheel", "wait 1", "show");
                Assert.Contains("LuckWheelPage(Clone)/WheelLevelTxt \"Wheel level 2\"", screen);
                // Each amount sits on its prize's ItemPosition, whatever the order of the list.
                Assert.Contains("wheelContainer/Sector4/SectorCount4 \"1,000\"", screen);
                // Sectors 4 and 12 are checked because the data lists the sectors from last to
                // first, so placing amounts by list order would put these values elsewhere.
                Assert.Contains("wheelContainer/Sector12/SectorCount12 \"10,000\"", screen);

                run.Run("click onPlay");
                Assert.True(run.WaitFor("http /api/achievement/roulette/claim ClaimRouletteRequest"));
                // Only the start of the request is matched: the user id, the roulette id and the
                // following comma. The rest of the payload is left unchecked.
                Assert.Contains("ClaimRouletteRequest {\"UserID\":1001,\"RouletteID\":1,", run.ServerLog.ToString());
                // The wheel turns on until it lands on the claimed sector (4: 1,000 coins), then the result opens.
                screen = ShowUntil(run, "RouletteResultPage(Clone)/Facade/PrizeCoinAmountTxt \"1,000\"", 25);
                Assert.Contains("RouletteResultPage(Clone)/Facade/PrizeCoinAmountTxt \"1,000\"", screen);
                // The recharge offer is awaited before its price and coin texts are read.
                Assert.True(run.WaitFor("http /api/prop/pack/recommend GetRecommendedRechargeRequest"));
                screen = run.Run("wait 1", "show");
                Assert.Contains("ProductInfoObj/ProductPrizeInfoTxt \"72,000 coins\"", screen);
                Assert.Contains("ProductInfoObj/onGoStore/GoStoreTxt \"$4.99\"", screen);
                // The 12,500 starting balance, the same one the other wheel tests see, plus the
                // 1,000-coin prize gives 13,500.
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"13,500\"", screen);

                // Closing the result slides the wheel away too.
                screen = run.Run("click onClose", "wait 2", "show");
                Assert.DoesNotContain("RouletteResultPage", screen);
                Assert.DoesNotContain("LuckWheelPage", screen);
                Assert.Contains("HomePage(Clone)/OnSolo [button]", screen);

                // The claim reply used the day's last chance: the next spin is refused before any claim.
                screen = run.Run("click onStartWheel", "wait 1", "click onPlay", "show");
                Assert.Contains("PromptPage(Clone)/Style-2/promptTxt-2 \"The wheel is not available right now.\"", screen);
                screen = run.Run("wait 1", "show");
                Assert.DoesNotContain("LuckWheelPage", screen);
                // Exactly one logged claim entry proves the second press of onPlay was refused
                // without reaching the server.
                Assert.Single(run.ServerLog.ToString().Split('\n'), l => l.Contains("<- http /api/achievement/roulette/claim"));
            }
        }

        [Fact]
        public void AFailedClaimPromptsAndItsConfirmationTakesTheWheelAway()
        {
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "wheels.json")));
            // Nulling the claim entry in a copy of the data leaves the claim request without its
            // usual reply, while every other reply stays as in the other tests.
            data["http"]["/api/achievement/roulette/claim"] = JValue.CreateNull();
            // A Guid in the name gives each run its own file, so repeated or parallel runs do not
            // overwrite each other's copy.
            string dataFile = Path.Combine(Path.Combine(AppContext.BaseDirectory, "data"), "wheels-noclaim-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(dataFile, data.ToString());
            using (GameRun run = new GameRun(dataFile, GameRun.SeededDataFolder()))
            {
                Assert.True(run.WaitFor("http /api/achievement/roulette/info", 20));
                ShowUntil(run, "StartWheelObj/SpinWheelStatusTxt \"Spin now!\"", 15);
                run.Run("click onStartWheel", "wait 1", "click onPlay");
                Assert.True(run.WaitFor("http /api/achievement/roulette/claim ClaimRouletteRequest"));
                string screen = run.Run("wait 1", "show");
                Assert.Contains("PromptPage(Clone)/Style-1/promptTxt-1 \"Network error. Please try again.\"", screen);
                // The wheel keeps turning behind the prompt until it is confirmed.
                Assert.Contains("LuckWheelPage(Clone)/WheelLevelTxt", screen);

                // After the prompt is confirmed, the balance is still 12,500, so the failed claim
                // credited nothing.
                screen = run.Run("wait 4", "click onClose", "wait 1", "show");
                Assert.DoesNotContain("LuckWheelPage", screen);
                Assert.DoesNotContain("RouletteResultPage", screen);
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"12,500\"", screen);
            }
            // Deleted after the using block, once the run that read the file has been disposed.
            File.Delete(dataFile);
        }

        [Fact]
        public void ARouletteLevelUpTurnsTheStoredOldWheelIntoTheNewLevel()
        {
            // The last session saw a level-1 wheel and stored its prizes; the server now answers level 2.
            string folder = GameRun.SeededDataFolder(", \"1001_CurrentRouletteLevel\": 1, \"1001_WheelPrizeStored\": 1");
            // The stored prizes are two level-1 sectors, 100 and 150 at positions 1 and 2. They go
            // with the stored-prizes flag seeded above.
            Directory.CreateDirectory(Path.Combine(folder, "WheelPrizes"));
            File.WriteAllText(Path.Combine(folder, "WheelPrizes", "WheelPrizes.json"),
                "{\"WheelItemList\":[{\"RouletteID\":1,\"PropType\":1,\"PropName\":\"Coins\",\"PropAmount\":100,\"ItemPosition\":1,\"ItemWeight\":10,\"PropIconID\":\"1\"}," +
                "{\"RouletteID\":1,\"PropType\":1,\"PropName\":\"Coins\",\"PropAmount\":150,\"ItemPosition\":2,\"ItemWeight\":10,\"PropIconID\":\"1\"}]}");
            using (GameRun run = new GameRun("wheels.json", folder))
            {
                Assert.True(run.WaitFor("http /api/achievement/roulette/info", 20));
                // The short wait catches the old level-1 wheel during the level-up. onPlay is
                // absent until that ends.
                string screen = ShowUntil(run, "LuckWheelPage(Clone)/WheelLevelTxt", 5);
                Assert.Contains("LuckWheelPage(Clone)/WheelLevelTxt \"Wheel level 1\"", screen);
                Assert.Contains("Sector1/SectorCount1 \"100\"", screen);
                Assert.DoesNotContain("luckyWheel/onPlay", screen);

                // Within six more seconds the play button appears and the sectors hold the level-2
                // amounts, so sector 1 goes from 100 to 200.
                screen = ShowUntil(run, "luckyWheel/onPlay [button]", 6);
                Assert.Contains("LuckWheelPage(Clone)/WheelLevelTxt \"Wheel level 2\"", screen);
                Assert.Contains("Sector1/SectorCount1 \"200\"", screen);
                Assert.Contains("Sector12/SectorCount12 \"10,000\"", screen);
            }
            // The new level is kept, so the next start plays no level-up.
            Assert.Equal(2, (int)JObject.Parse(File.ReadAllText(Path.Combine(folder, "playerprefs.json")))["1001_CurrentRouletteLevel"]);
        }

        [Fact]
        public void FortuneWheelSpinPresentsTheDiamondsAndAddsThemToTheTotal()
        {
            using (GameRun run = new GameRun("wheels.json", GameRun.SeededDataFolder()))
            {
                // The fortune wheel is opened from the header once the win history request is
                // seen.
                Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
                string screen = run.Run("wait 2", "click OnBuyDiamond", "wait 2", "show");
                Assert.True(run.Received("http /api/achievement/roulette/fortune/roulettes GetFortuneRoulettesRequest"));
                // The first tier bets 1,000 coins, and its wheel shows 30 diamonds in sector 3.
                Assert.Contains("DiamondObtainPage(Clone)/onSelect/CurrentBetAmount \"1,000\"", screen);
                Assert.Contains("DiamondObtainPage(Clone)/WheelContainer/Sector3/SectorCountTxt3 \"30\"", screen);
                Assert.Contains("DiamondObtainPage(Clone)/TotalWonDiamondValueText \"0\"", screen);

                run.Run("press onPlay 0.2");
                Assert.True(run.WaitFor("http /api/achievement/roulette/fortune/claim ClaimFortuneRouletteRequest"));
                // The first tier's wheel (RouletteID 21, level 1) is the one claimed.
                Assert.Contains("ClaimFortuneRouletteRequest {\"UserID\":1001,\"RouletteID\":21,", run.ServerLog.ToString());
                screen = ShowUntil(run, "LuckWheelRewardPresentationPage(Clone)/RewardContainer/RewardAmount \"30\"", 20);
                Assert.Contains("LuckWheelRewardPresentationPage(Clone)/RewardContainer/RewardAmount \"30\"", screen);
                Assert.Contains("DiamondObtainPage(Clone)/TotalWonDiamondValueText \"30\"", screen);
                // 12,500 minus the 1,000-coin bet leaves 11,500, and the session total moves from
                // 0 to the 30 diamonds won.
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"11,500\"", screen);
                Assert.Contains("DiamondObtainPage(Clone)/onReturn [button]", screen);
            }
        }

        [Fact]
        public void AFortuneTierAboveTheBalanceLeadsToTheStoreWithoutAClaim()
        {
            using (GameRun run = new GameRun("wheels.json", GameRun.SeededDataFolder()))
            {
                Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
                run.Run("wait 2", "click OnBuyDiamond", "wait 2");
                string screen = run.Run("click onSelect", "wait 0.5", "show");
                // The selection list shows the 20,000-coin tier among its choices.
                Assert.Contains("BetSelectionItem(Clone)/selectBtn/betAmount \"20,000\"", screen);

                // The last tier (20,000 coins, level 2 wheel) against a balance of 12,500.
                screen = run.Run("click selectBtn", "wait 0.5", "show");
                Assert.Contains("DiamondObtainPage(Clone)/onSelect/CurrentBetAmount \"20,000\"", screen);
                // Picking another tier swaps the wheel layout: the level-2 wheel shows 100 in
                // sector 1.
                Assert.Contains("DiamondObtainPage(Clone)/WheelContainer/Sector1/SectorCountTxt1 \"100\"", screen);

                screen = run.Run("press onPlay 0.2", "wait 0.5", "show");
                // 20,000 is above the 12,500 balance, so the spin ends at a prompt instead of a
                // claim.
                Assert.Contains("PromptPage(Clone)/Style-1/promptTxt-1 \"You don't have enough coins. Buy more?\"", screen);
                run.Run("click onConfirm");
                // Confirming the prompt opens the store, which is seen here through its discount
                // list request.
                Assert.True(run.WaitFor("ws GetDiscounListRequest"));
                screen = run.Run("wait 1", "show");
                Assert.Contains("StorePage(Clone)/bg/payParent/payItemTemp(Clone)/onMoneyButtton/money \"$4.99\"", screen);
                // No fortune claim was ever sent, so the balance check happens before any request.
                Assert.False(run.Received("http /api/achievement/roulette/fortune/claim"));
            }
        }
    }
}
