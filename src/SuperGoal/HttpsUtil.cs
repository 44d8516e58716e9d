using System;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using Ucss;
using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// The web API: its address (PreUrl, from the version reply's WebApiServerAddress), the header
    /// and body of every POST, and the shared error handlers. A POST body is the request wrapped in
    /// a MessageEnvelope; the reply is the response message's protobuf bytes.
    /// </summary>
    public static class HttpsUtil
    {
        /// <summary>Web API address, to which the paths "/api/..." are appended; until the version
        /// reply names it, the version host (port 8085).</summary>
        public static string PreUrl = Const.OnLineHttpAddress + ":8085";

        /// <summary>Headers of every web API POST.</summary>
        public static Dictionary<string, string> HEARD_HTTPS = new Dictionary<string, string>()
        {
            { "Content-Type", "application/x-protobuf" },
        };

        public static string GetPromotions { get { return MakeUrl("/api/promotion/promotion/list"); } }
        public static string ClaimSignInReward { get { return MakeUrl("/api/promotion/signin/claim"); } }
        public static string ClaimRecommendedReward { get { return MakeUrl("/api/promotion/match/claim"); } }
        public static string ClaimChristmasGift { get { return MakeUrl("/api/promotion/recharge/claim"); } }
        public static string ExchangeItem { get { return MakeUrl("/api/promotion/exchange/claim"); } }
        public static string ClaimConsume { get { return MakeUrl("/api/promotion/consume/claim"); } }
        public static string GetMissions { get { return MakeUrl("/api/achievement/mission/list"); } }
        public static string ClaimMission { get { return MakeUrl("/api/achievement/mission/claim"); } }
        public static string GetMissionsHint { get { return MakeUrl("/api/achievement/mission/hint"); } }
        public static string GetDegrees { get { return MakeUrl("/api/achievement/degree/list"); } }
        public static string ClaimDegree { get { return MakeUrl("/api/achievement/degree/claim"); } }
        public static string GetTicketTemplatesForActivity { get { return MakeUrl("/api/prop/ticket/activity/templates"); } }
        public static string GetNoticeByID { get { return MakeUrl("/api/notice/notice/detail"); } }
        public static string GetRecommendRechargeUrl { get { return MakeUrl("/api/prop/pack/recommend"); } }
        public static string GetPackagePropsRequestUrl { get { return MakeUrl("/api/prop/pack/props"); } }

        /// <summary>
        /// The full address of a web API path.
        /// </summary>
        public static string MakeUrl(string path)
        {
            return PreUrl + path;
        }

        /// <summary>
        /// The POST body: the request in a MessageEnvelope, filled as WebSocketWorker.SendRequestAsync
        /// fills it, so the server reads the request type from MessageType.
        /// </summary>
        public static byte[] PackEvenlope<T>(T request)
        {
            MessageEnvelope envelope = new MessageEnvelope();
            envelope.MessageID = Guid.NewGuid().ToString();
            envelope.Body = ProtobufConvert.SerializeObjectByte(request);
            envelope.MessageType = request.GetType().Name;
            envelope.Version = "1.0.0";
            envelope.ChannelID = Const.ChannelID;
            envelope.DeviceID = DeviceInfo.UUID;
            envelope.DeviceType = SystemInfo.deviceType.ToString();
            envelope.SourceID = string.Empty;
            envelope.Platform = "Android";
            envelope.RoutingKey = "authorization";
            string token = MgrSingleton<DRAROVOUserManager>.instance.AccessToken;
            envelope.SourceToken = !string.IsNullOrEmpty(token) ? token : "authorization";
            return ProtobufConvert.SerializeObjectByte(envelope);
        }

        /// <summary>
        /// Shared error handler: the loading page goes and the user is told the request failed.
        /// </summary>
        public static void OnHTTPError(string error, HTTPRequest request)
        {
            CustomDebug.DebugLogError("[HttpsUtil] [OnHTTPError] error = " + error + " (url [" + (request != null ? request.url : null) + "])");
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@httpError");
        }

        /// <summary>
        /// Shared timeout handler, as OnHTTPError with the timeout text.
        /// </summary>
        public static void OnHTTPTimeOut(HTTPRequest request)
        {
            CustomDebug.DebugLogError("[HttpsUtil] [OnHTTPTimeOut] url = " + (request != null ? request.url : null));
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@httpTimeout");
        }
    }
}
