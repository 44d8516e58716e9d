/*
 * Sends the roulette requests to the server as HTTPS POSTs and routes each reply to the incentive
 * and roulette managers. Each public method builds a request carrying the current user ID (most
 * also carry the language). It wraps the request with HttpsUtil.PackEvenlope, fills a URL template
 * with HttpsUtil.PreUrl and an action segment, and posts it with a typed callback. Callbacks
 * deserialize the bytes, log and stop on a null result, and otherwise pass the fields to
 * DRAROVOIncentivesManager. The two claim requests have their own failure handlers, which flag a
 * page and show a prompt.
 */
using System;
using UnityEngine;
using Ucss;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// 奖池管理器（目前只有幸运转盘连接服务器）
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class RouletteManager : Singleton<RouletteManager>
    {
        #region REST API
        /// <summary>
        /// Template where {0} is the action segment and {1} is the URL prefix; e.g. string.Format
        /// with "user" and PreUrl P gives P/api/achievement/roulette/user. Arguments go in the
        /// opposite order from fortuneAddr.
        /// </summary>
        private string interfaceAddress = "{1}/api/achievement/roulette/{0}";

        /// <summary>
        /// 奖池需要进行特殊处理，需要主动获取奖池内容
        /// </summary>
        private bool isRoulettePrizeSet = false;

        /// <summary>
        /// 获取用户当前的奖池
        /// </summary>
        public void RequestGetUserRoulette()
        {
            GetUserRouletteRequest getUserRoulette = new GetUserRouletteRequest();
            getUserRoulette.UserID = DRAROVOUserManager.instance.UserID;
            var packedData = HttpsUtil.PackEvenlope(getUserRoulette);

            // Requests the user's current roulette; the reply in GetUserRouletteRequestCallback
            // drives the follow-up info request.
            string url = string.Format(interfaceAddress, "user", HttpsUtil.PreUrl);

            // Timeout argument is 0 here, unlike the claim and fortune requests; failures go to
            // the shared HttpsUtil error and timeout handlers rather than the claim-specific ones.
            UCSS.HTTP.PostBytesDetail(url, packedData, HttpsUtil.HEARD_HTTPS,
                GetUserRouletteRequestCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }

        /// <summary>
        /// 获取Roulette返回数据回调
        /// </summary>
        /// <param name="data"></param>
        private void GetUserRouletteRequestCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[GetUserRouletteRequest] get response");
            GetUserRouletteResponse response = data.DeserializeObjectByte<GetUserRouletteResponse>();

            // A null result from DeserializeObjectByte is only logged; no follow-up request is
            // sent and no manager is updated.
            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of GetUserRouletteResponse is null.", System.DateTime.Now);
                return;
            }

            // Starts a second request for the returned roulette's items, whose result is applied
            // later through GetRouletteRequestCallback. The claim timing and chances from this
            // reply are applied right away, independently of that request.
            RequestRoulette(response.RouletteID);
            DRAROVOIncentivesManager.instance.UpdateRouletteClaimableInfo(
                response.RouletteID,
                response.LastClaimTime,
                response.NextClaimTime,
                response.IsClaimable,
                response.DailyChances);
            // 根据返回的奖池更新客户端
            DRAROVORouletteManager.instance.GetCurrentRouletteLevel(response.RouletteLevel);
        }


        /// <summary>
        /// 获取转盘信息
        /// </summary>
        /// <param name="rouletteID"></param>
        public void RequestRoulette(Int32 rouletteID)
        {
            GetRouletteRequest getRouletteReq = new GetRouletteRequest();
            getRouletteReq.UserID = DRAROVOUserManager.instance.UserID;
            getRouletteReq.RouletteID = rouletteID;
            // Language is sent so the server can return item data for the client's current
            // language.
            getRouletteReq.Language = LanguageController.instance.GetLanguageType();
            var packedData = HttpsUtil.PackEvenlope(getRouletteReq);

            string url = string.Format(interfaceAddress, "info", HttpsUtil.PreUrl);

            UCSS.HTTP.PostBytesDetail(url, packedData, HttpsUtil.HEARD_HTTPS,
                                 GetRouletteRequestCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }


        /// <summary>
        /// 获取Roulette返回数据回调
        /// </summary>
        /// <param name="data"></param>
        private void GetRouletteRequestCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[GetRouletteRequest] get response");
            GetRouletteResponse response = data.DeserializeObjectByte<GetRouletteResponse>();

            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of GetRouletteResponse is null", System.DateTime.Now);
                return;
            }

            // Only the item list is taken from this response and handed to the incentives manager.
            DRAROVOIncentivesManager.instance.UpdateRouletteInfo(response.Items);
        }

        /// <summary>
        /// 上传客户端轮盘的结果
        /// </summary>
        /// <param name="rouletteID"></param>
        public void ClaimRoulette(Int32 rouletteID)
        {
            ClaimRouletteRequest claimRouletteReq = new ClaimRouletteRequest();
            claimRouletteReq.UserID = DRAROVOUserManager.instance.UserID;
            claimRouletteReq.RouletteID = rouletteID;
            claimRouletteReq.Language = LanguageController.instance.GetLanguageType();
            var packedData = HttpsUtil.PackEvenlope(claimRouletteReq);

            // Resolves to PreUrl/api/achievement/roulette/claim.
            string url = string.Format(interfaceAddress, "claim", HttpsUtil.PreUrl);

            // Uses the claim-specific error and timeout handlers so the LuckWheelPage is told
            // about the failure, and a timeout of defaultTimeoutDuration (20).
            UCSS.HTTP.PostBytesDetail(url, packedData, HttpsUtil.HEARD_HTTPS,
                                 ClaimRouletteResponseCallback, OnHTTPError_Claim, OnHTTPTimeOut_Claim, defaultTimeoutDuration);

        }

        /// <summary>
        /// Receives the server's claim outcome and forwards it with no checks of its own. The
        /// server's ErrorCode is forwarded, not inspected here, so only transport failures reach
        /// OnHTTPError_Claim or OnHTTPTimeOut_Claim.
        /// </summary>
        private void ClaimRouletteResponseCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[ClaimRouletteRequest] get response");
            ClaimRouletteResponse response = data.DeserializeObjectByte<ClaimRouletteResponse>();

            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of ClaimRouletteResponse is null", System.DateTime.Now);
                return;
            }
            // Passes the prize (type, wheel position, amount, name), the updated claim timing and
            // chances, and Account, all taken straight from the response.
            DRAROVOIncentivesManager.instance.UpdateRouletteClaimedResult(
                response.RouletteID,
                response.ErrorCode,
                response.ClaimedPropType,
                response.ClaimedItemPosition,
                response.ClaimedPropAmount,
                response.ClaimedPropName,
                response.LastClaimTime,
                response.NextClaimTime,
                response.IsClaimable,
                response.DailyChances,
                response.Account);

        }
        #endregion

        #region FORTUNE ROULETTES

        /// <summary>
        /// Here {0} is the URL prefix and {1} the action segment; e.g. "roulettes" gives
        /// PreUrl/api/achievement/roulette/fortune/roulettes.
        /// </summary>
        string fortuneAddr = "{0}/api/achievement/roulette/fortune/{1}";

        /// <summary>
        /// 超时设置
        /// </summary>
        private int defaultTimeoutDuration = 20;

        /// <summary>
        /// 获取幸运转盘数据
        /// </summary>
        public void GetFortuneRoulettes()
        {
            GetFortuneRoulettesRequest getFortuneRoulettes = new GetFortuneRoulettesRequest();
            getFortuneRoulettes.UserID = DRAROVOUserManager.instance.UserID;
            getFortuneRoulettes.Language = LanguageController.instance.GetLanguageType();
            var packedData = HttpsUtil.PackEvenlope(getFortuneRoulettes);

            string url = string.Format(fortuneAddr, HttpsUtil.PreUrl, "roulettes"); ;

            // The loading page pushed here is popped in GetFortuneRouletteResponseCallback;
            // failures use the shared HttpsUtil handlers.
            PageManager.instance.PushLoadingPage(30);

            UCSS.HTTP.PostBytesDetail(url, packedData, HttpsUtil.HEARD_HTTPS,
                                 GetFortuneRouletteResponseCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, defaultTimeoutDuration);

        }

        private void GetFortuneRouletteResponseCallback(byte[] data, string transactionId)
        {
            CustomDebug.DebugLogWarning("[GetFortuneRoulettesRequest] get response");

            // Pops the loading page before deserializing, so it is removed even when the response
            // turns out null.
            PageManager.instance.PopLoadingPage();

            GetFortuneRoulettesResponse response = data.DeserializeObjectByte<GetFortuneRoulettesResponse>();

            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("[RouletteManager ClaimFortuneRouletteResponseCallback ] {0} - response of GetFortuneRoulettesResponse is null", System.DateTime.Now);
                return;
            }
            // The whole list of fortune roulettes goes to the incentives manager unchanged.
            DRAROVOIncentivesManager.instance.GetFortuneRoulettes(response.Roulettes);

        }



        /// <summary>
        /// 领取幸运转盘奖励
        /// </summary>
        public void ClaimFortuneRoulette(int rouletteID)
        {
            ClaimFortuneRouletteRequest claimFortuneRoulette = new ClaimFortuneRouletteRequest();
            claimFortuneRoulette.UserID = DRAROVOUserManager.instance.UserID;
            claimFortuneRoulette.RouletteID = rouletteID;
            claimFortuneRoulette.Language = LanguageController.instance.GetLanguageType();
            var packedData = HttpsUtil.PackEvenlope(claimFortuneRoulette);

            // Resolves to PreUrl/api/achievement/roulette/fortune/claim.
            string url = string.Format(fortuneAddr, HttpsUtil.PreUrl, "claim"); ;

            // Failures go to the fortune-claim handlers, which flag DiamondObtainPage rather than
            // LuckWheelPage.
            UCSS.HTTP.PostBytesDetail(url, packedData, HttpsUtil.HEARD_HTTPS,
                                 ClaimFortuneRouletteCallback, OnHTTPError_FortuneClaim, OnHTTPTimeOut_FortuneClaim, defaultTimeoutDuration);
        }

        /// <summary>
        /// On success this path touches no page directly;
        /// DRAROVOIncentivesManager.GetClaimFortuneResult receives the whole response object.
        /// </summary>
        private void ClaimFortuneRouletteCallback(byte[] data, string transactionId)
        {
            var response = data.DeserializeObjectByte<ClaimFortuneRouletteResponse>();

            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of ClaimRouletteResponse is null", System.DateTime.Now);
                return;
            }
            DRAROVOIncentivesManager.instance.GetClaimFortuneResult(response);

        }

        private void OnHTTPError_Claim(string error, HTTPRequest request)
        {
            CustomDebug.DebugLogError("[Global] [OnHTTPError] [ClaimRouletteRequest] error = " + error + " (url [" + request.url + "])");

            PageManager.instance.sendPageMessage("LuckWheelPage", "setClaimError", true);

            PageManager.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@httpError", 0,
                        confimBtnTxt: "@confirm", cancelBtnTxt: string.Empty, haveTwoButton: false, cancelAction: null, confirmAction: HandleHttpException);
        }

        private void OnHTTPTimeOut_Claim(HTTPRequest request)
        {
            CustomDebug.DebugLogError("[Global] [OnHTTPTimeOut] [ClaimRouletteRequest] url = " + request.url);

            PageManager.instance.sendPageMessage("LuckWheelPage", "setClaimError", true);
            PageManager.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@httpTimeout", 0,
                                    confimBtnTxt: "@confirm", cancelBtnTxt: string.Empty, haveTwoButton: false, cancelAction: null, confirmAction: HandleHttpException);
        }

        private void OnHTTPError_FortuneClaim(string error, HTTPRequest request)
        {
            CustomDebug.DebugLogError("[Global] [OnHTTPError] [ClaimFortuneRouletteRequest] error = " + error + " (url [" + request.url + "])");

            PageManager.instance.sendPageMessage("DiamondObtainPage", "setClaimError", true);

            PageManager.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@httpError", 0,
                                           confimBtnTxt: "@confirm", cancelBtnTxt: string.Empty, haveTwoButton: false, cancelAction: null, confirmAction: HandleHttpException);
        }

        private void OnHTTPTimeOut_FortuneClaim(HTTPRequest request)
        {
            CustomDebug.DebugLogError("[Global] [OnHTTPTimeOut] [ClaimFortuneRouletteRequest] url = " + request.url);

            PageManager.instance.sendPageMessage("DiamondObtainPage", "setClaimError", true);
            PageManager.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@httpTimeout", 0,
                                    confimBtnTxt: "@confirm", cancelBtnTxt: string.Empty, haveTwoButton: false, cancelAction: null, confirmAction: HandleHttpException);
        }

        /// <summary>
        /// Confirm action shared by all four claim failure handlers. It messages both LuckWheelPage
        /// and DiamondObtainPage, whichever claim failed, so each page receives its timed-out
        /// message after any claim error or timeout.
        /// </summary>
        private void HandleHttpException()
        {
            PageManager.instance.sendPageMessage("LuckWheelPage", "ClaimRouletteTimedout");
            PageManager.instance.sendPageMessage("DiamondObtainPage", "claimTimedout");
        }

        #endregion


    }
}
