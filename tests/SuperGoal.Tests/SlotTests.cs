/*
 * Drives the slot machine and its boards from home. Home starts a run on a fresh seeded folder and
 * closes the two home popups, and OpenSlot opens the machine and waits for its coin request.
 * Besides the dump and the log, the tests inspect live scene objects through
 * Object.FindObjectsOfType and GameObject.Find, to check reel positions and which panels are
 * shown. A press of 0.2 makes a single spin and one of 1.5 starts auto-spin; the long waits cover
 * the reel animation.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J15 slot machine and J16 slot and mini-game boards, from the home screen (reached by the saved session, as J3).
    /// Data: data/slots.json (one machine of three twelve-item reels, five free-spin coins, a spin that stops every reel
    /// on positions 6-8 and pays 2000 on the middle line, the slot and mini-game boards); data/slots-lowbalance.json
    /// (the same with a balance of 3000).
    /// </summary>
    public class SlotTests
    {
        /// <summary>
        /// Same start as SettingsTests.ToHome, but on the given data file; the caller disposes the
        /// returned run.
        /// </summary>
        static GameRun Home(string data)
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun(data, folder);
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            // The home popups (daily reward, then the win) close first.
            run.Run("wait 3", "click onClose", "wait 1", "click onClose", "wait 1");
            return run;
        }

        static string OpenSlot(GameRun run)
        {
            run.Run("click OnSlot");
            Assert.True(run.WaitFor("ws GetSlotCoinRequest"));
            // Returns the dump once the machine page has drawn after the coin request.
            return run.Run("wait 1", "show");
        }

        [Fact]
        public void SpinStopsTheReelsOnTheServerResultAndPaysTheWin()
        {
            using (GameRun run = Home("slots.json"))
            {
                string screen = OpenSlot(run);
                Assert.Contains("SlotMachinePage(Clone)/BetAmount \"1000\"", screen);
                Assert.Contains("SlotMachinePage(Clone)/OnPlayButton/OnPlay/FreeSpins/FreeSpinsCount \"x5\"", screen);

                // A short press spins with a free-spin coin; the reels stop where the server says and the win is paid.
                run.Run("press OnPlayButton 0.2");
                Assert.True(run.WaitFor("ws SpinSlotMachineRequest"));
                // BetAmount 0.0 with SlotMachineCoinID 1: the free-spin coin pays for this spin,
                // so no coin bet is sent.
                Assert.Contains("<- ws SpinSlotMachineRequest {\"UserID\":1001,\"MachineID\":1,\"BetAmount\":0.0,\"SlotMachineCoinID\":1}", run.ServerLog.ToString());
                // The wait of 12 lets every reel finish stopping before the positions are read.
                screen = run.Run("wait 12", "show");
                foreach (Reel reel in Object.FindObjectsOfType<Reel>())
                {
                    // On every reel, items 2 to 4 must hold positions 6, 7 and 8 from the spin
                    // result.
                    Assert.Equal(new[] { 6, 7, 8 }, reel.items.Skip(2).Take(3).Select(s => s.positionOnReel));
                }
                Assert.Contains("SlotMachinePage(Clone)/TotalWonAmount \"2,000\"", screen);
                // One free-spin coin was used, so x5 becomes x4.
                Assert.Contains("SlotMachinePage(Clone)/OnPlayButton/OnPlay/FreeSpins/FreeSpinsCount \"x4\"", screen);
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"14,500\"", screen);

                // The bet steps through its levels within the balance.
                Assert.Contains("BetAmount \"5000\"", run.Run("click OnPlus", "show"));
                Assert.Contains("BetAmount \"10000\"", run.Run("click OnMax", "show"));
                Assert.Contains("BetAmount \"5000\"", run.Run("click OnMinus", "show"));

                // The rules open on the pay table; the tabs switch the panels.
                run.Run("click OnSlotHelp", "wait 1");
                // GameObject.Find returns only active objects, so a null result here means the
                // panel is hidden.
                Assert.NotNull(GameObject.Find("PayTablePanel"));
                run.Run("click HowToPlay");
                Assert.NotNull(GameObject.Find("HowToPlayPanel"));
                Assert.Null(GameObject.Find("PayTablePanel"));
                run.Run("click PayLines");
                Assert.NotNull(GameObject.Find("PayLinesPanel"));
                screen = run.Run("click onClose", "wait 1", "show");
                Assert.DoesNotContain("GameRulePage", screen);

                // OnReturn leaves the machine and goes back to home.
                screen = run.Run("click OnReturn", "wait 1", "show");
                Assert.Contains("HomePage(Clone)/OnSlot [button]", screen);
            }
        }

        [Fact]
        public void AutoSpinEndsOnATapAndShowsTheFreeSpinTotal()
        {
            using (GameRun run = Home("slots.json"))
            {
                OpenSlot(run);
                // A long press starts auto-spin; a tap after the first result ends it and shows what it won.
                run.Run("press OnPlayButton 1.5");
                Assert.True(run.WaitFor("ws SpinSlotMachineRequest"));
                // The tap comes 4 units into auto-spin, after the first result. The result page
                // then totals the auto-spin's winnings, 2,000 from that one spin.
                string screen = run.Run("wait 4", "press OnPlayButton 0.2", "wait 9", "show");
                // If the check fails, the dump is the failure message.
                Assert.True(screen.Contains("FreeSpinWonPage(Clone)/TotalWonAmount \"2,000\""), screen);
                screen = run.Run("click onConfirm", "wait 1", "show");
                Assert.DoesNotContain("FreeSpinWonPage", screen);
                // Only one coin was used across the auto-spin, so the count reads x4.
                Assert.Contains("SlotMachinePage(Clone)/OnPlayButton/OnPlay/FreeSpins/FreeSpinsCount \"x4\"", screen);
            }
        }

        [Fact]
        public void ATicketWinEndsAutoSpinAndATapSpinsAgain()
        {
            // data/slots-ticket.json: the spin is a ticket win (IsBigWin 2).
            using (GameRun run = Home("slots-ticket.json"))
            {
                OpenSlot(run);
                run.Run("press OnPlayButton 1.5");
                Assert.True(run.WaitFor("ws SpinSlotMachineRequest"));
                // Without any tap, the ticket win alone stops auto-spin and opens the result page.
                string screen = run.Run("wait 14", "show");
                Assert.True(screen.Contains("FreeSpinWonPage(Clone)/TotalWonAmount \"2,000\""), screen);
                run.Run("click onConfirm", "wait 1", "press OnPlayButton 0.2", "wait 1");
                // Exactly two spin requests are expected: the auto-spin one and the tap's, so
                // auto-spin did not resume.
                Assert.Equal(2, Regex.Matches(run.ServerLog.ToString(), "<- ws SpinSlotMachineRequest").Count);
            }
        }

        [Fact]
        public void RaisingTheBetBeyondTheBalanceOffersCoinsAndKeepsTheBet()
        {
            using (GameRun run = Home("slots-lowbalance.json"))
            {
                OpenSlot(run);
                // With a 3000 balance, the next level of 5000 is out of reach. OnPlus therefore
                // opens the buy prompt, and the bet stays at 1000.
                string screen = run.Run("click OnPlus", "wait 1", "show");
                Assert.Contains("PromptPage(Clone)/Style-1/promptTxt-1 \"You don't have enough coins. Buy more?\"", screen);
                Assert.Contains("SlotMachinePage(Clone)/BetAmount \"1000\"", screen);
            }
        }

        [Fact]
        public void SlotAndCupGameBoardsShowTheirRowsAndTheOwnRow()
        {
            using (GameRun run = Home("slots.json"))
            {
                OpenSlot(run);
                run.Run("click OnSlotRank");
                Assert.True(run.WaitFor("http /api/board/rank/slot/board"));
                // LastOrCurrentWeek 0 asks for this week, and the request names the machine that
                // was opened, ID 1.
                Assert.Contains("<- http /api/board/rank/slot/board SlotBoardRequest {\"UserID\":1001,\"LastOrCurrentWeek\":0,\"Language\":2,\"BoardVersion\":null,\"SlotMachineID\":1}", run.ServerLog.ToString());
                string screen = run.Run("wait 1", "show");
                Assert.Contains("SlotRankPage(Clone)/RawBackground/RankingScrollView/RankContainer/RankBar(Clone)/nickName \"Leo\"", screen);
                Assert.Contains("SlotRankPage(Clone)/RawBackground/RankingScrollView/RankContainer/RankBar(Clone)/wonCoinCount \"86,000\"", screen);
                Assert.Contains("SlotRankPage(Clone)/RawBackground/MyRankNumBG/MyRankNumTxt \"5\"", screen);
                Assert.Contains("SlotRankPage(Clone)/RawBackground/MyCoinIcon/MyCoinNum \"6,000\"", screen);
                // The countdown shows days, then two-digit hours and minutes.
                Assert.Matches("SlotRankPage\\(Clone\\)/RawBackground/TimeTxt \"\\d+d \\d\\dh \\d\\dm\"", screen);
                screen = run.Run("click OnHelp", "wait 1", "show");
                Assert.Contains("HelpPage(Clone)/RawBackground/helpText \"Players are ranked by their slot winnings this week.", screen);
                // Closes the help page and the board, then leaves the machine for home.
                run.Run("click onClose", "wait 1", "click onClose", "wait 1", "click OnReturn", "wait 1");

                // Opens the mini-game and its board, asked with RankingType 5 and an empty
                // BoardVersion.
                run.Run("click OnGameDonotWink", "wait 1", "click onCupCoinRank");
                Assert.True(run.WaitFor("http /api/board/rank/game/board"));
                Assert.Contains("<- http /api/board/rank/game/board GameBoardRequest {\"UserID\":1001,\"LastOrCurrentWeek\":0,\"Language\":2,\"BoardVersion\":\"\",\"GameMachineID\":2,\"RankingType\":5}", run.ServerLog.ToString());
                screen = run.Run("wait 1", "show");
                // The first tab ranks by rounds reached, for both the list rows and the own row.
                Assert.Contains("DonotWinkRankPage(Clone)/RawBackground/RankingScrollView/RankContainer/RankBar(Clone)/gameGrade \"Round 9\"", screen);
                Assert.Contains("DonotWinkRankPage(Clone)/RawBackground/MyGameGrade \"Round 3\"", screen);
                string winnings = "<- http /api/board/rank/game/board GameBoardRequest {\"UserID\":1001,\"LastOrCurrentWeek\":0,\"Language\":2,\"BoardVersion\":\"\",\"GameMachineID\":2,\"RankingType\":6}";
                run.Run("click OnWinnings");
                // The winnings tab asks the same board again, by winnings.
                for (int i = 0; i < 50 && !run.ServerLog.ToString().Contains(winnings); i++)
                {
                    run.Run("wait 0.2");
                }
                Assert.Contains(winnings, run.ServerLog.ToString());
                screen = run.Run("wait 1", "show");
                // The winnings tab shows coin amounts in the rows and in the own row.
                Assert.Contains("DonotWinkRankPage(Clone)/RawBackground/RankingScrollView/RankContainer/RankBar(Clone)/coin/wonCoinCount \"5,200\"", screen);
                Assert.Contains("DonotWinkRankPage(Clone)/RawBackground/MyCoinIcon/MyCoinNum \"300\"", screen);
                Assert.Matches("DonotWinkRankPage\\(Clone\\)/RawBackground/CurrentObj/TimeTxt \"\\d+d \\d\\dh \\d\\dm\"", screen);
            }
        }
    }
}
