/*
 * Plays the guided new-user flow from a saved session: the level-one guide's scripted match and
 * jackpot spin, the level-two diamond wheel and its help, and a refused level-up. Start waits for
 * the metadata request. Each later step polls the screen with ShowUntil, since the steps take
 * varying time before their objects appear. BetOnTheHomeWinAndSpin is the shared first part of two
 * tests. It claims the starter reward, bets the 500 stake on a home win, follows the match to full
 * time, spins the jackpot and checks the level-up request. Those two tests differ only in the
 * server's answer to that request.
 */
using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J38 tutorials and help, from the start with the saved session of HomeTests. Data: data/tutorials.json (tasks.json
    /// with a level-1 user, the tutorial switched on in the metadata and the tutorial level-up reply: level 2 with 2000
    /// coins); data/tutorials-level2.json (the same user at level 2); data/tutorials-refused.json (the level-up refused).
    /// </summary>
    public class TutorialTests
    {
        /// <summary>
        /// Prefixes of the first-level guide page and its match page.
        /// </summary>
        const string Guide = "ui_changePage/NewUserGuidePage(Clone)/";
        const string Match = Guide + "MatchPage/";
        /// <summary>
        /// Prefix of the second-level guide page.
        /// </summary>
        const string Second = "ui_changePage/SecondLevelUserGuidePage(Clone)/";
        /// <summary>
        /// Unlike the store tests' prefix, this one starts at the header's root object,
        /// ui_headerPage.
        /// </summary>
        const string Coins = "ui_headerPage/HeaderPage(Clone)/otherBananceContent/CoinAccount ";

        static GameRun Start(string data)
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun(data, folder);
            // The run is handed back once the metadata request is seen, within a limit of 20.
            Assert.True(run.WaitFor("ws GetMetaDataMessageRequest", 20));
            return run;
        }

        /// <summary>Shows the screen every half second until it holds <paramref name="text"/> (at most the given seconds).</summary>
        static string ShowUntil(GameRun run, string text, float seconds = 10)
        {
            string screen = run.Run("show");
            // t counts the seconds waited; with the default of 10 that is up to 20 polls after the
            // first show.
            for (float t = 0; t < seconds && !screen.Contains(text); t += 0.5f)
            {
                screen = run.Run("wait 0.5", "show");
            }
            // The check runs on the last screen, so a timeout fails here and reports what was on
            // screen.
            Assert.Contains(text, screen);
            return screen;
        }

        /// <summary>From the starter reward to the scripted home win: the header shows the mock balances, the jackpot
        /// spin tops the winnings up to 2000.</summary>
        static string BetOnTheHomeWinAndSpin(GameRun run)
        {
            string screen = ShowUntil(run, Guide + "NewUserRewardContainer/ReceiveContent/onConfirm [button]");
            // The balance starts at 0, and the starter reward brings it to 500.
            Assert.Contains(Coins + "\"0\"", screen);
            run.Run("click onConfirm");
            screen = ShowUntil(run, "StartTutorial/onStartTutorial [button]");
            Assert.Contains(Coins + "\"500\"", screen);
            Assert.DoesNotContain("ReceiveContent", screen);
            screen = run.Run("click onStartTutorial", "wait 0.5", "show");
            Assert.Contains(Guide + "HomePage/SinglePlayerEntrace/OnSinglePlayer [button]", screen);
            screen = run.Run("click OnSinglePlayer", "wait 0.5", "show");
            Assert.Contains(Guide + "MatchListView/onGoToMatch [button]", screen);
            // OnSinglePlayer is gone once the match list opens.
            Assert.DoesNotContain("OnSinglePlayer", screen);
            screen = run.Run("click onGoToMatch", "wait 0.5", "show");
            Assert.Contains(Match + "TopContent/HomeScore \"1\"", screen);
            Assert.Contains(Match + "TopContent/AwayScore \"1\"", screen);
            // The scripted match opens at 1-1 in added time.
            Assert.Contains(Match + "TopContent/GameTime \"90+\"", screen);
            Assert.Contains(Match + "TradingParent/onHome/HomeOdds \"2.51\"", screen);
            Assert.Contains(Match + "TradingParent/onDraw/DrawOdds \"1.21\"", screen);
            Assert.Contains(Match + "TradingParent/onAway/AwayOdds \"2.77\"", screen);
            screen = run.Run("click onHome", "wait 0.5", "show");
            Assert.Contains(Match + "TradingParent/bettingContainer/selectionNameTxt \"Home win\"", screen);
            Assert.Contains(Match + "TradingParent/bettingContainer/selectionOddsTxt \"2.51\"", screen);
            run.Run("click onBet");
            // The 500 stake at odds of 2.51 gives a potential win of 1,255.
            screen = ShowUntil(run, "bettedContainer/expectedWinAmount \"Potential win: 1255\"", 8);
            Assert.Contains("bettedContainer/totalBuyAmount \"Stake: 500\"", screen);
            // The home goal makes it 2-1; at full time the 500 stake pays 1,255.
            screen = ShowUntil(run, "bottomHalfTipObj/wonTourTipsTxt \"You won 1,255 coins!\"", 15);
            Assert.Contains(Match + "TopContent/HomeScore \"2\"", screen);
            Assert.Contains(Match + "TopContent/GameTime \"FT\"", screen);
            // The header shows the 1,255 winnings.
            Assert.Contains(Coins + "\"1,255\"", screen);
            screen = ShowUntil(run, "JackpotPoolValue \"99,999\"", 5);
            Assert.Contains("JackpotCollectPage(Clone)/JackpotContainer/SpinTimesTxt \"Spins left: 1\"", screen);
            // The jackpot page offers a spin without asking the server for the match jackpot.
            Assert.False(run.Received("ws GetUserMatchJackpotRequest"));
            // Dragging JoystickBall 100 down after 1.5 s spins the jackpot; no
            // ClaimMatchJackpotRequest follows, only the level-up request.
            run.Run("wait 1.5", "drag JoystickBall 0 -100");
            Assert.True(run.WaitFor("ws TutorialLevelUpgradeRequest", 15));
            Assert.False(run.Received("ws ClaimMatchJackpotRequest"));
            // The level-up asks for level 2 for user 1001.
            Assert.Contains("TutorialLevelUpgradeRequest {\"UserID\":1001,\"UserLevel\":2,", run.ServerLog.ToString());
            // Returns the jackpot-stage screen; callers poll for what follows.
            return screen;
        }

        [Fact]
        public void ALevelOneUserBetsInTheScriptedMatchSpinsTheJackpotAndReachesLevelTwo()
        {
            using (GameRun run = Start("tutorials.json"))
            {
                BetOnTheHomeWinAndSpin(run);
                // The level-up page follows the spin.
                string screen = ShowUntil(run, "ui_pushPage/UserLevelUpPage(Clone)/NewLevelTxt \"2\"");
                // 2000 - 1255 = 745 from the jackpot.
                Assert.Contains("JackpotContainer/WonJackpotBG/WonJackpotValue \"745\"", screen);
                Assert.Contains("ui_pushPage/UserLevelUpPage(Clone)/PreviousLevelTxt \"1\"", screen);
                // The level-up reward is 2,000 coins.
                Assert.Contains("RewardPrizeItem(Clone)/PrizeAmount \"2,000\"", screen);
                // A behaviour record with SubModuleID 3 is sent.
                Assert.Contains("http /api/behavior/behavior/record RecordBehaviorRequest {\"ModuleID\":0,\"SubModuleID\":3,", run.ServerLog.ToString());

                // Confirming ends the first guide and opens the second, with a balance of 2,200.
                screen = run.Run("click onConfirm", "wait 1", "show");
                Assert.DoesNotContain("NewUserGuidePage", screen);
                Assert.Contains(Second + "HomePage/RedeemEntryObj/onRedeem [button]", screen);
                Assert.Contains(Coins + "\"2,200\"", screen);
            }
        }

        [Fact]
        public void ALevelTwoUserSpinsTheDiamondWheelReadsItsHelpAndIsLedToTheTasks()
        {
            using (GameRun run = Start("tutorials-level2.json"))
            {
                // A level-2 user skips the first guide and starts at the redeem entry.
                string screen = ShowUntil(run, Second + "HomePage/RedeemEntryObj/onRedeem [button]");
                Assert.DoesNotContain("NewUserGuidePage", screen);
                screen = run.Run("click onRedeem", "wait 0.5", "show");
                Assert.Contains(Second + "RedeemPageContent/OnbtnJewelGetMore [button]", screen);
                screen = run.Run("click OnbtnJewelGetMore", "wait 0.5", "show");
                // The wheel starts with 0 diamonds won.
                Assert.Contains(Second + "LuckWheelPageContent/TotalWonDiamondValueText \"0\"", screen);

                screen = run.Run("click onHelp", "wait 0.5", "show");
                Assert.Contains("ui_pushPage/HelpPage(Clone)/RawBackground/helpText \"Get diamonds by winning tournaments, finishing missions and spinning the fortune wheel.\"", screen);
                screen = run.Run("click onClose", "wait 1", "show");
                Assert.DoesNotContain("HelpPage", screen);

                run.Run("click onPlay");
                // Play allows up to 20 s for the award of 10 diamonds, which then shows both on
                // the wheel and in the diamond account.
                screen = ShowUntil(run, "ReceiveSlotCoinsPage(Clone)/ReceiveSlotCoins/receiveSlotCoinsTxt \"You got 10 diamonds!\"", 20);
                Assert.Contains(Second + "LuckWheelPageContent/TotalWonDiamondValueText \"10\"", screen);
                Assert.Contains("Diamonds/DiamondAccount \"10\"", screen);

                screen = run.Run("click onConfirm", "wait 1.5", "show");
                // Confirming records SubModuleID 7 and leads to the highlighted task button.
                Assert.Contains("RecordBehaviorRequest {\"ModuleID\":0,\"SubModuleID\":7,", run.ServerLog.ToString());
                Assert.DoesNotContain("LuckWheelPageContent", screen);
                Assert.Contains(Second + "HomePage/TaskBtnHighlightObj/OnTask [button]", screen);

                run.Run("click OnTask");
                Assert.True(run.WaitFor("http /api/achievement/mission/list GetUserMissionsRequest"));
                // The guide is gone once the tasks open and the growth list shows.
                screen = ShowUntil(run, "GrowthTaskContainer/MissionBar(Clone)/missionName \"Reach level 10\"");
                Assert.DoesNotContain("SecondLevelUserGuidePage", screen);
            }
        }

        [Fact]
        public void ARefusedLevelUpClosesTheGuideAndGoesHomeAtLevelOne()
        {
            using (GameRun run = Start("tutorials-refused.json"))
            {
                // In this data the server refuses the level-up.
                BetOnTheHomeWinAndSpin(run);
                // The guide page is closed and, the level being still 1, home opens with the account's real balance.
                string screen = ShowUntil(run, "HomePage(Clone)/OnTask [button]");
                // After the guide closes, home sends GetUserWonRequest and the header moves to the
                // account's 12,500.
                Assert.True(run.WaitFor("ws GetUserWonRequest"));
                screen = ShowUntil(run, Coins + "\"12,500\"");
                // The level stays 1, and none of the guide or level-up pages remain.
                Assert.Contains("HeaderPage(Clone)/OnAvatar/LevelValue \"1\"", screen);
                Assert.DoesNotContain("NewUserGuidePage", screen);
                Assert.DoesNotContain("UserLevelUpPage", screen);
                Assert.DoesNotContain("SecondLevelUserGuidePage", screen);
            }
        }
    }
}
