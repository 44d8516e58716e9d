/*
 * Wraps three mall coupon calls, each building its request from the current user and language
 * managers and sending it through the WebSocket worker without handling a reply.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class MallRequest : MgrSingleton<MallRequest>
    {
        public void RequestCoupons()
        {
            var request = new GetCouponTemplatesRequest()
            {
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }

        public void RequestUserCouponTransactions()
        {
            var request = new GetUserCouponsRequest()
            {
                ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }

        /// <summary>
        /// couponID, price and denominaton pass through unchanged, and UserID is read from
        /// DRAROVOUserManager at call time, so every redemption goes out under the current user.
        /// </summary>
        public void RequestRedeemCoupon(int couponID, double price, double denominaton)
        {
            var request = new DRAROVO.GoalOn.Frontend.Protocol.RedeemCouponRequest()
            {
                CouponID = couponID,
                Price = price,
                Denomination = denominaton,
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
        }
    }
}
