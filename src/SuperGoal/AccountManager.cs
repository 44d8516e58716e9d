/*
 * Sends account-related requests to the server and stores what comes back in other manager
 * singletons. Each request is filled with the current user ID from DRAROVOUserManager, and often
 * the language type, then sent over WebSocketWorker. The matching Retrieve or Handle method takes
 * an opcode and a byte buffer, deserializes the protobuf response, and hands the data to
 * DRAROVOAccountManager, PositionManager or DRAROVOAchievementManager. Package props and
 * experience logs are instead posted over HTTP as an envelope, with a callback method in this
 * class. Requests that push a loading page rely on their handler to pop it, so each such request
 * and handler must stay paired.
 */
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using Ucss;
using static SuperGoal.CustomDebug;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Marks the class for XLua hotfix injection with the stateless flag, so its methods can be
    /// replaced from Lua at runtime.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class AccountManager : MgrSingleton<AccountManager>
    {

        #region getAccount info

        public AccountManager()
        {
            
        }


        /// <summary>
        /// Fires the request without showing a loading page; RetrieveAccountInfo decodes the
        /// matching GetAccountResponse.
        /// </summary>
        public void GetAccountInfo()
        {
            GetAccountRequest request = new GetAccountRequest();
            request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
           
            // Passes an empty string as the second argument, where most requests in this class
            // pass "authorization".
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, string.Empty, false);
        }

        public void RetrieveAccountInfo(String opcode, byte[] buf)
        {
            // The whole Account object from the response replaces the cached account.
            GetAccountResponse rsp = ProtobufConvert.DeserializeObjectByte<GetAccountResponse>(buf);

            //将所获取的account数据缓存下来
            MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(rsp.Account);
        }
        #endregion
        #region Tournament ticket
        /// <summary>
        /// matchID defaults to 0 when omitted. The reward type is always TournamentTicket here.
        /// </summary>
        public void GetTournamentTicket(long matchID = 0)
        {
            GetTournamentTicketRequest req = new GetTournamentTicketRequest();
            req.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            req.MatchID = matchID;
            req.RewardType = IncentiveRewardType.TournamentTicket;
            req.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            // The loading page stays up until HandleGetTournamentTicketResponse pops it.
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(req, "authorization", false);
        }

        /// <summary>
        /// Unlike the other handlers, this one receives an already deserialized response object
        /// instead of a byte buffer.
        /// </summary>
        public void HandleGetTournamentTicketResponse(GetTournamentTicketResponse response)
        {
            // Pops before the null check, so the loading page closes even when the response is
            // null.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            if (response != null)
            {
                // Stores the ticket total from the response in DRAROVOAccountManager.
                MgrSingleton<DRAROVOAccountManager>.instance.SetTotalTickets(response.Tickets);
            }
        }
        #endregion
        #region GetPositions
        public void GetPositions()
        {
            GetPositionsRequest req = new GetPositionsRequest();
            req.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            // Passes null as the second argument and shows no loading page.
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(req, null, false);

        }

        public void RetrievePositions(string opcode,byte[] buf)
        {
            var response = ProtobufConvert.DeserializeObjectByte<GetPositionsResponse>(buf);
            // The whole response object is forwarded, not a single field of it.
            MgrSingleton<PositionManager>.instance.SetPositionData(response);
        }

        #endregion
        #region achievement
        public void GetAchievementRequest()
        {
            GetAchievementRequest request = new GetAchievementRequest();
            request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
        }

        /// <summary>
        /// A null response leaves the cached achievement unchanged.
        /// </summary>
        public void RetrieveAchievement(string opcode,byte[] buf)
        {
            GetAchievementResponse rsp = ProtobufConvert.DeserializeObjectByte<GetAchievementResponse>(buf);

            if (rsp != null)
            {
                MgrSingleton<DRAROVOAccountManager>.instance.SetAchievement(rsp.Achievement);
            }
        }
        #endregion
        #region Tickets
        /// <summary>
        /// Goes over HTTP rather than the WebSocket. Success is routed to
        /// GetTournamentTicketResponseCallback, which decodes a GetPackagePropsResponse. Errors and
        /// timeouts go to the shared handlers in HttpsUtil.
        /// </summary>
        public void GetPackageProps(int propType)
        {
            // The loading page is pushed before the request is built, and the success callback
            // pops it.
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
            GetPackagePropsRequest req = new GetPackagePropsRequest();
            req.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            req.ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            req.PropType = propType;
            // The request is wrapped by HttpsUtil.PackEvenlope before posting, and the resulting
            // bytes are the POST body.
            Byte[] mHttpsData = HttpsUtil.PackEvenlope(req);
            UCSS.HTTP.PostBytesDetail(HttpsUtil.GetPackagePropsRequestUrl, mHttpsData, HttpsUtil.HEARD_HTTPS, GetTournamentTicketResponseCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }

        /// <summary>
        /// Despite its name, this is the HTTP success callback for GetPackageProps. The
        /// transactionId parameter is not used.
        /// </summary>
        public void GetTournamentTicketResponseCallback(byte[] data, string transactionId)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            // Passes false as the second argument here and in the experience log callback, unlike
            // the WebSocket handlers, which use the one-argument overload.
            GetPackagePropsResponse rep = ProtobufConvert.DeserializeObjectByte<GetPackagePropsResponse>(data, false);
            if (rep != null)
            {
                // Stores the list of props from the response in DRAROVOAccountManager.
                MgrSingleton<DRAROVOAccountManager>.instance.SetPackageProp(rep.Props);
            }
        }
        #endregion
        #region usertransactionsummary
        public void RequestUserTransactionSummary()
        {
            UserTransactionSummaryRequest request = new UserTransactionSummaryRequest();
            request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            // Asks for records from 1 up to int.MaxValue, so the range has no practical upper
            // bound and every record from the first onward is requested.
            request.RecordStart = 1;
            request.RecordEnd = int.MaxValue;
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
        }


        public void HandleUserTransactionSummaryResponse(string opcode, byte[] buf)
        {
            UserTransactionSummaryResponse rsp =
                ProtobufConvert.DeserializeObjectByte<UserTransactionSummaryResponse>(buf);
            // The response is passed on whole, and DRAROVOAccountManager does the interpreting.
            MgrSingleton<DRAROVOAccountManager>.instance.HandleUserTransactionSummary(rsp);
        }
        #endregion
        #region 请求玩家升级要

        public void GetUserLevelSettings(int userLevel)
        {
            GetUserLevelSettingsRequest req = new GetUserLevelSettingsRequest();
            req.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            req.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            // The caller picks the level whose settings are requested; it need not be the user's
            // current level.
            req.UserLevel = userLevel;
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(req, "authorization", false);
        }

        public void RetrieveUserLevelSettings(string opcode,byte[] buf)
        {
            GetUserLevelSettingsResponse rep = ProtobufConvert.DeserializeObjectByte<GetUserLevelSettingsResponse>(buf);
            // A null response is logged and dropped, so the previously stored settings stay in
            // place.
            if (rep == null)
            {
                DebugLogError.Invoke("response of get user level settings response is null");
                return;
            }

            // Despite the Get prefix, this call hands the received settings to
            // DRAROVOAccountManager.
            MgrSingleton<DRAROVOAccountManager>.instance.GetCurrentUserLevelSettings(rep.Settings);
        }

        public void ClaimUserLevelProps()
        {
            ClaimUserLevelPropsRequest req = new ClaimUserLevelPropsRequest();
            req.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            req.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(req, "authorization", false);
            // The loading page is pushed after sending. RetrieveClaimedUserLevelProps pops it as
            // its first step.
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
        }

        public void RetrieveClaimedUserLevelProps(string opcode,byte[] buf)
        {
            // Pops before any early return, so a null response still clears the loading page.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            ClaimUserLevelPropsResponse rep = ProtobufConvert.DeserializeObjectByte<ClaimUserLevelPropsResponse>(buf);
            if (rep == null)
            {
                DebugLogError.Invoke("response of claim user level props response is null");
                return;
            }
            // An error code of 0 takes the success path. Any other value is shown through
            // ErrorCodeManager and no cached data is touched.
            if (Convert.ToInt32(rep.ErrorCode) == 0)
            {
                MgrSingleton<DRAROVOAccountManager>.instance.GetClaimedUserLevelProps(rep.ClaimedLevelProps);
                // Account and Achievement are optional in the response, and only non-null ones
                // replace the cached values. With Account set and Achievement null, only the
                // account is updated.
                if (rep.Account != null)
                {
                    MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(rep.Account);
                }
                if (rep.Achievement != null)
                {
                    MgrSingleton<DRAROVOAccountManager>.instance.SetAchievement(rep.Achievement);
                }
            }
            else
            {
                // Passes the error code as an int together with 2f.
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)rep.ErrorCode, 2f);
            }
            
        }
        #endregion
        #region tutorial level upgrade

        /// <summary>
        /// Shares the request-and-loading-page pattern of ClaimUserLevelProps, with the level
        /// supplied by the caller.
        /// </summary>
        public void UpgradeLevelOfTutorial(int userLevel)
        {
            var req = new TutorialLevelUpgradeRequest();
            req.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            req.UserLevel = userLevel;
            req.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(req, "authorization", false);
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
        }

        /// <summary>
        /// On success, updates the same claimed props, account and achievement data as
        /// RetrieveClaimedUserLevelProps.
        /// </summary>
        public void RetrieveTutorialUpgradeInfo(string opcode,byte[] buf)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            var rep = ProtobufConvert.DeserializeObjectByte<TutorialLevelUpgradeResponse>(buf);
            if (rep == null)
            {
                DebugLogError.Invoke("response of tutorial level upgrade is null");
                return;
            }

            if (Convert.ToInt32(rep.ErrorCode) == 0)
            {
                MgrSingleton<DRAROVOAccountManager>.instance.GetClaimedUserLevelProps(rep.ClaimedLevelProps);
                if (rep.Account != null)
                {
                    MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(rep.Account);
                }
                if (rep.Achievement != null)
                {
                    MgrSingleton<DRAROVOAccountManager>.instance.SetAchievement(rep.Achievement);
                }
                
            }
            else
            {
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)rep.ErrorCode, 2f);
                // Besides showing the error, the failure branch sends "closePage" with no
                // arguments to NewUserGuidePage.
                MgrSingleton<PageManager>.instance.sendPageMessage("NewUserGuidePage", "closePage", new object[0]);
            }
        }
        #endregion
        #region get tutorial mission
        /// <summary>
        /// 获取新手引导任务
        /// </summary>
        public void GetTutorialMission(int missionType)
        {
            var req = new GetTutorialMissionRequest();
            req.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            // missionType is sent to the server exactly as the caller passes it.
            req.MissionType = missionType;
            req.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(req, "authorization", false);
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
        }

        public void RetrieveTutorialMission(string opcode, byte[] buf)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            var rep = ProtobufConvert.DeserializeObjectByte<GetTutorialMissionResponse>(buf);
            // A null response is logged and dropped after the loading page has already been
            // popped.
            if (rep == null)
            {
                DebugLogError.Invoke("rsp of get tutorial mission reponse is null");
                return;
            }
            // Hands the returned mission to DRAROVOAccountManager.GetTutorialMission.
            MgrSingleton<DRAROVOAccountManager>.instance.GetTutorialMission(rep.Mission);
        }

        /// <summary>
        /// 完成新手引导任务（领取奖励）
        /// </summary>
        public void CompleteTutorialMission(int missionID)
        {
            var req = new CompleteTutorialMissionRequest();
            req.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            // The caller supplies the ID of the mission to complete.
            req.MissionID = missionID;
            req.Language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(req, "authorization", false);
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
        }

        public void RetrieveCompletedTutorialMissionInfo(string opcode,byte[] buf)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            var rep = ProtobufConvert.DeserializeObjectByte<CompleteTutorialMissionResponse>(buf);
            if (rep == null)
            {
                DebugLogError.Invoke("response of complete tutorial missiong is null");
                return;
            }

            // On success, the claimed props are stored first. Mission, Account and Achievement
            // each replace cached data only when present.
            if (Convert.ToInt32(rep.ErrorCode) == 0)
            {
                MgrSingleton<DRAROVOAccountManager>.instance.GetClaimedMissionProps(rep.ClaimedProps);
                if (rep.Mission != null)
                {
                    MgrSingleton<DRAROVOAccountManager>.instance.GetTutorialMission(rep.Mission);
                }
                if (rep.Account != null)
                {
                    MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(rep.Account);
                }
                if (rep.Achievement != null)
                {
                    MgrSingleton<DRAROVOAccountManager>.instance.SetAchievement(rep.Achievement);
                }
                // Sent only after the caches above are updated, so a page that reads them on this
                // message sees the new values.
                MgrSingleton<PageManager>.instance.sendPageMessage("TaskPage", "claimTutorialSuccess", new object[0]);
            }
            else
            {
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)rep.ErrorCode, 2f);
            }
        }
        #endregion

        #region props changed message
        /// <summary>
        /// Handles a server-pushed message that has no matching request in this class. A null
        /// message is ignored.
        /// </summary>
        public void HandlePropsChangedMessage(string opcode, byte[] buf)
        {
            var msg = ProtobufConvert.DeserializeObjectByte<PropsChangedMessage>(buf);
            if (msg != null)
            {
                // The whole message is passed to UpdatePackageProp, a different method from the
                // SetPackageProp used for full package responses.
                MgrSingleton<DRAROVOAccountManager>.instance.UpdatePackageProp(msg);
            }
        }
        #endregion

        #region get user experience log
        /// <summary>
        /// Path appended to HttpsUtil.PreUrl to form the experience log endpoint.
        /// </summary>
        private const string expLogAddress = "/api/achievement/experience/logs";
        /// <summary>
        /// Posts over HTTP without a loading page. operationType and accountDate are copied into
        /// the request unchanged.
        /// </summary>
        public void GetUserExperienceLog(int operationType,long accountDate)
        {
            GetExperienceLogRequest req = new GetExperienceLogRequest();
            req.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
            req.OperationType = operationType;
            req.AccountDate = accountDate;
            var evenlope = HttpsUtil.PackEvenlope(req);
            // Joins HttpsUtil.PreUrl and the path with no separator added between them.
            string url = string.Format("{0}{1}", HttpsUtil.PreUrl, expLogAddress);
            // Here GetExperienceLogRequest names the private callback method below, not the
            // request type with the same name used above.
            UCSS.HTTP.PostBytesDetail(url, evenlope, HttpsUtil.HEARD_HTTPS, GetExperienceLogRequest, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }

        /// <summary>
        /// Success callback for GetUserExperienceLog. A null response is logged and ignored, and
        /// the logs otherwise go to DRAROVOAchievementManager.
        /// </summary>
        private void GetExperienceLogRequest(byte[] data,string transactionId)
        {
            var rep = ProtobufConvert.DeserializeObjectByte<GetExperienceLogResponse>(data, false);
            if (rep == null)
            {
                DebugLogError.Invoke("response of get experience log is null");
                return;
            }
            MgrSingleton<DRAROVOAchievementManager>.instance.GetTodayExperienceSummaryLog(rep.Logs);
        }
        #endregion
    }
}
