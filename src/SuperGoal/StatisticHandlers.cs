/*
 * Routes incoming WebSocket statistics and ranking messages to the manager singletons that handle
 * them. The constructor registers one listener per message type with the shared WebSocketWorker,
 * keyed by the message class name. Each callback forwards the opcode and the raw, still-serialized
 * bytes. Match case and stats messages go to MatchDataManager, and ranking messages go to
 * RankingManager, which do the decoding.
 */
using UnityEngine;
using UnityEngine.Events;

namespace SuperGoal
{
    using DRAROVO.GoalOn.Frontend.Protocol;
    using ProtoBuf;
    using XLua;

    /// <summary>
    /// XLua's Hotfix attribute marks the class so its methods can be replaced from Lua at runtime.
    /// </summary>
    [Hotfix]
    public class StatisticHandlers : IHandlers
    {
        /// <summary>
        /// Registration happens as a side effect of construction, so creating a second instance
        /// calls addProtListener again for every message type.
        /// </summary>
        public StatisticHandlers() {
            RegisterHandlers();
        }

        /// <summary>
        /// Keys are typeof(...).Name, the simple class name without namespace; renaming a protocol
        /// class changes the key this listener waits for.
        /// </summary>
        public void RegisterHandlers() {
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(CaseChangedNotification).Name, GetCaseChangedNotification);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(StatsChangedNotification).Name, GetStatsChangedNotification);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetMatchCaseStatsResponse).Name, GetMatchCaseStatsResponseCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetMatchCasesResponse).Name, GetMatchCaseResponseCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(GetMatchStatsResponse).Name, GetMatchStatsResponseCallback);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(UserWinningRanking).Name, GetUserWinningRanking);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(UserTournamentWonRanking).Name, GetUserTournamentWonRanking);
            MgrSingleton<WebSocketWorker>.instance.addProtListener(typeof(UserStakesRanking).Name, GetUserStakesRanking);
        }

        /// <summary>
        /// No decoding here; MatchDataManager receives the opcode and raw buffer and must
        /// deserialize them itself.
        /// </summary>
        void GetMatchCaseStatsResponseCallback(string opcode, byte[] buf)
        {
            MgrSingleton<MatchDataManager>.instance.HandleMatchCaseStats(opcode, buf);
        }

        void GetMatchCaseResponseCallback(string opcode, byte[] buf)
        {
            MgrSingleton<MatchDataManager>.instance.HandleMatchCases(opcode, buf);
        }

        void GetMatchStatsResponseCallback(string opcode, byte[] buf)
        {
            MgrSingleton<MatchDataManager>.instance.HandleMatchStats(opcode, buf);
        }

        void GetCaseChangedNotification(string opcode, byte[] buf)
        {
            MgrSingleton<MatchDataManager>.instance.HandleCaseChangedNotification(opcode, buf);
        }

        void GetStatsChangedNotification(string opcode, byte[] buf)
        {
            MgrSingleton<MatchDataManager>.instance.HandleStatsChangedNotification(opcode, buf);
        }

        /// <summary>
        /// Ranking messages bypass MatchDataManager and go to RankingManager with the same
        /// opcode-and-bytes signature.
        /// </summary>
        void GetUserWinningRanking(string opcode, byte[] buf)
        {
            MgrSingleton<RankingManager>.instance.HandleUserWinningsRanking(opcode, buf);
        }
        void GetUserTournamentWonRanking(string opcode, byte[] buf)
        {
            MgrSingleton<RankingManager>.instance.HandleUserTournamentWonRanking(opcode, buf);
        }
        void GetUserStakesRanking(string opcode, byte[] buf)
        {
            MgrSingleton<RankingManager>.instance.HandleUserStakesRanking(opcode, buf);
        }
    }
}
