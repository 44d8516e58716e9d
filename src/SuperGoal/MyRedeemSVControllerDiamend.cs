using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The "my redemptions" list of the diamond RedeemPage: the coupons obtained with diamonds
    /// (ObtainedCoupon), one MyRedeemContentBar row each; a row tap tells the item was saved to the
    /// bag.
    /// </summary>
    [Hotfix]
    public class MyRedeemSVControllerDiamend : MyRedeemSVController
    {
        /// <summary>
        /// Appends the obtained coupons; a null list adds nothing.
        /// </summary>
        public void PushData(List<ObtainedCoupon> list)
        {
            if (list != null)
            {
                foreach (var coupon in list)
                {
                    coupons.Add(coupon);
                }
            }
            SyncCount();
        }
    }
}
