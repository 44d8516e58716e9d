/*
 * Tracks the user's orders for the current match and computes cash-out values from a selection's
 * back and lay odds. A match-orders response rebuilds the all-orders dictionary and, for
 * five-minutes-to-goal orders, the next-five-minutes dictionary; single orders are merged in by
 * OrderID. Two unsettled counters are kept, both floored at zero, and changing either one sends a
 * refresh message to the page that shows it.
 */
using System.Collections.Generic;
using UnityEngine;
using SuperGoal;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    class DRAROVOOrderManager : MgrSingleton<DRAROVOOrderManager>
    {
        /// <summary>
        /// Compared with Order.MarketType to pick out the orders that go into the next-five-minutes
        /// dictionary.
        /// </summary>
        private const int FIVE_MINS_TO_GOAL_MARKET_ID = 360;

        private int userUnsettledOrdersCount = 0;//when enter the game, the count equal 0 
        public int UserUnsettledOrdersCount
        {
            get { return this.userUnsettledOrdersCount; }
        }

        /// <summary>
        /// Counts next-five-minutes orders whose Status is not OrderSettled. Both setters rebuild
        /// it by counting, and SetUnsettledNextFiveMinutesOrderCount shifts it by a delta.
        /// </summary>
        private int userUnsettledNextFMOrdersCount = 0;
        public int UserUnsettledNextFMOrdersCount
        {
            get { return this.userUnsettledNextFMOrdersCount; }
        }

        /// <summary>
        /// Scratch state shared by both GetCashoutAmount overloads and overwritten on each call.
        /// cashoutAmount is an int, so results are truncated toward zero.
        /// </summary>
        private int cashoutAmount;
        private double sellPrice;
        private double buyPrice;

        private Dictionary<string, Order> nextFiveMinutesOrders = new Dictionary<string, Order>();
        public Dictionary<string, Order> NextFiveMinutesOrders
        {
            get { return nextFiveMinutesOrders; }
        }
        
        private Dictionary<string, Order> oneMatchAllOrders = new Dictionary<string, Order>();
       public Dictionary<string, Order> OneMatchAllOrders
        {
            get { return oneMatchAllOrders; }
        }
      

        /// <summary>
        /// Returns 0 when either argument is null or the net amount is 0. When an odds value is 0,
        /// the other one is used, and when both are 0 they become 1. A positive amount is scaled by
        /// NetPrice over the lay price, a negative one by NetPrice over the back price. For
        /// example, -100 at net price 2.0 against back odds 3 gives -66.67, which is truncated to
        /// -66.
        /// </summary>
        public double GetCashoutAmount(Position position, GameSelection selection)//根據傳回的position計算出cashout蓋牌後的金額
        {
            cashoutAmount = 0;

            if (position != null && selection != null)
            {
                sellPrice = selection.LayOdds;
                buyPrice = selection.BackOdds;

                if (sellPrice == 0)
                    sellPrice = buyPrice;

                if (buyPrice == 0)
                    buyPrice = sellPrice;

                if (buyPrice == 0)
                {
                    sellPrice = buyPrice = 1;
                }

                if (position.NetAmount > 0)
                {
                    double positionNetPrice = position.NetPrice;
                    cashoutAmount = (int)(position.NetAmount * (positionNetPrice / sellPrice));
                }
                else if (position.NetAmount < 0)
                {
                    double positionNetPrice = position.NetPrice;
                    cashoutAmount = (int)(position.NetAmount * (positionNetPrice / buyPrice));
                }
            }
            
            return cashoutAmount;
        }

        /// <summary>
        /// Applies the same fallback and scaling as the Position overload, with the net amount and
        /// price passed in directly.
        /// </summary>
        public double GetCashoutAmount(double netAmount,double netPrice, GameSelection selection)//根據傳回的position計算出cashout蓋牌後的金額
        {
            cashoutAmount = 0;

            if (selection != null)
            {
                sellPrice = selection.LayOdds;
                buyPrice = selection.BackOdds;

                if (sellPrice == 0)
                    sellPrice = buyPrice;

                if (buyPrice == 0)
                    buyPrice = sellPrice;

                if (buyPrice == 0)
                {
                    sellPrice = buyPrice = 1;
                }

                if (netAmount > 0)
                {
                    double positionNetPrice = netPrice;
                    cashoutAmount = (int)(netAmount * (positionNetPrice / sellPrice));
                }
                else if (netAmount < 0)
                {
                    double positionNetPrice = netPrice;
                    cashoutAmount = (int)(netAmount * (positionNetPrice / buyPrice));
                }
            }

            return cashoutAmount;
        }

        /// <summary>
        /// With isServerReturned the value replaces the count; otherwise it is added as a signed
        /// delta. For example, a count of 2 adjusted by -3 is floored to 0, not -1.
        /// </summary>
        public void SetUserUnsettledOrderCount(long count, bool isServerReturned = false)
        {
            if (isServerReturned)
            {//server return
                this.userUnsettledOrdersCount = (int)count;
            }
            else
            {//local Increment or decrement
                this.userUnsettledOrdersCount += (int)count;
            }

            if (this.userUnsettledOrdersCount <= 0)
            {
                this.userUnsettledOrdersCount = 0;
            }
            PageManager.instance.sendPageMessage("MatchPage", "refreshUnsettledOrdersCount");
        }

        public void HandleGetMatchOrdersResponse(GetMatchOrdersResponse response)
        {
            if (response == null)
            {
                return;
            }
            this.SetOneMatchAllOrders(response.Orders);
            // If any order in the response is in the five-minutes-to-goal market, those orders
            // are stored as next-five-minutes orders.
            List<Order> fiveMinsOrders = new List<Order>();
            for (int i = 0; i < response.Orders.Count; i++)
            {
                if (response.Orders[i].MarketType == FIVE_MINS_TO_GOAL_MARKET_ID)
                {
                    fiveMinsOrders.Add(response.Orders[i]);
                }
            }
            // With no matching orders, the existing next-five-minutes dictionary and its count
            // stay as they were.
            if (fiveMinsOrders.Count > 0)
            {
                SetNextFiveMinutesOrders(fiveMinsOrders);
            }
        }

        /// <summary>
        /// Clears first, so orders missing from the new list are dropped, and a repeated OrderID
        /// keeps the last entry.
        /// </summary>
        private void SetOneMatchAllOrders(List<Order> orders)
        {
            this.oneMatchAllOrders.Clear();
            for (int i = 0; i < orders.Count; i++)
            {
                this.oneMatchAllOrders[orders[i].OrderID] = orders[i];
            }
        }

        /// <summary>
        /// Replaces the whole set and recounts unsettled orders from zero.
        /// </summary>
        public void SetNextFiveMinutesOrders(List<Order> orders)
        {
            nextFiveMinutesOrders.Clear();
            userUnsettledNextFMOrdersCount = 0;
            for (int i = 0; i < orders.Count; i++)
            {
                nextFiveMinutesOrders[orders[i].OrderID] = orders[i];
                if (orders[i].Status != OrderStatus.OrderSettled)
                {
                    userUnsettledNextFMOrdersCount++;
                }
                CustomDebug.DebugLogFormat("get orders order id is {0}, submitted time is {1}",orders[i].OrderID,common.LongToDateTime(orders[i].SubmittedDate));
            }
            PageManager.instance.sendPageMessage("NextFiveMinutesToGoalContent", "refreshOrder");
        }

        /// <summary>
        /// Inserts or replaces by OrderID without touching any counter or sending a page message.
        /// </summary>
        public void SetOneMatchOrder(Order order)
        {
           
            oneMatchAllOrders[order.OrderID] = order;
           
        }

        /// <summary>
        /// The unsettled count is recomputed over the whole dictionary, not incremented. For
        /// example, two unsettled entries with one replaced by a settled copy gives 1.
        /// </summary>
        public void SetNextFiveMinutesOrder(Order order)
        {
            userUnsettledNextFMOrdersCount = 0;
            nextFiveMinutesOrders[order.OrderID] = order;
            CustomDebug.DebugLogFormat("bet success receive order's id is {0}, submitted time is {1}", order.OrderID, common.LongToDateTime(order.SubmittedDate));
            foreach (var nextFiveMorder in nextFiveMinutesOrders)
            {
                if (nextFiveMorder.Value.Status != OrderStatus.OrderSettled)
                {
                    userUnsettledNextFMOrdersCount++;
                }
            }
            PageManager.instance.sendPageMessage("NextFiveMinutesToGoalContent", "refreshOrder");
        }

        public void SetUnsettledNextFiveMinutesOrderCount(int i)
        {
            userUnsettledNextFMOrdersCount += i;
            if (userUnsettledNextFMOrdersCount <= 0)
            {
                userUnsettledNextFMOrdersCount = 0;
            }
            PageManager.instance.sendPageMessage("NextFiveMinutesToGoalContent", "refreshOrder");
        }

        /// <summary>
        /// Clears only the all-orders dictionary; the next-five-minutes orders and both counters
        /// keep their values.
        /// </summary>
        public void ClearData()
        {
            oneMatchAllOrders.Clear();
        }
    }
}
