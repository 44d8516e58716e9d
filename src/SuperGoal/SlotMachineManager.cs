using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// The slot machine's server side: fetches the machine (its reels) and opens the slot page,
    /// fetches the player's free-spin coins, sends spins and hands their results to the page
    /// (DRAROVOSlotMachineManager keeps the symbols; "stopSpin" stops the reels on them).
    /// </summary>
    public class SlotMachineManager : MgrSingleton<SlotMachineManager>
    {
        /// <summary>The machine in play (from the last GetSlotMachineResponse).</summary>
        public int SlotMachineID = 0;

        /// <summary>Each reel's items by reel number, in reel position order.</summary>
        public Dictionary<int, List<SlotMachineReelItem>> slotMachineReelItemMap = new Dictionary<int, List<SlotMachineReelItem>>();

        /// <summary>The player's free-spin coins for this machine.</summary>
        public List<SlotMachineCoin> slotMachineCoinList = new List<SlotMachineCoin>();

        /// <summary>What the last spin paid.</summary>
        public double PayAmount = 0;

        /// <summary>Of the last spin: 1 a big win, 2 a ticket win, else 0.</summary>
        public int BigWinLevel = 0;

        /// <summary>The account after the last spin; the page shows it once the reels stop, then clears it.</summary>
        public Account Account { get; set; }

        /// <summary>
        /// Asks for the machine of the given type; the reply opens the slot page.
        /// </summary>
        public void GetSlotMachine(string version, SlotMachineType machineType)
        {
            GetSlotMachineRequest request = new GetSlotMachineRequest()
            {
                Version = version,
                MachineType = machineType,
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
            };
            MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }

        public void GetSlotMachineCallback(GetSlotMachineResponse response)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            if (response == null || response.SlotMachines.Count == 0)
            {
                CustomDebug.DebugLogError("[SlotMachineManager] no slot machine in the reply");
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@MiniGameNotAvaliable", 2f);
                return;
            }

            SlotMachine machine = response.SlotMachines[0];
            SlotMachineID = machine.MachineID;
            slotMachineReelItemMap.Clear();
            for (int i = 0; i < machine.ReelTable.Count; i++)
            {
                SlotMachineReel reel = machine.ReelTable[i];
                List<SlotMachineReelItem> items = new List<SlotMachineReelItem>(reel.ReelItems);
                items.Sort((a, b) => a.ReelItemPosition.CompareTo(b.ReelItemPosition));
                slotMachineReelItemMap[reel.ReelNumber] = items;
            }

            RequestSlotMachineCoins();

            MgrSingleton<PageManager>.instance.CreatePageByPrefab<SlotMachinePage>("SlotMachinePage", true, true);
            MgrSingleton<PageManager>.instance.changePage("SlotMachinePage", true, true);
        }

        public void RequestSlotMachineCoins()
        {
            GetSlotCoinRequest request = new GetSlotCoinRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                MachineID = SlotMachineID,
                CoinType = IncentiveRewardType.SlotMatchineCoin,
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }

        public void GetSlotMachineCoinsCallback(GetSlotCoinResponse response)
        {
            if (response == null)
            {
                return;
            }
            slotMachineCoinList = new List<SlotMachineCoin>(response.Coins);
            MgrSingleton<PageManager>.instance.sendPageMessage("SlotMachinePage", "refreshSlotCoins");
        }

        /// <summary>
        /// A spin paid with coins of the account.
        /// </summary>
        public void SpinSlotMachine(int betAmount)
        {
            MgrSingleton<DRAROVOSlotMachineManager>.instance.BetAmount = betAmount;
            SpinSlotMachineRequest request = new SpinSlotMachineRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                MachineID = SlotMachineID,
                BetAmount = betAmount,
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }

        /// <summary>
        /// A free spin paid with one of the player's slot coins.
        /// </summary>
        public void SpinSlotMachineWithSlotCoin(long slotCoinID)
        {
            MgrSingleton<DRAROVOSlotMachineManager>.instance.BetAmount = 0;
            SpinSlotMachineRequest request = new SpinSlotMachineRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                MachineID = SlotMachineID,
                BetAmount = 0,
                SlotMachineCoinID = slotCoinID,
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }

        /// <summary>
        /// Keeps the result (symbols, pay lines, payout, account) and stops the reels on it.
        /// </summary>
        public void SpinSlotMachineCallback(SpinSlotMachineResponse response)
        {
            if (response == null)
            {
                return;
            }
            if (response.ErrorCode != SlotMachineErrorCode.None)
            {
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2f);
                MgrSingleton<PageManager>.instance.sendPageMessage("SlotMachinePage", "resetAutoSpin", false);
                return;
            }

            PayAmount = response.Payout;
            BigWinLevel = response.IsBigWin;
            Account = response.Account;
            MgrSingleton<DRAROVOSlotMachineManager>.instance.UpdateSpinResult(response.Paytable);
            MgrSingleton<DRAROVOSlotMachineManager>.instance.UpdatePayLines(response.PayoutTable);
            MgrSingleton<PageManager>.instance.sendPageMessage("SlotMachinePage", "stopSpin");
        }

        public void ClearData()
        {
            SlotMachineID = 0;
            slotMachineReelItemMap.Clear();
            slotMachineCoinList.Clear();
            PayAmount = 0;
            BigWinLevel = 0;
            Account = null;
        }
    }
}
