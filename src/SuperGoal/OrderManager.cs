/*
 * Forwards order traffic: the Request methods build protobuf requests and send them through the
 * WebSocket worker, and the Handle methods decode (opcode, buf) replies and hand them to the
 * order, trading or transaction managers, or to TradingPage messages. The class keeps no state of
 * its own. Routing decisions read other managers, namely
 * DRAROVOTransactionsManager.TransactionPageType and MatchPageManager's tournament id. Most
 * requests add the current user id and the "authorization" argument, but RequestUserOrders takes
 * the user id from its caller and passes null instead.
 */
namespace SuperGoal
{
    using System.Runtime.CompilerServices;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using XLua;

    [Hotfix(HotfixFlag.Stateless)]
    internal class OrderManager : MgrSingleton<OrderManager>
    {
        public void HandleGetMatchOrdersResponse(string opcode, byte[] buf)
        {
            GetMatchOrdersResponse response = ProtobufConvert.DeserializeObjectByte<GetMatchOrdersResponse>(buf);
            // The decoded reply is forwarded whole, and all handling of it happens in
            // DRAROVOOrderManager.
            MgrSingleton<DRAROVOOrderManager>.instance.HandleGetMatchOrdersResponse(response);
        }

        public void HandleGetOrderResponse(string opcode, byte[] buf)
        {
            CustomDebug.DebugLog("handle get order response");
            GetOrderResponse response = ProtobufConvert.DeserializeObjectByte<GetOrderResponse>(buf);
            // The conditional keeps this log line from dereferencing a null reply; string.Concat
            // treats the null element as empty.
            CustomDebug.DebugLog(string.Concat(new object[] { "get order response, client order id is ", (response != null) ? response.ClientOrderID : null }));
            // There are three outcomes. A null reply restarts TradingPage's place-order timer. A
            // reply with an Order that has a non-empty OrderID goes to TradingManager. A reply
            // missing either of those is reported as a failed placement.
            if (response == null)
            {
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "restartPlaceOrderTimer");
            }
            else if ((response.Order != null) && !string.IsNullOrEmpty(response.Order.OrderID))
            {
                // An order whose ClientOrderID does not verify is dropped, with no page message
                // and no prompt.
                if (MgrSingleton<TradingManager>.instance.VerifyClientOrderID(response.ClientOrderID))
                {
                    MgrSingleton<TradingManager>.instance.HandleOrder(response.Order);
                }
            }
            else
            {
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "placeOrderFailed");
                // Besides notifying TradingPage, this shows a plain-text prompt with the localized
                // failure string.
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, LanguageController.GetString("@placeOrderFailed2"), 2f, "@confirm", "@cancel", false, null, null, null, null);
            }
        }

        public void HandleUserSoloOrdersResponse(string opcode, byte[] buf)
        {
            UserSoloOrdersResponse response = ProtobufConvert.DeserializeObjectByte<UserSoloOrdersResponse>(buf);
            // With the ALL page type, orders always go to the solo handler. Otherwise the
            // tournament id decides: Global and SinglePlayer matches give 0 and go to solo, and
            // any other value goes to the tournament handler. The call may also refill
            // MatchPageManager's cached tournament id as a side effect.
            if (MgrSingleton<DRAROVOTransactionsManager>.instance.TransactionPageType == TransactionPageType.ALL)
            {
                MgrSingleton<DRAROVOTransactionsManager>.instance.HandleSoloOrders(response.Orders);
            }
            else if (MgrSingleton<MatchPageManager>.instance.getCurTournamentId() == 0L)
            {
                MgrSingleton<DRAROVOTransactionsManager>.instance.HandleSoloOrders(response.Orders);
            }
            else
            {
                MgrSingleton<DRAROVOTransactionsManager>.instance.HandleTournamentOrders(response.Orders);
            }
        }

        public void HandleUserUnsettledOrdersResponse(string opcode, byte[] buf)
        {
            UserUnsettledOrdersResponse response = ProtobufConvert.DeserializeObjectByte<UserUnsettledOrdersResponse>(buf);
            // A null reply leaves the stored unsettled count unchanged.
            if (response != null)
            {
                MgrSingleton<DRAROVOOrderManager>.instance.SetUserUnsettledOrderCount(response.UnsettledAmount, true);
            }
        }

        /// <summary>
        /// ruleType and marketID default to 0 when the caller leaves them out.
        /// </summary>
        public void RequestGetMatchOrders(long matchID, long tournamentID, int ruleType = 0, long marketID = 0L)
        {
            GetMatchOrdersRequest request = new GetMatchOrdersRequest {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                MatchID = matchID,
                TournamentID = tournamentID,
                RuleType = ruleType,
                MarketID = marketID
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
        }

        public void RequestGetOrder(string orderID, long matchID, long tournamentID)
        {
            GetOrderRequest request = new GetOrderRequest {
                ClientOrderID = orderID,
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                MatchID = matchID,
                TournamentID = tournamentID
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
            CustomDebug.DebugLog("send get order");
        }

        public void RequestUserOrders(long matchID, long userID, long tournamentID)
        {
            // The record range runs from 1 to long.MaxValue, so the whole order list is asked for
            // in one request.
            UserSoloOrdersRequest request = new UserSoloOrdersRequest {
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
                MatchID = matchID,
                TournamentID = tournamentID,
                UserID = userID,
                RecordStart = 1L,
                RecordEnd = 0x7fffffffffffffffL
            };
            // Unlike the other requests here, this one passes null instead of "authorization", and
            // the user id comes from the argument rather than the current user.
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, null, false);
        }

        public void RequestUserUnsettledOrders(long matchID, long tournamentID)
        {
            UserUnsettledOrdersRequest request = new UserUnsettledOrdersRequest {
                MatchID = matchID,
                TournamentID = tournamentID,
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
        }
    }
}
