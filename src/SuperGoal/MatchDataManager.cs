/*
 * Requests match data and decodes the protobuf replies, passing each result on without storing
 * anything here. Team players are fetched over HTTPS POST and come back through a private
 * callback. Cases and stats are requested over the WebSocket worker, and their replies arrive
 * later in the public (opcode, buf) handlers. Replies to requests go to DRAROVOMatchDataManager,
 * while pushed change notifications go to MatchPageManager.
 */
namespace SuperGoal
{
    using System.Runtime.CompilerServices;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using Ucss;
    using XLua;

    [Hotfix(HotfixFlag.Stateless)]
    public class MatchDataManager : MgrSingleton<MatchDataManager>
    {
        private const string playerInfoAddr = "/api/statistic/matchrelation/team/players";

        /// <summary>
        /// Builds the request from the current user id, the current language and the given match,
        /// then posts it without waiting. Success goes to GetMatchTeamPlayersResponseCallback, and
        /// errors and timeouts go to HttpsUtil's shared handlers.
        /// </summary>
        public void GetMatchTeamPlayers(long matchID)
        {
            GetMatchTeamPlayersRequest data = new GetMatchTeamPlayersRequest {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
                MatchID = matchID
            };
            byte[] query = HttpsUtil.PackEvenlope<GetMatchTeamPlayersRequest>(data);
            // The address is HttpsUtil.PreUrl with the path appended directly, so PreUrl must not
            // end in a slash if a doubled slash would matter.
            string reqUrl = string.Format("{0}{1}", HttpsUtil.PreUrl, "/api/statistic/matchrelation/team/players");
            Ucss.UCSS.HTTP.PostBytesDetail(reqUrl, query, HttpsUtil.HEARD_HTTPS, new EventHandlerHTTPBytes(this.GetMatchTeamPlayersResponseCallback), new EventHandlerServiceErrorDetail(HttpsUtil.OnHTTPError), new EventHandlerServiceTimeOutDetail(HttpsUtil.OnHTTPTimeOut), 0);
        }

        /// <summary>
        /// Socket handlers share the (opcode, buf) signature. The opcode is not read here, and the
        /// reply's MatchID is passed on for DRAROVOMatchDataManager to use.
        /// </summary>
        public void HandleMatchCaseStats(string opcode, byte[] buf)
        {
            GetMatchCaseStatsResponse response = ProtobufConvert.DeserializeObjectByte<GetMatchCaseStatsResponse>(buf);
            MgrSingleton<DRAROVOMatchDataManager>.instance.UpdateCaseStatsData(response.MatchID, response.Cases, response.Stats);
        }

        public void HandleMatchCases(string opcode, byte[] buf)
        {
            GetMatchCasesResponse response = ProtobufConvert.DeserializeObjectByte<GetMatchCasesResponse>(buf);
            MgrSingleton<DRAROVOMatchDataManager>.instance.UpdateCasesData(response.MatchID, response.Cases);
        }

        public void HandleMatchStats(string opcode, byte[] buf)
        {
            GetMatchStatsResponse response = ProtobufConvert.DeserializeObjectByte<GetMatchStatsResponse>(buf);
            MgrSingleton<DRAROVOMatchDataManager>.instance.UpdateStatsData(response.MatchID, response.Stats);
        }

        /// <summary>
        /// These three requests differ only in message type: each carries the match id and language
        /// but no user id. Each returns nothing, since the reply arrives asynchronously through the
        /// WebSocket worker.
        /// </summary>
        public void RequestForMatchCases(long matchId)
        {
            GetMatchCasesRequest request = new GetMatchCasesRequest {
                MatchID = matchId,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
        }

        public void RequestForMatchCasesStats(long matchId)
        {
            GetMatchCaseStatsRequest request = new GetMatchCaseStatsRequest {
                MatchID = matchId,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
        }

        public void RequestForMatchStats(long matchId)
        {
            GetMatchStatsRequest request = new GetMatchStatsRequest {
                MatchID = matchId,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType()
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
        }

        private void GetMatchTeamPlayersResponseCallback(byte[] data, string transactionId)
        {
            // A reply that decodes to null is only logged, and the previously stored player lists
            // stay as they were.
            GetMatchTeamPlayersResponse response = ProtobufConvert.DeserializeObjectByte<GetMatchTeamPlayersResponse>(data, false);
            if (response == null)
            {
                CustomDebug.DebugLogError("response of get match team players is null");
            }
            else
            {
                // Home and away lists are always passed together in one call, so one cannot be
                // updated without the other.
                MgrSingleton<DRAROVOMatchDataManager>.instance.UpdateTeamPlayersInfo(response.HomeTeamPlayers, response.AwayTeamPlayers);
            }
        }

        /// <summary>
        /// Pushed changes update the open match page through MatchPageManager, not
        /// DRAROVOMatchDataManager.
        /// </summary>
        public void HandleCaseChangedNotification(string opcode, byte[] buf)
        {
            CaseChangedNotification notification = ProtobufConvert.DeserializeObjectByte<CaseChangedNotification>(buf);
            // MatchPageManager.UpdateCurrentCase does not compare this MatchID with the open
            // match. A notification for another match therefore still replaces the current case,
            // and a null Case still triggers a page refresh.
            MgrSingleton<MatchPageManager>.instance.UpdateCurrentCase(notification.MatchID, notification.Case);
        }

        public void HandleStatsChangedNotification(string opcode, byte[] buf)
        {
            StatsChangedNotification notification = ProtobufConvert.DeserializeObjectByte<StatsChangedNotification>(buf);
            // UpdateCurrentStats sends no refresh message, so the new stats show only when the
            // page next reads CurrentStats.
            MgrSingleton<MatchPageManager>.instance.UpdateCurrentStats(notification.MatchID, notification.Stats);
        }
    }
}
