/*
 * Reports client events and the advertising ID to the server over HTTPS. Each method builds a
 * request carrying the current user ID, packs it with HttpsUtil and posts it to a path resolved by
 * HttpsUtil.MakeUrl, and its callback only writes a log line.
 */
using UnityEngine;
using XLua;
using DRAROVO.GoalOn.Frontend.Protocol;
using Ucss;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class BehaviorManager : MgrSingleton<BehaviorManager>
    {
        private string recordAddress = "/api/behavior/behavior/record";

        public void PostBehaviorPoint(int moduleID, int subModuleID, string behaviorDesc)
        {
            RecordBehaviorRequest request = new RecordBehaviorRequest
            {
                ModuleID = moduleID,
                SubModuleID = subModuleID,
                ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                BehaviorDescription = behaviorDesc
            };

            byte[] data = HttpsUtil.PackEvenlope(request);
            string url = HttpsUtil.MakeUrl(recordAddress);
            // Logs the fields before sending, so the entry appears even if the post never
            // completes.
            CustomDebug.DebugLogFormat("[BehaviorManager PostBehaviorPoint] [ModuleID = {0} SubModuleID = {1} ClientID = {2} BehaviorDescription = {3}]", new object[] { request.ModuleID, request.SubModuleID, request.ClientID, request.BehaviorDescription });
            // Only a success callback is passed here, while SendAAIDToServer also passes
            // HttpsUtil's error and timeout handlers.
            UCSS.HTTP.PostBytesDetail(url, data, HttpsUtil.HEARD_HTTPS, RecordBehaviorPointCallback);
        }

        private void RecordBehaviorPointCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLog("[BehaviorManager RecordBehaviorPointCallback] record successed");
        }

        private const string adsidAddress = "/api/behavior/behavior/adsid";

        /// <summary>
        /// Id is sent unchanged; the ClientID comes from the current user.
        /// </summary>
        public void SendAAIDToServer(string Id)
        {
            string url = HttpsUtil.MakeUrl(adsidAddress);
            var request = new RecordAdsIDRequest
            {
                ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                AdsID = Id
            };

            byte[] data = HttpsUtil.PackEvenlope(request);
            UCSS.HTTP.PostBytesDetail(url, data, HttpsUtil.HEARD_HTTPS, RecordAdsIDCallback
                , HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
        }

        private void RecordAdsIDCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLog("[BehaviorManager SendAAIDToServer] record successed");
        }
    }
}
