/*
 * Opens the match jackpot from the live match page and pulls its lever. It checks the request
 * bodies, the nine wheel sprites where the spin stops, and the pages and balances that follow.
 * OpenJackpot does the shared navigation and returns a run that the test disposes; Wheels reads
 * the wheel sprites straight from the scene. One data file wins free slot spins, which lead to the
 * slot machine. The other wins coins and then has a second pull refused with no new claim request.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J18 match jackpot, from the live match page (saved session → OnSolo → match 601 row, as J8) through `onJackpot`.
    /// Data: data/jackpot.json (matches.json with the user's claimable jackpot of match 601, pool 125,000, one spin, won as
    /// 3 free slot spins; the slot machine for the reward's onRightNow); data/jackpot-coins.json (the same won as 2500 coins,
    /// balance 15,000).
    /// </summary>
    public class JackpotTests
    {
        /// <summary>
        /// Nodes of the jackpot machine are checked by appending a child path and its quoted text
        /// to this prefix.
        /// </summary>
        const string Machine = "ui_pushPage/JackpotInfoPage(Clone)/JackpotInfoContainer/JackpotCollectPage(Clone)/JackpotContainer/";

        static GameRun OpenJackpot(string data)
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun(data, folder);
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            run.Run("wait 3", "click OnSolo");
            Assert.True(run.WaitFor("ws GetMatchProfilesRequest"));
            run.Run("wait 2", "click MatchBar(Clone)");
            Assert.True(run.WaitFor("ws SubscribeChatChannelRequest"));
            run.Run("wait 1", "click onJackpot");
            Assert.True(run.WaitFor("ws GetUserMatchJackpotRequest"));
            return run;
        }

        static string[] Wheels()
        {
            // Reads Wheel1 to Wheel9 under the JackpotContainer object, in that order, and returns
            // the sprite name on each wheel's num Image.
            return Enumerable.Range(1, 9).Select(i => GameObject.Find("JackpotContainer").transform.Find("Wheel" + i + "/num").GetComponent<Image>().sprite.name).ToArray();
        }

        [Fact]
        public void PullingTheLeverWinsFreeSlotSpinsThatOpenTheSlotMachine()
        {
            using (GameRun run = OpenJackpot("jackpot.json"))
            {
                Assert.Contains("<- ws GetUserMatchJackpotRequest {\"UserID\":1001,\"MatchID\":601}", run.ServerLog.ToString());
                string screen = run.Run("wait 1", "show");
                Assert.Contains(Machine + "JackpotPoolBG/JackpotPoolValue \"125,000\"", screen);
                Assert.Contains(Machine + "SpinTimesTxt \"Spins left: 1\"", screen);
                // Only the leading digits of the timer are matched, because its seconds change
                // while the test runs.
                Assert.Contains(Machine + "Timer \"01:5", screen);

                // A downward drag of the joystick ball pulls the lever and sends the claim.
                run.Run("drag JoystickBall 0 -100");
                Assert.True(run.WaitFor("ws ClaimMatchJackpotRequest"));
                Assert.Contains("<- ws ClaimMatchJackpotRequest {\"UserID\":1001,\"MatchID\":601,\"JackpotID\":31}", run.ServerLog.ToString());
                // Eight seconds lets the wheels stop before their sprites are read.
                screen = run.Run("wait 8", "show");
                // The middle wheels spell the slot prize; the outer ones show the frame line.
                Assert.Equal(new[] { "Jackpot_DotLine", "Jackpot_DotLine", "Jackpot_Slot1", "Jackpot_Slot2", "Jackpot_Slot3", "Jackpot_Slot4",
                    "Jackpot_Slot5", "Jackpot_DotLine", "Jackpot_DotLine" }, Wheels());
                Assert.Contains(Machine + "WonJackpotBG/WonJackpotValue \"3\"", screen);
                Assert.NotNull(GameObject.Find("SlotIcon"));
                Assert.Contains(Machine + "SpinTimesTxt \"Spins left: 0\"", screen);
                // Once no spins are left, the timer node is gone.
                Assert.DoesNotContain(Machine + "Timer", screen);
                Assert.Contains("ReceiveSlotCoinsPage(Clone)/ReceiveSlotCoins/receiveSlotCoinsTxt \"3 free slot spins\"", screen);
                Assert.Contains("ReceiveSlotCoinsPage(Clone)/ReceiveSlotCoins/onCancel [button]", screen);

                // onRightNow on the reward page requests the slot coins and moves to the slot
                // machine, closing both the reward page and the jackpot page.
                run.Run("click onRightNow");
                Assert.True(run.WaitFor("ws GetSlotCoinRequest"));
                screen = run.Run("wait 2", "show");
                Assert.Contains("SlotMachinePage(Clone)/OnPlayButton/OnPlay/FreeSpins/FreeSpinsCount \"x5\"", screen);
                Assert.DoesNotContain("ReceiveSlotCoinsPage", screen);
                Assert.DoesNotContain("JackpotInfoPage", screen);
            }
        }

        [Fact]
        public void ACoinPrizeStopsTheDigitsOnTheAmountAndASecondPullIsRefused()
        {
            using (GameRun run = OpenJackpot("jackpot-coins.json"))
            {
                run.Run("wait 1", "drag JoystickBall 0 -100");
                Assert.True(run.WaitFor("ws ClaimMatchJackpotRequest"));
                string screen = run.Run("wait 8", "show");
                // The last character of each sprite name is its digit. Reading 000002500 across
                // the nine wheels gives 2500, the won amount padded with zeros to nine places.
                Assert.Equal(new[] { "0", "0", "0", "0", "0", "2", "5", "0", "0" }, Wheels().Select(name => name.Substring(name.Length - 1)));
                Assert.All(Wheels(), name => Assert.Contains("Jackpot_Num", name));
                Assert.Contains(Machine + "WonJackpotBG/WonJackpotValue \"2500\"", screen);
                Assert.NotNull(GameObject.Find("CoinIcon"));
                // The header balance shows 15,000 right after the spin, and no slot-spin page
                // opens for a coin prize.
                Assert.Contains("HeaderPage(Clone)/otherBananceContent/CoinAccount \"15,000\"", screen);
                Assert.DoesNotContain("ReceiveSlotCoinsPage", screen);

                screen = run.Run("drag JoystickBall 0 -100", "wait 1", "show");
                Assert.Contains("PromptPage(Clone)/Style-2/promptTxt-2 \"You have already claimed this jackpot.\"", screen);
                // Splitting the log on the claim marker gives two parts when the marker occurs
                // exactly once, so the refused second pull sent no request.
                Assert.Equal(2, run.ServerLog.ToString().Split("<- ws ClaimMatchJackpotRequest").Length);
            }
        }
    }
}
