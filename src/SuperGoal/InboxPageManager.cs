/*
 * Carries the inbox's letter traffic to the server. Letters can be fetched two ways:
 * RequestForMessage sends a request over the websocket and GetMessages accepts a
 * GetLettersResponse, while GetLetterMessage posts over HTTP and gets its reply in
 * GetLettersResponseCallback. Claiming and deleting go over HTTP only: each builds a request,
 * packs it with HttpsUtil and posts it to interfaceAddress under its API name, and its callback
 * deserializes the protobuf reply. The callbacks then hand the result to DRAROVOInboxPageManager
 * or refresh the InboxPage. HTTP errors and timeouts go to HttpsUtil's handlers, and the class
 * keeps no state beyond these address pieces.
 */
using System;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using Ucss;
using UnityEngine;
using UnityEngine.Networking;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Inbox Message Page Manager Service
    /// 站内消息页面管理类
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class InboxPageManager : MgrSingleton<InboxPageManager>
    {
        #region Private Fields
        // Interface Address
        private string interfaceAddress = "{0}/api/news/letter/{1}";

        /// <summary>
        /// Each of the three API names fills the {1} slot of interfaceAddress, and HttpsUtil.PreUrl
        /// fills the {0} slot.
        /// </summary>
        private const string listApiName = "list";

        private const string claimApiName = "claim";

        private const string deleteApiName = "delete";
        #endregion

        #region HTTP
        /// <summary>
        /// Request For Current Message
        /// </summary>
        public void RequestForMessage()
        {
            // The platform starts as Google and becomes Apple only when running as the iPhone
            // player, so every other runtime, the editor included, reports Google.
            var platform = ClientPlatform.ClientPlatform_Google;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                platform = ClientPlatform.ClientPlatform_Apple;
            }
            GetLettersRequest requset = new GetLettersRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Platform = platform,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
                LastReadTime = MgrSingleton<DRAROVOInboxPageManager>.instance.LastReadTime,
            };
            // The request goes out over the websocket with the "authorization" tag, and this
            // method does not wait for or read any reply.
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(requset, "authorization");
        }

        /// <summary>
        /// Get Messages
        /// </summary>
        /// <param name="response">Get Letters Response</param>
        public void GetMessages(GetLettersResponse response)
        {
            // A null response is logged and ignored, so the inbox manager keeps the letters it
            // already had.
            if (response == null)
            {
                CustomDebug.DebugLog("response of get letters is null");
                return;
            }
            // Both letter lists are handed over in one call. Count is read on both afterwards, so
            // each list must be non-null.
            MgrSingleton<DRAROVOInboxPageManager>.instance.UpdateMessage(response.PrivateLetters, response.PublicLetters);
            CustomDebug.DebugLogFormat("{0} === Inbox Page Manager: Private - {1}, Public - {2}", DateTime.Now,
                response.PrivateLetters.Count, response.PublicLetters.Count);
        }

        /// <summary>
        /// Get Letters From HTTP
        /// </summary>
        public void GetLetterMessage()
        {
            var platform = ClientPlatform.ClientPlatform_Google;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                platform = ClientPlatform.ClientPlatform_Apple;
            }
            var request = new GetLettersRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Platform = platform,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
                LastReadTime = MgrSingleton<DRAROVOInboxPageManager>.instance.GetLastInboxReadTime(),
            };

            // The request is packed into body bytes by HttpsUtil, and these bytes are what gets
            // posted.
            var postBody = HttpsUtil.PackEvenlope(request);

            // With "list" as the API name, the address becomes the base URL followed by
            // /api/news/letter/list.
            var apiAddress = string.Format(interfaceAddress, HttpsUtil.PreUrl, listApiName);
            // The post returns at once. Success bytes arrive in GetLettersResponseCallback with
            // the transaction id, while errors and timeouts go to HttpsUtil's handlers and never
            // reach this class.
            Ucss.UCSS.HTTP.PostBytesDetail(
                apiAddress,
                postBody, HttpsUtil.HEARD_HTTPS,
                GetLettersResponseCallback,
                HttpsUtil.OnHTTPError,
                HttpsUtil.OnHTTPTimeOut);
        }

        /// <summary>
        /// Get Letters Response Callback
        /// </summary>
        /// <param name="data">Response Data</param>
        /// <param name="transactionId">transactionId</param>
        public void GetLettersResponseCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[GetLettersRequest] get response");
            // A null deserialization result is the only failure checked here. It returns before
            // the inbox manager is touched.
            var response = ProtobufConvert.DeserializeObjectByte<GetLettersResponse>(data);
            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of claim reward from letter is null.", DateTime.Now);
                return;
            }
            // Hand Over;
            MgrSingleton<DRAROVOInboxPageManager>.instance.UpdateMessage(
                response.PrivateLetters, response.PublicLetters);
            CustomDebug.DebugLogFormat("[InboxPageManager] [GetLettersResponse] Privates: {0} Publics: {1}",
                response.PrivateLetters.Count, response.PublicLetters.Count);
        }

        /// <summary>
        /// Claim Letter Reward From HTTP
        /// </summary>
        public void ClaimLetterReward(long letterID)
        {
            // No page refresh happens here. The outcome reaches DRAROVOInboxPageManager through
            // GetLetterRewardResult.
            var request = new ClaimLetterRewardRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                LetterID = letterID,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
            };

            var postBody = HttpsUtil.PackEvenlope(request);

            var apiAddress = string.Format(interfaceAddress, HttpsUtil.PreUrl, claimApiName);
            // The claim reply arrives in GetClaimResultCallback, which passes it to
            // DRAROVOInboxPageManager. No letter list is refreshed on this path.
            Ucss.UCSS.HTTP.PostBytesDetail(
                apiAddress,
                postBody, HttpsUtil.HEARD_HTTPS,
                GetClaimResultCallback,
                HttpsUtil.OnHTTPError,
                HttpsUtil.OnHTTPTimeOut);
        }

        /// <summary>
        /// Get Claim Result Callback
        /// </summary>
        /// <param name="data">Response Data</param>
        /// <param name="transactionId">transactionId</param>
        public void GetClaimResultCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[DeleteLetterRequest] get response");
            // The reply is deserialized as ClaimLetterRewardResponse, and a null result stops here
            // without informing the inbox manager.
            var response = ProtobufConvert.DeserializeObjectByte<ClaimLetterRewardResponse>(data);
            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of claim reward from letter is null.", DateTime.Now);
                return;
            }
            CustomDebug.DebugLogFormat("UserID: {0} LetterID: {1}", response.UserID, response.LetterID);
            // ErrorCode is passed along with Account without being checked, so
            // GetLetterRewardResult decides whether the claim succeeded.
            MgrSingleton<DRAROVOInboxPageManager>.instance.GetLetterRewardResult(
                response.ErrorCode, response.Account);
        }

        /// <summary>
        /// Delete Letters From HTTP
        /// </summary>
        public void RequestDeleteLetter(List<long> letterList)
        {
            var request = new DeleteLetterRequest()
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
            };
            // LetterIDs is filled from the caller's list, which must be non-null. An empty list
            // still sends a delete request.
            request.LetterIDs.AddRange(letterList);
            var postBody = HttpsUtil.PackEvenlope(request);

            var apiAddress = string.Format(interfaceAddress, HttpsUtil.PreUrl, deleteApiName);
            // The reply goes to GetDeleteLetterResultCallback. Error and timeout handling is the
            // same as for list and claim.
            Ucss.UCSS.HTTP.PostBytesDetail(
                apiAddress,
                postBody, HttpsUtil.HEARD_HTTPS,
                GetDeleteLetterResultCallback,
                HttpsUtil.OnHTTPError,
                HttpsUtil.OnHTTPTimeOut);
        }

        /// <summary>
        /// Get Delete Letters Response Callback
        /// </summary>
        /// <param name="data">Response Data</param>
        /// <param name="transactionId">transactionId</param>
        public void GetDeleteLetterResultCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[DeleteLetterRequest] get response");
            var response = ProtobufConvert.DeserializeObjectByte<DeleteLetterResponse>(data);
            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of delete letter is null.", DateTime.Now);
                return;
            }
            // The delete reply's fields are not read: any non-null reply triggers the
            // "deleteSpecifiedMsg" refresh of InboxPage.
            MgrSingleton<PageManager>.instance.refreshPage("InboxPage", "deleteSpecifiedMsg");
        }
        #endregion
    }
}
