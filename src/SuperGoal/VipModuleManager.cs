/*
 * Three request and reply pairs fetch the current user's VIP account, the VIP benefits, and the
 * VIP activities for one merchant. Each Request method builds a protobuf request from the current
 * user ID and language, packs it with HttpsUtil, and posts it to HttpsUtil.PreUrl joined with one
 * of the path constants. Errors and timeouts go to HttpsUtil's shared handlers. Each callback
 * decodes the reply bytes, logs and stops if the result is null, and otherwise hands a single
 * field to a second VIP manager singleton. The activity pair also shows a loading page before
 * sending and removes it in its callback.
 */
using System;
using Ucss;
using DRAROVO.GoalOn.Frontend.Protocol;



namespace SuperGoal
{
    /// <summary>
    /// Sends VIP requests for the current user and language, and passes each decoded reply to
    /// DRAROVOVipModuleManager.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class VipModuleManager : MgrSingleton<VipModuleManager>
    {
        /// <summary>
        /// Each path is appended to HttpsUtil.PreUrl with no separator, so the prefix must supply
        /// any slash between host and path.
        /// </summary>
        private const string getVipAccountAddress = "/api/vip/vip/account";
        private const string getVipBenefitsAddress = "/api/vip/vip/benefits";
        private const string getVipActivityAddress = "/api/vip/vip/activities";

        #region Get User VipAccount
        /// <summary>
        /// The user ID and language are read when this method runs, so the request carries
        /// whichever user and language are current at that moment.
        /// </summary>
        public void RequestForUserVipAccount()
        {
            var rq = new GetUserVipAccountRequest
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
            };

            byte[] byteData = HttpsUtil.PackEvenlope(rq);

            string serverUrl = String.Format("{0}{1}", HttpsUtil.PreUrl, VipModuleManager.getVipAccountAddress);

            CustomDebug.DebugLog("[GetUserVipAccountRequest]");
            // The reply arrives later through the callback; this method returns right after
            // posting and gives no result to its caller.
            UCSS.HTTP.PostBytesDetail(serverUrl, byteData, HttpsUtil.HEARD_HTTPS, GetUserVipAccountResponseCallback,
                HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
        }

        void GetUserVipAccountResponseCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[GetUserVipAccountRequest] get response");

            // A null result is the only failure checked here; a non-null response is forwarded
            // even if its VipAccount field is itself empty.
            var response = ProtobufConvert.DeserializeObjectByte<GetUserVipAccountResponse>(data, false);

            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of Get User Vip Account is null.", new object[] { DateTime.Now });
                return;
            }

            // The account is stored through the other manager, so anything that reads VIP account
            // data depends on this callback having run.
            MgrSingleton<DRAROVOVipModuleManager>.instance.SetUserVipAccount(response.VipAccount);
        }
        #endregion //Get User VipAccount


        #region Get Vip Benefits
        public void RequestForVipBenefits()
        {
            var rq = new GetVipBenefitsRequest
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
            };

            byte[] byteData = HttpsUtil.PackEvenlope(rq);

            string serverUrl = String.Format("{0}{1}", HttpsUtil.PreUrl, VipModuleManager.getVipBenefitsAddress);

            UCSS.HTTP.PostBytesDetail(serverUrl, byteData, HttpsUtil.HEARD_HTTPS, GetUserBenefitsResponseCallback,
                HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
        }

        void GetUserBenefitsResponseCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[GetVipBenefitsRequest] get response");

            var response = ProtobufConvert.DeserializeObjectByte<GetVipBenefitsResponse>(data, false);

            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of Get Vip Benefits is null.", new object[] { DateTime.Now });
                return;
            }

            // The Benefits collection is passed on as decoded, with no filtering or emptiness
            // check.
            MgrSingleton<DRAROVOVipModuleManager>.instance.UpdateVipBenefits(response.Benefits);
        }
        #endregion //Get Vip Benefits



        #region Get Vip Activity
        /// <summary>
        /// The merchantID is sent unchanged and is not validated here.
        /// </summary>
        public void RequestForVipActivityInfo(int merchantID)
        {
            // This push is paired with the pop in the success callback.
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);

            var rq = new GetVipActivityRequest
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                MerchantID= merchantID,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
            };

            byte[] byteData = HttpsUtil.PackEvenlope(rq);

            string serverUrl = String.Format("{0}{1}", HttpsUtil.PreUrl, VipModuleManager.getVipActivityAddress);

            UCSS.HTTP.PostBytesDetail(serverUrl, byteData, HttpsUtil.HEARD_HTTPS, GetVipActivityResponseCallback,
                HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
        }

        void GetVipActivityResponseCallback(byte[] data, string transactionId)
        {
            // Because the pop comes before decoding, the loading page is removed even when the
            // reply decodes to null and the method returns early.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
        
            CustomDebug.DebugLogWarning("[GetVipActivityRequest] get response");

            var response = ProtobufConvert.DeserializeObjectByte<GetVipActivityResponse>(data, false);

            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of Get Vip Activity is null.", new object[] { DateTime.Now });
                return;
            }

            MgrSingleton<DRAROVOVipModuleManager>.instance.UpdateVipActivities(response.VipActivities);
        }
        #endregion //Get Vip Activity
    }
}
