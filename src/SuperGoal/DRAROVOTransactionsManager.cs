/*
 * Splits order lists from the server into settled and unsettled lists, sorts them newest first,
 * and opens the matching transaction page, which can read the lists back through the public
 * properties. SetTransactionPageType and SetTransactionTag need to be called before
 * HandleSoloOrders or HandleTournamentOrders, because they choose which lists get filled and which
 * page is pushed. Solo orders go to the single lists when the page type is INPLAY and to the all
 * lists otherwise. Tournament orders always go to the tournament lists. The manager also keeps a
 * per-order client status and cash-out amount keyed by order ID, and a running cash-out count.
 */
using System.Collections.Generic;
using System.Linq;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    class DRAROVOTransactionsManager : MgrSingleton<DRAROVOTransactionsManager>
    {
        /// <summary>
        /// Filled by HandleSoloOrders when the page type is not INPLAY. Each call replaces these
        /// list instances rather than clearing them, so a reference taken from the properties
        /// before a call keeps the old contents.
        /// </summary>
        private List<UserSinglePlayerOrder> allSoloSettledOrdersList = new List<UserSinglePlayerOrder>();
        private List<UserSinglePlayerOrder> allSoloUnsettledOrdersList = new List<UserSinglePlayerOrder>();

        /// <summary>
        /// Filled by HandleSoloOrders when the page type is INPLAY, and shown on the in-play or
        /// next-five-minutes page.
        /// </summary>
        private List<UserSinglePlayerOrder> singleSoloSettledOrdersList = new List<UserSinglePlayerOrder>();
        private List<UserSinglePlayerOrder> singleSoloUnsettledOrdersList = new List<UserSinglePlayerOrder>();

        private List<UserSinglePlayerOrder> allTournamentSettledOrdersList = new List<UserSinglePlayerOrder>();
        private List<UserSinglePlayerOrder> allTournamentUnsettledOrdersList = new List<UserSinglePlayerOrder>();

        /// <summary>
        /// Holds the enum's zero value until SetTransactionPageType is called, and only
        /// HandleSoloOrders reads it.
        /// </summary>
        private TransactionPageType transactionPageType;

        private Dictionary<string, ClientOrderStatus> clientOrderStatusMap = new Dictionary<string, ClientOrderStatus>();

        /// <summary>
        /// Entries are added or overwritten by UpdateAndAddClientOrderCashoutAmount and are never
        /// removed by this class, ClearAllData included.
        /// </summary>
        private Dictionary<string, int> clientOrderCashoutAmount = new Dictionary<string, int>();

        private int currentCashoutCount;

        public List<UserSinglePlayerOrder> AllSoloSettledOrdersList { get { return allSoloSettledOrdersList; } }

        public List<UserSinglePlayerOrder> AllSoloUnsettledOrdersList { get { return allSoloUnsettledOrdersList; } }

        public List<UserSinglePlayerOrder> SingleSoloSettledOrdersList { get { return singleSoloSettledOrdersList; } }

        public List<UserSinglePlayerOrder> SingleSoloUnsettledOrdersList { get { return singleSoloUnsettledOrdersList; } }

        public List<UserSinglePlayerOrder> AllTournamentSettledOrdersList { get { return allTournamentSettledOrdersList; } }

        public List<UserSinglePlayerOrder> AllTournamentUnsettledOrdersList { get { return allTournamentUnsettledOrdersList; } }

        public TransactionPageType TransactionPageType { get { return transactionPageType; } }

        public int CurrentCashoutCount { get { return currentCashoutCount; } }

        public Dictionary<string, ClientOrderStatus> ClientOrderStatusMap { get { return clientOrderStatusMap; } }

        public Dictionary<string, int> ClientOrderCashoutAmount { get { return clientOrderCashoutAmount; } }

        /// <summary>
        /// The class only stores this flag, and none of its own methods act on it.
        /// </summary>
        private bool isInInplayTransactionPage;

        public bool GetIsInTransactionPage()
        {
            return isInInplayTransactionPage;
        }

        public void SetIsInTransactionPage(bool judge)
        {
            isInInplayTransactionPage = judge;
        }

        /// <summary>
        /// Both order handlers use this to choose between the next-five-minutes page and the
        /// in-play page. It stays set until SetTransactionTag is called again, and calling that
        /// with no argument clears it.
        /// </summary>
        private bool onlyNextFiveMinutesTransactions;

        public bool OnlyNextFiveMinutesOrders { get { return onlyNextFiveMinutesTransactions; } }

        public void SetTransactionTag(bool isOnlyNextFiveMinutes = false)
        {
            onlyNextFiveMinutesTransactions = isOnlyNextFiveMinutes;
        }

        /// <summary>
        /// OrderSettled goes to the settled list and every other status goes to the unsettled list.
        /// Both lists are then sorted by MatchStartTime, latest first.
        /// </summary>
        public void HandleSoloOrders(List<UserSinglePlayerOrder> orderList)
        {
            if (transactionPageType == TransactionPageType.INPLAY)
            {
                singleSoloSettledOrdersList = new List<UserSinglePlayerOrder>();
                singleSoloUnsettledOrdersList = new List<UserSinglePlayerOrder>();

                for (int i = 0; i < orderList.Count; i++)
                {
                    if (orderList[i].Status == OrderStatus.OrderSettled)
                    {
                        singleSoloSettledOrdersList.Add(orderList[i]);
                    }
                    else
                    {
                        singleSoloUnsettledOrdersList.Add(orderList[i]);
                    }
                }

                if (singleSoloSettledOrdersList.Count > 0)
                {
                    // Start times 100, 300 and 200 come out as 300, 200, 100. ToList builds a new
                    // list that replaces the field.
                    singleSoloSettledOrdersList = singleSoloSettledOrdersList.OrderByDescending(t => t.MatchStartTime).ToList();
                }

                if (singleSoloUnsettledOrdersList.Count > 0)
                {
                    singleSoloUnsettledOrdersList = singleSoloUnsettledOrdersList.OrderByDescending(t => t.MatchStartTime).ToList();
                }

                // Both lists are filled and sorted before any page is created or pushed.
                if (onlyNextFiveMinutesTransactions)
                {
                    MgrSingleton<PageManager>.instance.CreatePageByPrefab<NextFiveMinutesTransactionPage>("NextFiveMinutesTransactionPage", false, true);
                    MgrSingleton<PageManager>.instance.pushPage("NextFiveMinutesTransactionPage");
                }
                else
                {
                    MgrSingleton<PageManager>.instance.CreatePageByPrefab<InPlayTransactionPage>("InPlayTransactionPage", false, true);
                    MgrSingleton<PageManager>.instance.pushPage("InPlayTransactionPage");
                }
            }
            else
            {
                allSoloSettledOrdersList = new List<UserSinglePlayerOrder>();
                allSoloUnsettledOrdersList = new List<UserSinglePlayerOrder>();

                for (int i = 0; i < orderList.Count; i++)
                {
                    if (orderList[i].Status == OrderStatus.OrderSettled)
                    {
                        allSoloSettledOrdersList.Add(orderList[i]);
                    }
                    else
                    {
                        allSoloUnsettledOrdersList.Add(orderList[i]);
                    }
                }

                if (allSoloSettledOrdersList.Count > 0)
                {
                    allSoloSettledOrdersList = allSoloSettledOrdersList.OrderByDescending(t => t.MatchStartTime).ToList();
                }

                if (allSoloUnsettledOrdersList.Count > 0)
                {
                    allSoloUnsettledOrdersList = allSoloUnsettledOrdersList.OrderByDescending(t => t.MatchStartTime).ToList();
                }

                MgrSingleton<PageManager>.instance.CreatePageByPrefab<AllTransactionPage>("AllTransactionPage", false, true);

                var basePage = MgrSingleton<PageManager>.instance.pushPage("AllTransactionPage");
                // The displayContainer refresh is sent only when pushPage returned a page, so a
                // null result skips it.
                if (basePage != null)
                {
                    MgrSingleton<PageManager>.instance.refreshPage("AllTransactionPage", "displayContainer");
                }
            }
        }

        /// <summary>
        /// Uses the same split as HandleSoloOrders, but it ignores the page type and always fills
        /// the tournament lists. It sorts by OrderTime instead of MatchStartTime and never opens
        /// the all-transactions page.
        /// </summary>
        public void HandleTournamentOrders(List<UserSinglePlayerOrder> orderList)
        {
            allTournamentSettledOrdersList = new List<UserSinglePlayerOrder>();
            allTournamentUnsettledOrdersList = new List<UserSinglePlayerOrder>();

            for (int i = 0; i < orderList.Count; i++)
            {
                if (orderList[i].Status == OrderStatus.OrderSettled)
                {
                    allTournamentSettledOrdersList.Add(orderList[i]);
                }
                else
                {
                    allTournamentUnsettledOrdersList.Add(orderList[i]);
                }
            }

            if (allTournamentSettledOrdersList.Count > 0)
            {
                allTournamentSettledOrdersList = allTournamentSettledOrdersList.OrderByDescending(t => t.OrderTime).ToList();
            }

            if (allTournamentUnsettledOrdersList.Count > 0)
            {
                allTournamentUnsettledOrdersList = allTournamentUnsettledOrdersList.OrderByDescending(t => t.OrderTime).ToList();
            }

            if (onlyNextFiveMinutesTransactions)
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<NextFiveMinutesTransactionPage>("NextFiveMinutesTransactionPage", false, true);
                MgrSingleton<PageManager>.instance.pushPage("NextFiveMinutesTransactionPage");
            }
            else
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<InPlayTransactionPage>("InPlayTransactionPage", false, true);
                MgrSingleton<PageManager>.instance.pushPage("InPlayTransactionPage");
            }
        }

        public void SetTransactionPageType(TransactionPageType type)
        {
            transactionPageType = type;
        }

        /// <summary>
        /// Replaces the whole map, so statuses from any earlier call are dropped. An ID listed
        /// twice gets a single entry.
        /// </summary>
        public void AddClientOrdersStatus(List<string> orderIDs, ClientOrderStatus status)
        {
            clientOrderStatusMap = new Dictionary<string, ClientOrderStatus>();
            for (int i = 0; i < orderIDs.Count; i++)
            {
                clientOrderStatusMap[orderIDs[i]] = status;
            }
        }

        /// <summary>
        /// Unknown IDs are ignored, so only orders registered by the latest AddClientOrdersStatus
        /// call can change status.
        /// </summary>
        public void UpdateClientOrderStatus(string orderID, ClientOrderStatus status)
        {
            if (clientOrderStatusMap.ContainsKey(orderID))
            {
                clientOrderStatusMap[orderID] = status;
            }
        }

        public void UpdateAndAddClientOrderCashoutAmount(string orderID, int cashoutAmount)
        {
            clientOrderCashoutAmount[orderID] = cashoutAmount;
        }

        /// <summary>
        /// Zero resets the count instead of adding nothing, and any other value, negative included,
        /// is added. For example, 2 then 3 gives 5, and a following 0 gives 0.
        /// </summary>
        public void UpdateCurrentCashoutCount(int num)
        {
            if (num == 0)
            {
                currentCashoutCount = 0;
            }
            currentCashoutCount += num;
        }

        /// <summary>
        /// Empties the solo all lists and the tournament lists in place. The INPLAY single lists,
        /// client statuses, cash-out amounts and count are left as they are.
        /// </summary>
        public void ClearAllData()
        {
            allSoloSettledOrdersList.Clear();
            allSoloUnsettledOrdersList.Clear();
            allTournamentSettledOrdersList.Clear();
            allTournamentUnsettledOrdersList.Clear();
        }

        /// <summary>
        /// Empties only the INPLAY solo lists and keeps the list instances.
        /// </summary>
        public void ClearSingleData()
        {
            singleSoloSettledOrdersList.Clear();
            singleSoloUnsettledOrdersList.Clear();
        }
    }
}
