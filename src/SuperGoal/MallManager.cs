/*
 * Client side of the coupon mall. It posts protobuf envelopes to four HTTPS endpoints and keeps
 * the results in lists that pages read. Each request method packs a message and posts it with its
 * own callback. That callback deserializes the bytes and hands them to a public Handle method,
 * which replaces the stored list and tells a page by name to refresh with a command string.
 * Redeeming pushes a loading page, which the callback pops; whatever the result, coupon templates
 * are then requested again. The isInRedeemPage flag decides whether a template reply opens
 * RedeemPage or only refreshes its item list.
 */
using System.Collections.Generic;
using System.Linq;
using static SuperGoal.CustomDebug;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class MallManager : MgrSingleton<MallManager>
    {
        /// <summary>
        /// Replaced as a whole on each template reply and kept in ascending Denomination order.
        /// </summary>
        private List<CouponTemplate> coupons = new List<CouponTemplate>();
        public List<CouponTemplate> Coupons { get { return coupons; } }

        private CouponTemplate currentChooseRedeemCoupon = new CouponTemplate();
        public CouponTemplate CurrentChooseRedeemCoupon { get { return currentChooseRedeemCoupon; } }
        private List<NewRedeemedCoupon> redeemedCoupons = new List<NewRedeemedCoupon>();
        public List<NewRedeemedCoupon> RedeemedCoupons { get { return redeemedCoupons; } }
        public List<ObtainedCoupon> ObtainedCoupons = new List<ObtainedCoupon>();

        /// <summary>
        /// Overwritten with the server's template only when a redeem returns Obtain_Success.
        /// </summary>
        private CouponTemplate curRedeemedCoupon = new CouponTemplate();

        public CouponTemplate CurRedeemedCoupon { get { return curRedeemedCoupon; } }

        public void SetCurrentRedeemCoupon(CouponTemplate coupon)
        {
            currentChooseRedeemCoupon = coupon;
        }

        /// <summary>
        /// Set to true here after RedeemPage is first opened; elsewhere it changes only through
        /// SetIsInRedeemPage.
        /// </summary>
        bool isInRedeemPage = false;
        public bool IsInRedeemPage
        {
            get { return isInRedeemPage; }
        }

        public void SetIsInRedeemPage(bool isIn) { isInRedeemPage = isIn; }

     
        /// <summary>
        /// Relative paths; each request appends one to HttpsUtil.PreUrl.
        /// </summary>
        string getCouponTemplatesUrl = "/api/prop/mall/coupon/templates";
        string ObtainCouponRequestUrl = "/api/prop/mall/coupon/obtain";
        string GetUserRedeemedCouponsRequestUrl = "/api/prop/mall/coupon/redeemed";
        string GetUserObtainedCouponsRequestUrl = "/api/prop/mall/coupon/obtained";
        public void RequestCoupons()
        {
            _GetCouponTemplatesRequest();
        }

        /// <summary>
        /// Region is always sent as 0; only the language varies per request.
        /// </summary>
        public void _GetCouponTemplatesRequest()
        {
            DebugLogFormat("--GetCouponTemplatesRequest  ");
            GetCouponTemplatesRequest requestMsg = new GetCouponTemplatesRequest
            {
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
                Region = 0
            };

            var protoBuf = HttpsUtil.PackEvenlope(requestMsg);
            // Errors and timeouts go to the shared HttpsUtil handlers, so
            // GetCouponTemplatesResponseCB runs only for a reply.
            Ucss.UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl + getCouponTemplatesUrl, protoBuf, HttpsUtil.HEARD_HTTPS, GetCouponTemplatesResponseCB,
                HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }

        void GetCouponTemplatesResponseCB(byte[] data, string transactionId)
        {
            GetCouponTemplatesResponse result = ProtobufConvert.DeserializeObjectByte<GetCouponTemplatesResponse>(data, false);

            HandleGetCouponsMessage(result);

        }

        public void HandleGetCouponsMessage(GetCouponTemplatesResponse response)
        {
            // The list is cleared before the null check, so a null response or null template list
            // leaves it empty and opens or refreshes no page.
            coupons.Clear();
            if( response == null || response.CouponTemplates == null)
            {
                return;
            }
            // Sorting by Denomination turns templates worth 50, 10 and 20 into the order 10, 20,
            // 50.
            coupons.AddRange(response.CouponTemplates.OrderBy(t => t.Denomination).ToList());
            // The first reply creates RedeemPage and switches to it. Later replies, while the flag
            // is set, only send refreshData to RedeemItemContent.
            if (!IsInRedeemPage)
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<RedeemPage>("RedeemPage", false, true);
                MgrSingleton<PageManager>.instance.changePage("RedeemPage",false,false);
                isInRedeemPage = true;
            }
            else
            {
                MgrSingleton<PageManager>.instance.refreshPage("RedeemItemContent", "refreshData");
            }
            
        }

        /// <summary>
        /// The caller supplies the coupon's ID, price, denomination and prop type. The current user
        /// ID and language are added here.
        /// </summary>
        public void RequestRedeemCoupon(int couponID,double price,double denominaton,int propType)
        {
            DebugLogFormat("--RequestRedeemCoupon  ");
            ObtainCouponRequest requestMsg = new ObtainCouponRequest
            {
                CouponID = couponID,
                PropType = propType,
                Price = price,
                Denomination = denominaton,
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
            };

            var protoBuf = HttpsUtil.PackEvenlope(requestMsg);
            Ucss.UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl + ObtainCouponRequestUrl, protoBuf, HttpsUtil.HEARD_HTTPS, ObtainCouponResponseCB,
                HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
            // The loading page is pushed after the post; ObtainCouponResponseCB pops it.
            MgrSingleton<PageManager>.instance.PushLoadingPage(8);
        }

        void ObtainCouponResponseCB(byte[] data, string transactionId)
        {
            // Popped before deserializing, so the loading page is gone before the result is
            // handled.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            ObtainCouponResponse result = ProtobufConvert.DeserializeObjectByte<ObtainCouponResponse>(data, false);

            HandleRedeemCouponMessage(result);

        }

        public void HandleRedeemCouponMessage(ObtainCouponResponse response)
        {
            // A null response skips every outcome branch, but the coupon list is still requested
            // again below.
            if(response != null)
            {
               
				// Success stores the returned template and tells RedeemPage to show success. A
				// missing email binding sends the guideBindEmail command instead. Any other code
				// is logged and pushed as an error.
				if(response.ErrorCode == ObtainCouponErrorCode.Obtain_Success)
                {
                    curRedeemedCoupon = response.CouponTemplate;
                    MgrSingleton<PageManager>.instance.refreshPage("RedeemPage","redeemSuccess");
                }
                else if(response.ErrorCode == ObtainCouponErrorCode.Obtain_EmailNotBound){
                    MgrSingleton<PageManager>.instance.refreshPage("RedeemPage","guideBindEmail");
               } else
                {
                    DebugLogErrorFormat("   ---   {0}", response.ErrorCode.ToString());
                    MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2);
                }
            }
            // Runs on every path, so the templates are always reloaded after a redeem attempt.
            RequestCoupons();
        }

        public void RequestUserCouponTransactions()
        {
            DebugLogFormat("--RequestUserCouponTransactions  ");
            GetUserRedeemedCouponsRequest requestMsg = new GetUserRedeemedCouponsRequest
            {
                ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
            };

            var protoBuf = HttpsUtil.PackEvenlope(requestMsg);
            Ucss.UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl + GetUserRedeemedCouponsRequestUrl, protoBuf, HttpsUtil.HEARD_HTTPS, GetUserRedeemedCouponsCB,
                HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }


        void GetUserRedeemedCouponsCB(byte[] data, string transactionId)
        {
            GetUserRedeemedCouponsResponse result = ProtobufConvert.DeserializeObjectByte<GetUserRedeemedCouponsResponse>(data, false);

            HandleGetUserCouponsTransactionMessage(result);

        }

        /// <summary>
        /// The stored list is rebuilt newest first by RedeemedTime, then RedeemPage is told to
        /// display the transactions.
        /// </summary>
        public void HandleGetUserCouponsTransactionMessage(GetUserRedeemedCouponsResponse response)
        {
            redeemedCoupons.Clear();
            redeemedCoupons.AddRange(response.Coupons.OrderByDescending(t => t.RedeemedTime).ToList());
            MgrSingleton<PageManager>.instance.refreshPage("RedeemPage","displayMyRedeemTransaction");
        }


        public void GetUserObtainedCoupons()
        {
            DebugLogFormat("--GetUserObtainedCoupons  ");
            GetUserObtainedCouponsRequest requestMsg = new GetUserObtainedCouponsRequest
            {
                ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
                ObtainApproach = CouponObtainApproach.ObtainApproach_JewelExchange
            };

            var protoBuf = HttpsUtil.PackEvenlope(requestMsg);
            Ucss.UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl + GetUserObtainedCouponsRequestUrl, protoBuf, HttpsUtil.HEARD_HTTPS, GetUserObtainedCouponsCB,
                HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }


        void GetUserObtainedCouponsCB(byte[] data, string transactionId)
        {
            GetUserObtainedCouponsResponse result = ProtobufConvert.DeserializeObjectByte<GetUserObtainedCouponsResponse>(data, false);

            // Overload resolution on the response type picks the obtained-coupons handler below,
            // not the redeemed one.
            HandleGetUserCouponsTransactionMessage(result);

        }

        /// <summary>
        /// Fills ObtainedCoupons in the server's order without sorting. It sends RedeemPage the
        /// same display command as the redeemed-coupons handler.
        /// </summary>
        public void HandleGetUserCouponsTransactionMessage(GetUserObtainedCouponsResponse response)
        {
            ObtainedCoupons.Clear();
            ObtainedCoupons.AddRange(response.Coupons);
            MgrSingleton<PageManager>.instance.refreshPage("RedeemPage", "displayMyRedeemTransaction");
        }

    }
}
