/*
 * Holds the client-side trading state for one match and drives betting and cash-out through it.
 * RequestGetGameRunner asks the server for a match's markets, and OnReceiveGetGameRunnerRespons
 * stores them: non-Asian-handicap markets go into a table keyed by rule type, Asian handicaps are
 * kept by market ID, and the newest Asian handicap is promoted into the rule-type table.
 * HandleMarketChangedMessage merges pushed market updates into the same tables and refreshes the
 * content page for the current rule type. RequestPlaceOrder records each client order ID and
 * whether the request was a cash-out. HandlePlaceOrderResponse, HandleOrdersChangedMessage and
 * HandleOrder then match server replies against those IDs and update orders, counters and pages.
 * The rest are helpers for stake limits, the selections a market screen shows, a five-minute
 * countdown and market or selection state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// XLua's Hotfix attribute lets the class's methods be replaced from Lua; Stateless selects the
    /// mode in which no Lua object is kept per instance.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class TradingManager : MgrSingleton<TradingManager>
    {
        /// <summary>
        /// Compared with Order.MarketType to pick out next-period-to-goal orders in the settlement
        /// and order handlers.
        /// </summary>
        private const int NextPeriodToGoalMarketType = 360;

        /// <summary>
        /// Length of the next-period countdown in seconds; CalculateCountdownTime returns this
        /// minus the elapsed seconds.
        /// </summary>
        private const int CountdownSeconds = 300;

        private string currentChooseMarketName;

        private string currentChooseSelectionName;

        /// <summary>
        /// Set from outside through CashoutAmount and reset to 0 by ClearData; nothing else in this
        /// class reads it.
        /// </summary>
        private double cashoutAmount;

        /// <summary>
        /// Written only by GetMaxBetAmount, so it keeps the previous result when that method meets
        /// a match type it does not handle.
        /// </summary>
        private double maxBetValue;

        /// <summary>
        /// Picks which entry CurrentGameMarket returns and which content page
        /// HandleMarketChangedMessage refreshes; ClearData puts it back to match odds.
        /// </summary>
        private GameRuleType currentRuleType = GameRuleType.RuleType_MatchOdds;

        /// <summary>
        /// One market per rule type. The Asian handicap entry is always the newest market from
        /// asianHandicaps, chosen by FilterAsianHandicap.
        /// </summary>
        private Dictionary<GameRuleType, GameMarket> currentGameMarkets = new Dictionary<GameRuleType, GameMarket>();

        /// <summary>
        /// Every known Asian handicap market, keyed by MarketID. GetGameSelection reads from here
        /// so that an older Asian handicap line can still be found.
        /// </summary>
        private Dictionary<long, GameMarket> asianHandicaps = new Dictionary<long, GameMarket>();

        /// <summary>
        /// Set by RequestPlaceOrder from the sign of the requested amount and read later by the
        /// failure branches. One flag is shared by every order, so the most recent request decides
        /// whether a failure is shown as a cash-out failure or a bet failure.
        /// </summary>
        private bool isCashout;

        private GameSelection currentChooseSelection;
        private Position currentChoosePosition;

        private TradingType currentTradingType;

        /// <summary>
        /// Client order ID of the next-period bet whose settlement drives the countdown page's
        /// won/lost message; it is cleared only after a winning settlement.
        /// </summary>
        private string countdownClientOrderID;

        /// <summary>
        /// IDs of orders this client sent and has not yet seen fail or complete; server messages
        /// for IDs outside the list are skipped by HandleOrdersChangedMessage.
        /// </summary>
        private List<string> clientOrderIDList = new List<string>();

        public Dictionary<GameRuleType, GameMarket> CurrentGameMarkets
        {
            get
            {
                return currentGameMarkets;
            }
        }

        /// <summary>
        /// Looks up the dictionary directly, so reading it before markets for currentRuleType have
        /// loaded throws KeyNotFoundException.
        /// </summary>
        public GameMarket CurrentGameMarket
        {
            get
            {
                return currentGameMarkets[currentRuleType];
            }
        }

        public GameSelection CurrentGameSelection
        {
            get
            {
                return currentChooseSelection;
            }
        }

        public void SetCurrentGameSelection(GameSelection selection)
        {
            currentChooseSelection = selection;
        }

        public TradingType CurrentTradingType
        {
            get
            {
                return currentTradingType;
            }
        }

        public void SetTradingType(TradingType type)
        {
            currentTradingType = type;
        }

        public GameRuleType CurrentRuleType
        {
            get
            {
                return currentRuleType;
            }

            set
            {
                currentRuleType = value;
            }
        }

        public Position CurrentChoosePosition
        {
            get
            {
                return currentChoosePosition;
            }

            set
            {
                currentChoosePosition = value;
            }
        }

        public string CurrentChooseMarketName
        {
            get
            {
                return currentChooseMarketName;
            }

            set
            {
                currentChooseMarketName = value;
            }
        }

        public string CurrentChooseSelectionName
        {
            get
            {
                return currentChooseSelectionName;
            }

            set
            {
                currentChooseSelectionName = value;
            }
        }

        public double CashoutAmount
        {
            get
            {
                return cashoutAmount;
            }

            set
            {
                cashoutAmount = value;
            }
        }

        public void SetCountdownClientOrderID(string id)
        {
            countdownClientOrderID = id;
        }

        /// <summary>
        /// Sends the request, then shows a loading page; OnReceiveGetGameRunnerRespons pops that
        /// page when the reply arrives.
        /// </summary>
        public void RequestGetGameRunner(long matchID)
        {
            GetGameRunnerRequest request = new GetGameRunnerRequest()
            {
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
                MatchID = matchID
            };

            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
            MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
        }

        /// <summary>
        /// The loading page is popped first, so it closes even when the reply has no markets and
        /// the method returns early.
        /// </summary>
        public void OnReceiveGetGameRunnerRespons(GetGameRunnerResponse response)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            if (response.GameRunners == null || response.GameRunners.Markets == null)
            {
                CustomDebug.DebugLogWarning("game market is null");
                return;
            }

            // Only the Asian handicap table is rebuilt. currentGameMarkets is overwritten one rule
            // type at a time, so a rule type missing from this reply keeps the market from the
            // last load.
            asianHandicaps = new Dictionary<long, GameMarket>();

            for (int i = 0; i < response.GameRunners.Markets.Count; i++)
            {
                if(response.GameRunners.Markets[i].RuleType != GameRuleType.RuleType_AsianHandicap)
                {
                    currentGameMarkets[response.GameRunners.Markets[i].RuleType] = response.GameRunners.Markets[i];
                }
                else
                {
                    asianHandicaps[response.GameRunners.Markets[i].MarketID] = response.GameRunners.Markets[i];
                }
            }

            // Runs after the loop, once every Asian handicap in the reply is present, so the
            // newest of them becomes the current one.
            FilterAsianHandicap();

            MgrSingleton<MatchPageManager>.instance.InitializeMatchID(response.GameRunners.MatchID);
            MgrSingleton<MatchPageManager>.instance.UpdateMatchData(response.GameRunners.MatchProfile);
            MgrSingleton<PageManager>.instance.refreshPage("SoloMatchListPage", "hideSoloMatchListPage");
            MgrSingleton<PageManager>.instance.sendPageMessage("TournamentListPage", "hideTournamentListPage");
            // When the match page is already open only its trading data is refreshed; otherwise
            // the match page is created and switched to.
            if (MgrSingleton<MatchPageManager>.instance.IsInMatchPage)
            {
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshMarketData");
            }
            else
            {
                var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MatchPage>("MatchPage", true, true);
                MgrSingleton<PageManager>.instance.changePage("MatchPage", false, false);
                MgrSingleton<MatchPageManager>.instance.HidePushPage();
            }
        }

        /// <summary>
        /// 取最新创建的亚盘作为当前亚盘
        /// </summary>
        private void FilterAsianHandicap()
        {
            // On an empty dictionary FirstOrDefault yields a default pair whose Value is null, so
            // nothing is promoted and any earlier Asian handicap entry in currentGameMarkets
            // stays.
            GameMarket latestMarket = asianHandicaps.FirstOrDefault().Value;
            if (latestMarket != null)
            {
                foreach (var item in asianHandicaps)
                {
                    // Strict comparison, so when several markets share the newest CreatedTime the
                    // first one met in enumeration order wins.
                    if (latestMarket.CreatedTime < item.Value.CreatedTime)
                    {
                        latestMarket = item.Value;
                    }
                }

                // Stored under the market's own RuleType, which is Asian handicap because only
                // such markets are added to this table.
                currentGameMarkets[latestMarket.RuleType] = latestMarket;
            }
        }

        /// <summary>
        /// 处理盘口推送消息
        /// </summary>
        /// <param name="message"></param>
        public void HandleMarketChangedMessage(MatchMarketChangedNotification message)
        {
            string refreshPageName = string.Empty;
            // Pushes for any match other than the one open on the match page are dropped without a
            // change.
            if (message.MatchID == MgrSingleton<MatchPageManager>.instance.MatchID)
            {
                foreach (GameMarket market in message.Markets)
                {
                    if (market.RuleType == GameRuleType.RuleType_AsianHandicap)
                    {
                        asianHandicaps[market.MarketID] = market;
                    }
                    else
                    {
                        currentGameMarkets[market.RuleType] = market;
                    }

                    // Runs after each merged market, so the current Asian handicap is re-chosen
                    // whenever a newer one arrives in the batch.
                    FilterAsianHandicap();
                }

                // Only the content page for the rule type being viewed is refreshed; markets of
                // other types are stored but not redrawn until that type is chosen.
                switch (currentRuleType)
                {
                    case GameRuleType.RuleType_MatchOdds:
                        refreshPageName = "MatchOddsContent";
                        break;
                    case GameRuleType.RuleType_OddEven:
                        refreshPageName = "OddEvenContent";
                        break;
                    case GameRuleType.RuleType_CorrectScore:
                        refreshPageName = "CorrectScoreContent";
                        MgrSingleton<PageManager>.instance.refreshPage("AllCorrectScorePage", "refreshData");
                        MgrSingleton<PageManager>.instance.refreshPage("AllCorrectScorePageContent", "refreshData");
                        break;
                    case GameRuleType.RuleType_ExactGoals:
                        refreshPageName = "ExactGoalsContent";
                        break;
                    case GameRuleType.RuleType_NextTeamToScore:
                        refreshPageName = "NextTeamToScoreContent";
                        break;
                    case GameRuleType.RuleType_AsianHandicap:
                        refreshPageName = "AsianHandicapContent";
                        break;
                    case GameRuleType.RuleType_OverUnder:
                        refreshPageName = "OverUnderContent";
                        break;
                    // This case messages the countdown page directly and leaves refreshPageName
                    // empty, so the cash-out refresh below is skipped for it, as it is for any
                    // unlisted rule type.
                    case GameRuleType.RuleType_NextPeriodToGoal:
                        MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "refreshData");
                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(refreshPageName))
                {
                    MgrSingleton<PageManager>.instance.refreshPage(refreshPageName, "refreshData");
                    MgrSingleton<PageManager>.instance.refreshPage("InPlayTransactionPage", "refreshCashoutAmount");
                }
            }
        }

        /// <summary>
        /// 最大可下注额度
        /// </summary>
        /// <param name="currentAmount"></param>
        /// <param name="addAmount"></param>
        /// <returns></returns>
        public int HandleMaxBetAmount(double currentAmount, double addAmount)
        {
            // Stays 0 for any match type other than single player or a tournament, so in that case
            // any positive total counts as over the balance.
            double hostingMoney = 0;
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
            {
                hostingMoney = MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance;
            }
            else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                hostingMoney = MgrSingleton<DRAROVOAccountManager>.instance.DisplayTournamentBalance;
            }

            // The stake limit is checked before the balance, so when both are exceeded only the
            // limit prompt is shown. Example: limit 500, balance 300, current 200, add 150 gives
            // 350, which passes the limit but exceeds 300, so the coin prompt appears and 200 is
            // returned.
            if (currentAmount + addAmount > currentChooseSelection.MaxStakeLimit)
            {
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@exceedTheMaximum", 2f, "@confirm", "@cancel", false, null, null, null, null);
                // On rejection the stake stays unchanged; the cast drops any fractional part.
                return (int)currentAmount;
            }
            else if (currentAmount + addAmount > hostingMoney)
            {
                // The confirm callback of this prompt is ConfirmGoToStore.
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@slotCoinNotEnough", 0f, "@recharge", "@cancel", true, null, ConfirmGoToStore, null, null);
                return (int)currentAmount;
            }

            // Accepted totals are truncated toward zero by the int cast, so 120.9 becomes 120.
            return (int)(currentAmount + addAmount);
        }

        /// <summary>
        /// 前去充值
        /// </summary>
        private void ConfirmGoToStore()
        {
            CustomDebug.DebugLog("Go to store if not coin is not enough");
            // Starts the store flow by asking StorePageManager for its discount list.
            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
        }

        /// <summary>
        /// Takes the lower of the selection's stake limit and the balance for this match type.
        /// Example: limit 500 and tournament balance 320 give 320. Needs currentChooseSelection to
        /// be set.
        /// </summary>
        public int GetMaxBetAmount()
        {
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
            {
                maxBetValue = Math.Min(currentChooseSelection.MaxStakeLimit, MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance);
            }
            else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
            {
                maxBetValue = Math.Min(currentChooseSelection.MaxStakeLimit, MgrSingleton<DRAROVOAccountManager>.instance.DisplayTournamentBalance);
            }

            return (int)maxBetValue;
        }

        /// <summary>
        /// 获取当前选项的赔率
        /// </summary>
        /// <returns></returns>
        public double GetCurrentSelectOdds()
        {
            // Back odds of the selected option; throws if no selection has been set through
            // SetCurrentGameSelection.
            return currentChooseSelection.BackOdds;
        }

        /// <summary>
        /// 获取当前盘口描述
        /// </summary>
        /// <returns></returns>
        public string GetCurrentMarketDescription()
        {
            // Builds "<home> <localized vs> <away>" from the match page's current match data; no
            // market information goes into the text.
            var sb = new System.Text.StringBuilder();
            sb.Append(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.HomeTeamName);
            sb.Append(" ");
            sb.Append(LanguageController.GetString("@vsTxt"));
            sb.Append(" ");
            sb.Append(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.AwayTeamName);

            return sb.ToString();
        }

        /// <summary>
        /// add guid to list
        /// </summary>
        /// <param name="clientOrderID"></param>
        public void AddClientOrderID(string clientOrderID)
        {
            // Rebuilds the list if it is null, which Verify and Remove do not guard against.
            if (clientOrderIDList == null)
            {
                clientOrderIDList = new List<string>();
            }

            // Duplicates are allowed; RemoveClientOrderID then removes only one occurrence per
            // call.
            clientOrderIDList.Add(clientOrderID);
            CustomDebug.DebugLogWarningFormat("*********client odder id is {0}", clientOrderID);
        }

        /// <summary>
        /// verify guid contain in list
        /// </summary>
        /// <param name="clientOrderID"></param>
        /// <returns></returns>
        public bool VerifyClientOrderID(string clientOrderID)
        {
            // Membership here is what makes HandleOrdersChangedMessage treat an order as one sent
            // by this client.
            if (clientOrderIDList.Contains(clientOrderID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// remove one guid from list by value
        /// </summary>
        /// <param name="clientOrderID"></param>
        public void RemoveClientOrderID(string clientOrderID)
        {
            // List.Remove deletes only the first match, so the Contains check just keeps the log
            // line to real removals.
            if (clientOrderIDList.Contains(clientOrderID))
            {
                clientOrderIDList.Remove(clientOrderID);
                CustomDebug.DebugLogFormat("remove client order id {0} success!!!", clientOrderID);
            }
        }

        /// <summary>
        /// remvoe all guid from list
        /// </summary>
        public void RemoveAllClientOrderID()
        {
            // Called from outside this class; ClearData does not empty this list.
            clientOrderIDList.Clear();
            CustomDebug.DebugLogFormat("remove all client order id success!!!");
        }

        public void RequestPlaceOrder(PlaceOrderRequest request)
        {
            // A positive amount is a bet and zero or less is a cash-out; the isCashout flag set
            // here is what the later failure handlers read.
            if (request.RequestAmount > 0)
            {
                CustomDebug.DebugLog("BET  client order id is :" + request.ClientOrderID);

                // Only bets on the next-period market become the countdown order; a cash-out never
                // replaces countdownClientOrderID.
                if (currentRuleType == GameRuleType.RuleType_NextPeriodToGoal)
                {
                    countdownClientOrderID = request.ClientOrderID;
                }

                isCashout = false;
            }
            else
            {
                CustomDebug.DebugLog("CASHOUT  client order id is :" + request.ClientOrderID);

                isCashout = true;
            }

            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
            // The ID goes into the list so that the place-order reply and later order pushes can
            // be matched to this request.
            AddClientOrderID(request.ClientOrderID);
            MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "enableInteractive");
        }

        /// <summary>
        /// Failures are routed by screen: the transaction page gets a failed cash-out result,
        /// otherwise isCashout chooses a cash-out prompt or a bet failure. Every failure then
        /// reloads match data and drops the client order ID. Success only stores the returned
        /// position, if there is one.
        /// </summary>
        public void HandlePlaceOrderResponse(PlaceOrderResponse response)
        {
            CustomDebug.DebugLog("place order response client order id is  " + response.ClientOrderID);
            if (response.ErrorCode != OrderErrorCode.None)
            {
                CustomDebug.DebugLog("Place Order Error, Error Code is: " + response.ErrorCode);
                if (MgrSingleton<DRAROVOTransactionsManager>.instance.GetIsInTransactionPage())
                {
                    RefreshTransactionCashoutResult(false, response.CashoutOrderID);
                }
                else
                {
                    if (isCashout)
                    {
                        var page = MgrSingleton<PageManager>.instance.GetPage("TradingPage") as TradingPage;
                        if (page != null)
                        {
                            page.DisPlayCashoutFailedPrompt(MgrSingleton<ErrorCodeManager>.instance.GetErrorById((int)response.ErrorCode));
                        }
                    }
                    else
                    {
                        // Price and amount rejections only cancel the pending order on the trading
                        // page; every other error also marks the transaction page as failed and
                        // pops the mapped error text for 2 seconds.
                        if (response.ErrorCode == OrderErrorCode.OrderRejectedDueToRequestedHigherPrice ||
                            response.ErrorCode == OrderErrorCode.OrderRejectedDueToRequestedLowerPrice ||
                            response.ErrorCode == OrderErrorCode.InvalidContractRequestAmount ||
                            response.ErrorCode == OrderErrorCode.InvalidContractRequestPrice)
                        {
                            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "placeOrderCanceled");
                        }
                        else
                        {
                            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "placeOrderFailed");
                            MgrSingleton<PageManager>.instance.refreshPage("InPlayTransactionPage", "placeOrderFailed");
                            MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2f);
                        }
                    }
                }
                // The markets are reloaded so the screen shows current prices after the rejection.
                GetMatchDataInPlaceOrderFailed(response.MatchID);
                RemoveClientOrderID(response.ClientOrderID);
            }
            else
            {
                if (response.Position != null)
                {
                    MgrSingleton<PositionManager>.instance.AddOrUpdatePosition(response.Position);
                }
            }
        }

        /// <summary>
        /// Each order goes through two independent passes. Settled orders update counters, stored
        /// orders and the countdown result whether or not this client sent them. Then, for IDs in
        /// clientOrderIDList, an active order confirms the bet or cash-out, and any state other
        /// than pending or settled reports a failure.
        /// </summary>
        public void HandleOrdersChangedMessage(OrdersChangedMessage message)
        {
            CustomDebug.DebugLog("=============================receive OrdersChangedMessage");
            for (int i = 0; i < message.Orders.Count; i++)
            {
                if (message.Orders[i].Status == OrderStatus.OrderSettled)
                {
                    // Every settled next-period order lowers the unsettled next-five-minutes count
                    // by one, including orders not placed through this client.
                    if (message.Orders[i].MarketType == NextPeriodToGoalMarketType)
                    {
                        MgrSingleton<DRAROVOOrderManager>.instance.SetUnsettledNextFiveMinutesOrderCount(-1);
                        if (message.Orders[i].PnL > 0)
                        {
                            // A winning settlement that does not match the countdown order sends
                            // no message; only losing results report "no" for other orders.
                            if (message.Orders[i].ClientOrderID == countdownClientOrderID)
                            {
                                MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "settledResult", "won", "yes", message.Orders[i].PnL);
                                // Cleared only after a win, so a losing countdown order keeps its
                                // ID here.
                                countdownClientOrderID = string.Empty;
                            }
                        }
                        else
                        {
                            if (message.Orders[i].ClientOrderID == countdownClientOrderID)
                            {
                                MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "settledResult", "lost", "yes");
                            }
                            else
                            {
                                MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "settledResult", "lost", "no");
                            }
                        }
                    }

                    // Settled sell orders only update the transaction page, and only when it is
                    // open.
                    if (message.Orders[i].OperationType == OrderOperationType.OrderOperationSellPerSelection ||
                        message.Orders[i].OperationType == OrderOperationType.OrderOperationSellPerOrder)
                    {
                        if (MgrSingleton<DRAROVOTransactionsManager>.instance.GetIsInTransactionPage())
                        {
                            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "onCloseBettedContainer");
                            RefreshTransactionCashoutResult(true, message.Orders[i].CashoutOrderID);
                        }
                    }
                    else if (message.Orders[i].OperationType == OrderOperationType.OrderOperationBuy)
                    {
                        MgrSingleton<DRAROVOOrderManager>.instance.SetOneMatchOrder(message.Orders[i]);

                        if (message.Orders[i].MarketType == NextPeriodToGoalMarketType)
                        {
                            MgrSingleton<DRAROVOOrderManager>.instance.SetNextFiveMinutesOrder(message.Orders[i]);
                        }

                        // A settled buy lowers the user's unsettled order count, while an active
                        // buy in the branch below raises it.
                        MgrSingleton<DRAROVOOrderManager>.instance.SetUserUnsettledOrderCount(-1L, false);
                    }
                }

                if (VerifyClientOrderID(message.Orders[i].ClientOrderID))
                {
                    CustomDebug.DebugLog("order status is : " + message.Orders[i].Status);
                    // An active order's ID stays in the list here; it is removed only on failure
                    // or by HandleOrder.
                    if (message.Orders[i].Status == OrderStatus.OrderActive)
                    {
                        CustomDebug.DebugLog("have this id, client order id is : " + message.Orders[i].ClientOrderID);

                        MgrSingleton<DRAROVOOrderManager>.instance.SetOneMatchOrder(message.Orders[i]);

                        if (message.Orders[i].OperationType == OrderOperationType.OrderOperationSellPerSelection ||
                        message.Orders[i].OperationType == OrderOperationType.OrderOperationSellPerOrder)
                        {
                            if (MgrSingleton<DRAROVOTransactionsManager>.instance.GetIsInTransactionPage())
                            {
                                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "onCloseBettedContainer");
                                RefreshTransactionCashoutResult(true, message.Orders[i].CashoutOrderID);
                            }
                            else
                            {
                                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "cashoutSuccess");
                            }
                        }
                        else if (message.Orders[i].OperationType == OrderOperationType.OrderOperationBuy)
                        {
                            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "betSuccess");

                            if (message.Orders[i].MarketType == NextPeriodToGoalMarketType)
                            {
                                MgrSingleton<DRAROVOOrderManager>.instance.SetNextFiveMinutesOrder(message.Orders[i]);
                            }

                            MgrSingleton<DRAROVOOrderManager>.instance.SetUserUnsettledOrderCount(1L, false);
                        }
                    }
                    else if (message.Orders[i].Status != OrderStatus.OrderPending && message.Orders[i].Status != OrderStatus.OrderSettled)
                    {
                        if (isCashout)
                        {
                            var page = MgrSingleton<PageManager>.instance.GetPage("TradingPage") as TradingPage;
                            if (page != null)
                            {
                                page.DisPlayCashoutFailedPrompt(LanguageController.GetString("@placeOrderFailed"));
                            }
                        }
                        else
                        {
                            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "placeOrderFailed");
                            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, LanguageController.GetString("@placeOrderFailed2"), 2f, "@confirm", "@cancel", false, null, null, null, null);
                        }
                        // Runs on both branches, so the transaction page also gets a failed result
                        // when a bet, not a cash-out, fails.
                        RefreshTransactionCashoutResult(false, message.Orders[i].CashoutOrderID);
                        RemoveClientOrderID(message.Orders[i].ClientOrderID);
                        GetMatchDataInPlaceOrderFailed(message.Orders[i].MatchID);
                    }
                }
                else
                {
                    CustomDebug.DebugLog("front not have this client order id : " + message.Orders[i].ClientOrderID);
                }
            }
        }

        /// <summary>
        /// 下单失败时获取一次比赛数据
        /// </summary>
        private void GetMatchDataInPlaceOrderFailed(long matchID)
        {
            CustomDebug.DebugLog(" ………… place order failed, get order again ………… ");
            // Reloads the markets through RequestGetGameRunner, which also shows the loading page,
            // and requests the market subscription for the match again.
            RequestGetGameRunner(matchID);
            MgrSingleton<MatchRequest>.instance.RequestSubscribeGameMarket(matchID);
        }

        /// <summary>
        /// Handles a single order update: active or settled stops the place-order timer and
        /// confirms it, pending restarts the timer, and any other status stops it and shows the
        /// failure.
        /// </summary>
        public void HandleOrder(Order order)
        {
            if (order.Status == OrderStatus.OrderActive || order.Status == OrderStatus.OrderSettled)
            {
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "stopPlaceOrderTimer");
                if (order.OperationType == OrderOperationType.OrderOperationSellPerSelection ||
                    order.OperationType == OrderOperationType.OrderOperationSellPerOrder)
                {
                    if (MgrSingleton<DRAROVOTransactionsManager>.instance.GetIsInTransactionPage())
                    {
                        MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "onCloseBettedContainer");
                        RefreshTransactionCashoutResult(true, order.CashoutOrderID);
                    }
                    else
                    {
                        MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "cashoutSuccess");
                    }
                }
                else if (order.OperationType == OrderOperationType.OrderOperationBuy)
                {
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "betSuccess");

                    if (order.MarketType == NextPeriodToGoalMarketType)
                    {
                        MgrSingleton<DRAROVOOrderManager>.instance.SetNextFiveMinutesOrder(order);
                    }

                    MgrSingleton<DRAROVOOrderManager>.instance.SetOneMatchOrder(order);

                    MgrSingleton<DRAROVOOrderManager>.instance.SetUserUnsettledOrderCount(1L, false);
                    // Only a completed buy removes its client order ID here; a completed cash-out
                    // leaves it in the list.
                    RemoveClientOrderID(order.ClientOrderID);
                }
            }
            else if (order.Status == OrderStatus.OrderPending)
            {
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "restartPlaceOrderTimer");
            }
            else
            {
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "stopPlaceOrderTimer");

                if (isCashout)
                {
                    var page = MgrSingleton<PageManager>.instance.GetPage("TradingPage") as TradingPage;
                    if (page != null)
                    {
                        page.DisPlayCashoutFailedPrompt(LanguageController.GetString("@placeOrderFailed"));
                    }
                }
                else
                {
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "placeOrderFailed");
                    // The prompt text is the status enum's own name, not a localized string.
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, order.Status.ToString(), 2f, "@confirm", "@cancel", false, null, null, null, null);
                }
                RefreshTransactionCashoutResult(false, order.CashoutOrderID);
                RemoveClientOrderID(order.ClientOrderID);
            }
        }

        /// <summary>
        /// Asian handicaps are looked up by market ID and every other rule type by rule type;
        /// either lookup throws if the key is missing. Returns null if no selection has the given
        /// ID, while market is still set.
        /// </summary>
        public GameSelection GetGameSelection(GameRuleType ruleType, long marketID, int selectionID,out GameMarket market)
        {
            GameSelection selection = null;
            if (ruleType == GameRuleType.RuleType_AsianHandicap)
            {
                market = asianHandicaps[marketID];
            }
            else
            {
                market = currentGameMarkets[ruleType];
            }

            for (int i = 0; i < market.Selections.Count; i++)
            {
                if (market.Selections[i].SelectionID == selectionID)
                {
                    selection = market.Selections[i];
                    break;
                }
            }

            return selection;
        }

        public void RefreshTransactionCashoutResult(bool result,string orderID)
        {
            // Does nothing when the transaction page is not currently available.
            var page = MgrSingleton<PageManager>.instance.GetPage("InPlayTransactionPage") as InPlayTransactionPage;
            if (page != null)
            {
                page.RefreshCashoutResult(result, orderID);
            }
        }

        /// <summary>
        /// Decides whether an over/under selection is shown. Lines are grouped by the absolute
        /// value of V1, and each group needs at least two selections, as the first two back odds
        /// are compared. Among lines not below the current total goals, the line with the smallest
        /// odds gap is the centre (ties go to the later entry). A window of lines around the centre
        /// passes. allSelections must not be empty, as Min and Max are taken over dic.
        /// </summary>
        public bool FiltrateOverUnderSelection(GameSelection curSelection, List<GameSelection> allSelections, Match matchData)
        {
            Dictionary<double, double> dic = new Dictionary<double, double>();

            var group = allSelections.GroupBy(t => Math.Abs(t.V1));
            int totalGoals = 0;
            // Both scores are parsed only when the home score is non-empty; a non-numeric score
            // makes int.Parse throw.
            if (!string.IsNullOrEmpty(matchData.HomeTeamScore))
            {
                totalGoals = int.Parse(matchData.HomeTeamScore) + int.Parse(matchData.AwayTeamScore);
            }

            foreach (var item in group)
            {
                var listItem = item.ToList();
                double odds = Math.Abs(listItem[0].BackOdds - listItem[1].BackOdds);
                dic[item.Key] = odds;
            }

            double result = 0;
            double odd = 10000;
            foreach (var item in dic)
            {
                // Lines already passed by the goals scored cannot be the centre. If every line is
                // below totalGoals, result stays 0.
                if (item.Key < totalGoals) continue;

                if (item.Value <= odd)
                {
                    result = item.Key;
                    odd = item.Value;
                }
            }

            // A selection below the goals already scored is never shown, whichever window applies.
            if (Math.Abs(curSelection.V1) < totalGoals)
            {
                return false;
            }

            // At the lowest line the window runs upward: result, +1 and +2. At the highest line
            // only that line passes.
            if (result == dic.Min(t => t.Key))
            {
                if (Math.Abs(curSelection.V1) == result || Math.Abs(curSelection.V1) == result + 1 || Math.Abs(curSelection.V1) == result + 2)
                {
                    return true;
                }
            }
            else if (result == dic.Max(t => t.Key))
            {
                if (Math.Abs(curSelection.V1) == result)
                {
                    return true;
                }
            }
            else
            {
                if (result - 0.5 > totalGoals)
                {
                    if (Math.Abs(curSelection.V1) == result || Math.Abs(curSelection.V1) == result + 1 || Math.Abs(curSelection.V1) == result - 1)
                    {
                        return true;
                    }
                }
                else
                {
                    if (Math.Abs(curSelection.V1) == result || Math.Abs(curSelection.V1) == result + 1 || Math.Abs(curSelection.V1) == result + 2)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The same window rule as the over/under filter, but grouped by signed V1 with no goals
        /// cutoff. Example: lines -1, 0 and 1 with gaps 0.6, 0.2 and 0.9 give centre 0, which is
        /// neither end, so -1, 0 and 1 all pass. Each group needs at least two selections.
        /// </summary>
        public bool FiltrateAsianHandicapSelection(GameSelection curSelection, List<GameSelection> allSelections)
        {
            Dictionary<double, double> dic = new Dictionary<double, double>();

            var group = allSelections.GroupBy(t => t.V1);
            foreach (var item in group)
            {
                var listItem = item.ToList();
                double odds = Math.Abs(listItem[0].BackOdds - listItem[1].BackOdds);
                dic[item.Key] = odds;
            }

            // Starts at -10 only so that the first line always replaces it, since any gap is at
            // most 10000.
            double result = -10;
            double odd = 10000;
            foreach (var item in dic)
            {
                if (item.Value <= odd)
                {
                    result = item.Key;
                    odd = item.Value;
                }
            }

            if (result == dic.Min(t => t.Key))
            {
                if (curSelection.V1 == result || curSelection.V1 == result + 1 || curSelection.V1 == result + 2)
                {
                    return true;
                }
            }
            else if (result == dic.Max(t => t.Key))
            {
                if (curSelection.V1 == result)
                {
                    return true;
                }
            }
            else
            {
                if (curSelection.V1 == result || curSelection.V1 == result + 1 || curSelection.V1 == result - 1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Resets the selection and market state; the client order IDs, countdownClientOrderID,
        /// isCashout and maxBetValue are left as they are.
        /// </summary>
        public void ClearData()
        {
            cashoutAmount = 0;
            currentChooseMarketName = string.Empty;
            currentChooseSelectionName = string.Empty;
            currentChooseSelection = null;
            currentChoosePosition = null;
            currentTradingType = TradingType.NONE;
            currentRuleType = GameRuleType.RuleType_MatchOdds;
            currentGameMarkets.Clear();
            asianHandicaps.Clear();
        }

        /// <summary>
        /// 计算前五分钟预测进球倒计时
        /// </summary>
        /// <param name="curMatchState"></param>
        /// <param name="curMatchStage"></param>
        /// <returns></returns>
        public int CalculateCountdownTime(EventState curMatchState, EventStage curMatchStage,DateTime matchStartTime,DateTime matchEndTime,DateTime orderSubmitTime, out bool startCountdown)
        {
            // Seconds of the countdown already used; the result is CountdownSeconds minus this
            // value after negatives are clamped to 0.
            double time = 0;

            if (curMatchState == EventState.EventState_Running)
            {
                if (curMatchStage == EventStage.EventStage_RegularTimeFirstHalf)
                {
                    // An order placed after the start time counts from submission, otherwise from
                    // the start. Example: 200 seconds since submission with no server time span
                    // gives 300 - 200 = 100, and startCountdown is true.
                    if (orderSubmitTime > matchStartTime)
                    {
                        time = (DateTime.UtcNow - orderSubmitTime - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                    }
                    else
                    {
                        time = (DateTime.UtcNow - matchStartTime - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                    }

                    if (time >= CountdownSeconds)
                    {
                        startCountdown = false;
                    }
                    else
                    {
                        startCountdown = true;
                    }
                }
                else if (curMatchStage == EventStage.EventStage_RegularTimeHalfTime)
                {
                    if (orderSubmitTime >= matchEndTime)
                    {
                        time = 0;
                    }
                    else
                    {
                        // At half-time the countdown never runs. Here the server time span is
                        // added rather than subtracted, and an order submitted at or after
                        // matchEndTime uses 0.
                        time = (matchEndTime - orderSubmitTime + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                    }

                    startCountdown = false;
                }
                else if (curMatchStage == EventStage.EventStage_RegularTimeSecondHalf)
                {
                    // An order submitted before matchEndTime adds the part used before that time
                    // to the seconds since matchStartTime. Example: 60 seconds left before
                    // matchEndTime and 30 seconds since matchStartTime give 90, so 210 is
                    // returned.
                    if (orderSubmitTime < matchEndTime)
                    {
                        time = (DateTime.UtcNow - matchStartTime + (matchEndTime - orderSubmitTime) - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                    }
                    else if (orderSubmitTime > matchStartTime)
                    {
                        time = (DateTime.UtcNow - orderSubmitTime - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                    }
                    else
                    {
                        time = (DateTime.UtcNow - matchStartTime - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                    }

                    if (time >= CountdownSeconds)
                    {
                        startCountdown = false;
                    }
                    else
                    {
                        startCountdown = true;
                    }
                }
                else
                {
                    // Any other running stage uses the whole countdown, returning 0; a match that
                    // is not running returns the full 300.
                    time = CountdownSeconds;
                    startCountdown = false;
                }
            }
            else
            {
                time = 0;
                startCountdown = false;
            }

            // Only negative values are clamped, so more than 300 used seconds returns a negative
            // number, with startCountdown false.
            if (time < 0)
            {
                time = 0;
            }

            return CountdownSeconds - (int)time;
        }

        /// <summary>
        /// 盘的状态表示是否可操作
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool IsMarketNotSuspended(GameMarketState state)
        {
            // Open and buy-only markets count as usable; every other market state counts as
            // suspended.
            if (state == GameMarketState.MarketState_Open || state == GameMarketState.MarketState_OnlyBuyAvailable)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 赔率的状态表示是否可操作
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool IsSelectionSuspended(SelectionStatus status)
        {
            // Unlike the market check, a sell-only selection counts as suspended here.
            if (status == SelectionStatus.SelectionState_Closed || status == SelectionStatus.SelectionState_Error || status == SelectionStatus.SelectionState_ManualSuspended || status == SelectionStatus.SelectionState_Suspended|| status == SelectionStatus.SelectionState_OnlySellAvailable)
            {
                return true;
            }

            return false;
        }
    }
}
