/*
 * Holds the state of the open match page: match id, match type, tournament id, the latest case,
 * stats and match data, plus public flags and animation curves that pages read and write directly.
 * MatchDataManager pushes case and stats into it, and UpdateMatchData accepts data only for the id
 * set by InitializeMatchID, so that call must come first. Changes that affect the display send
 * "refreshData" or "RefreshMatchData" to "MatchPage" through PageManager. ClearData resets the
 * per-visit state but keeps mPageType, currentMatchData, isSolo, the chat type and both content
 * states.
 */
namespace SuperGoal
{
    using System.Runtime.CompilerServices;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using UnityEngine;
    using XLua;

    [Hotfix(HotfixFlag.Stateless)]
    public class MatchPageManager : MgrSingleton<MatchPageManager>
    {
        /// <summary>
        /// Starts as world chat, and ClearData does not reset it.
        /// </summary>
        public MatchPageChatType mPageChatType = MatchPageChatType.WorldChat;
        private long matchID;
        private MatchType mPageType;
        public bool IsMatchDateUpdatedInMatchPage;
        public bool IsMatchFinished;
        public bool HasBetted;
        private DRAROVO.GoalOn.Frontend.Protocol.Match currentMatchData;
        public AnimationCurve MoveStartCurve;
        public AnimationCurve MoveLoopCurve;
        public AnimationCurve MoveEndCurve;
        public AnimationCurve ScaleStartCurve;
        public AnimationCurve ScaleLoopCurve;
        public AnimationCurve ScaleEndCurve;
        /// <summary>
        /// Defaults to true and changes only through SetMatchTypeTest, independently of mPageType.
        /// </summary>
        private bool isSolo = true;
        private bool isInMatchPage = false;
        public MatchPageState mPageState = MatchPageState.None;
        public BetTypeContentState overallContentState;
        public BetTypeContentState totalGoalsContentState;
        private Case currentCase;
        private Stats currentStats;
        /// <summary>
        /// -1 marks a tournament id that has not been looked up yet. getCurTournamentId fills it on
        /// demand, and ClearData sets it back to -1.
        /// </summary>
        private long tournamentID = -1L;

        public void ClearData()
        {
            this.currentCase = null;
            this.currentStats = null;
            // With matchID at 0, UpdateMatchData accepts only data whose MatchID is 0 until
            // InitializeMatchID sets the real id.
            this.matchID = 0L;
            this.tournamentID = -1L;
            this.isInMatchPage = false;
            this.HasBetted = false;
            this.mPageState = MatchPageState.None;
            this.IsMatchFinished = false;
            this.IsMatchDateUpdatedInMatchPage = false;
        }

        public void DisplayPushPage()
        {
            // Shows the three account pages again. HidePushPage also hides the solo match list and
            // tournament list, which this method does not restore.
            MgrSingleton<PageManager>.instance.refreshPage("WonHistoryPage", "displayContainer");
            MgrSingleton<PageManager>.instance.refreshPage("AllTransactionPage", "displayContainer");
            MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "displayContainer");
        }

        public void HandleSubscribeGameMarketResponse(DRAROVO.GoalOn.Frontend.Protocol.SubscribeGameMarketResponse response)
        {
            // A reply that reports not subscribed triggers a fresh subscribe request for the same
            // match. A subscribed reply needs no action.
            if (!response.IsSubscribed)
            {
                MgrSingleton<MatchRequest>.instance.RequestSubscribeGameMarket(response.MatchID);
            }
        }

        public void HidePushPage()
        {
            MgrSingleton<PageManager>.instance.refreshPage("SoloMatchListPage", "hideSoloMatchListPage");
            // The tournament list is hidden through sendPageMessage with an empty argument array,
            // unlike the other pages, which use refreshPage.
            MgrSingleton<PageManager>.instance.sendPageMessage("TournamentListPage", "hideTournamentListPage", new object[0]);
            MgrSingleton<PageManager>.instance.refreshPage("WonHistoryPage", "hideContainer");
            MgrSingleton<PageManager>.instance.refreshPage("AllTransactionPage", "hideContainer");
            MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "hideContainer");
        }

        public void InitializeMatchID(long matchId)
        {
            this.matchID = matchId;
        }

        public void SetIsInMatchPage(bool isIn)
        {
            this.isInMatchPage = isIn;
        }

        public void SetMatchType(MatchType type)
        {
            // The match type maps to a broadcast type: Global to Global, SinglePlayer to Match,
            // and every other value to Tournament. Only mPageType is stored, so tournamentID is
            // left for getCurTournamentId to resolve.
            this.mPageType = type;
            if (this.mPageType == MatchType.Global)
            {
                MgrSingleton<DRAROVOBroadcastManager>.instance.UpdateCurrentBroadcastType(BroadcastType.Global);
            }
            else if (this.mPageType == MatchType.SinglePlayer)
            {
                MgrSingleton<DRAROVOBroadcastManager>.instance.UpdateCurrentBroadcastType(BroadcastType.Match);
            }
            else
            {
                MgrSingleton<DRAROVOBroadcastManager>.instance.UpdateCurrentBroadcastType(BroadcastType.Tournament);
            }
        }

        public void SetMatchTypeTest(bool solo)
        {
            this.isSolo = solo;
        }

        public void SetTournamentIDFromHistory(long tournamentID)
        {
            this.tournamentID = tournamentID;
        }

        public void UpdateCurrentCase(long matchId, Case currentCase)
        {
            // A null case keeps the previous one, but the page is still told to refresh. matchId
            // is not compared with the open match.
            if (currentCase != null)
            {
                this.currentCase = currentCase;
            }
            MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "refreshData", new object[0]);
        }

        public void UpdateCurrentStats(long matchId, Stats currentStats)
        {
            // Only a non-null value replaces the stored stats, and no refresh is sent.
            if (currentStats != null)
            {
                this.currentStats = currentStats;
            }
        }

        public void UpdateMatchData(DRAROVO.GoalOn.Frontend.Protocol.Match matchData)
        {
            if (matchData != null)
            {
                // Data for any other match is dropped silently. For example, with matchID 42, data
                // for match 43 changes nothing and sends no message.
                if (this.matchID == matchData.MatchID)
                {
                    this.currentMatchData = matchData;
                    MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "RefreshMatchData", new object[0]);
                }
            }
            else
            {
                CustomDebug.DebugLogError("[MatchPageManager - UpdateMatchData] match data is not ready.");
            }
        }

        public DRAROVO.GoalOn.Frontend.Protocol.Case CurrentCase
        {
            get
            {
                return this.currentCase;
            }
        }

        public DRAROVO.GoalOn.Frontend.Protocol.Stats CurrentStats
        {
            get
            {
                return this.currentStats;
            }
        }

        public bool IsSolo
        {
            get
            {
                return this.isSolo;
            }
        }

        public bool IsInMatchPage
        {
            get
            {
                return this.isInMatchPage;
            }
        }

        public DRAROVO.GoalOn.Frontend.Protocol.Match CurrentMatchData
        {
            get
            {
                return this.currentMatchData;
            }
        }

        public long MatchID
        {
            get
            {
                return this.matchID;
            }
        }

        public MatchType MatchType
        {
            get
            {
                return this.mPageType;
            }
        }

        /// <summary>
        /// Global and SinglePlayer matches always report 0. Otherwise the cached id is used, and it
        /// is refilled from DRAROVOTournamentManager when it is 0 or less, for example -1 after
        /// ClearData. If that also gives 0, the next call asks again.
        /// </summary>
        public long getCurTournamentId()
        {
            if ((this.mPageType == MatchType.Global) || (this.mPageType == MatchType.SinglePlayer))
            {
                return 0L;
            }
            // A positive id set by SetTournamentIDFromHistory is kept and takes precedence over
            // the tournament manager's value until ClearData resets it to -1.
            if (this.tournamentID <= 0L)
            {
                this.tournamentID = MgrSingleton<DRAROVOTournamentManager>.instance.TournamentID;
            }
            return this.tournamentID;
        }

        public enum MatchPageChatType
        {
            WorldChat = 1,
            TournamentChat = 2
        }

        /// <summary>
        /// ClearData returns the state to None. The other values are set from outside through the
        /// public field.
        /// </summary>
        public enum MatchPageState
        {
            None,
            Betting,
            Cashout,
            Closed
        }
    }
}
