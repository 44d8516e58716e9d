/*
 * Holds the current match's cases, stats and both teams' player lists for the UI. New data
 * replaces each list wholesale, and PageManager is then asked to refresh the pages that show it.
 * Each update copies the incoming elements into the manager's own lists with Clear and AddRange,
 * so the caller's list object is never kept. A null input is logged, except for players, and the
 * previous contents stay in place. The public properties hand out those same internal lists, so
 * readers see every later update without fetching again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SuperGoal;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class DRAROVOMatchDataManager : MgrSingleton<DRAROVOMatchDataManager>
    {
        private List<Case> currentMatchCaseList = new List<Case>();
        private List<Stats> currentMatchStatsList = new List<Stats>();
        private List<TeamPlayer> homeTeamPlayers = new List<TeamPlayer>();
        private List<TeamPlayer> awayTeamPlayers = new List<TeamPlayer>();

        /// <summary>
        /// Set only by UpdateCaseStatsData; the single-list update methods leave it unchanged.
        /// </summary>
        private long matchId;
        public long MatchId
        {
            get { return matchId; }
        }
        public List<Case> CurrentMatchCaseList
        {
            get { return currentMatchCaseList; }
        }
        public List<Stats> CurrentMatchStatsList
        {
            get { return currentMatchStatsList; }
        }
        public List<TeamPlayer> HomeTeamPlayers
        {
            get { return homeTeamPlayers; }
        }
        public List<TeamPlayer> AwayTeamPlayers
        {
            get { return awayTeamPlayers; }
        }

        #region About team rating player
        public Image goalKeeperBG;
        public Image defenderBG;
        public Image midfielderBG;
        public Image attackerBG;
        
        #endregion
        
        
        
        /// <summary>
        /// Takes a full case-and-stats snapshot. matchId is stored before the null checks, so even
        /// a call with both lists null changes MatchId. The cases page is refreshed only when cases
        /// arrive, and the three stats messages go out only when stats arrive. Each message is sent
        /// after its list has been refilled, so the pages read the new data.
        /// </summary>
        public void UpdateCaseStatsData(long matchId, List<Case> caseList, List<Stats> statsList)
        {
            if (caseList == null)
                CustomDebug.DebugLogWarning("case list is null");
            if (statsList == null)
                CustomDebug.DebugLogWarning("stats list is null");

            this.matchId = matchId;

            if (caseList != null)
            {
                currentMatchCaseList.Clear();
                currentMatchCaseList.AddRange(caseList);
                PageManager.instance.refreshPage("MatchDataSummaryPage", "RefreshCases");
            }

            if (statsList != null)
            {
                currentMatchStatsList.Clear();
                currentMatchStatsList.AddRange(statsList);
                PageManager.instance.sendPageMessage("MatchLivePageContent", "refreshFinalScore");
                PageManager.instance.refreshPage("InMatchDataPage", "RefreshStats");
                PageManager.instance.refreshPage("MatchDataSummaryPage", "RefreshStats");
            }
        }

        public void UpdateCasesData(long matchId, List<Case> caseList)
        {
           
            if (caseList == null)
                CustomDebug.DebugLogWarning("case is empty");

            if (caseList != null)
            {
                currentMatchCaseList.Clear();
                currentMatchCaseList.AddRange(caseList);
                PageManager.instance.refreshPage("MatchDataSummaryPage", "RefreshCases");
            }
        }

        public void UpdateStatsData(long matchId, List<Stats> statsList)
        {
            if (statsList == null)
                CustomDebug.DebugLogWarning("stats list is null");

            if (statsList != null)
            {
                currentMatchStatsList.Clear();
                currentMatchStatsList.AddRange(statsList);
                PageManager.instance.sendPageMessage("MatchLivePageContent", "refreshFinalScore");
                PageManager.instance.refreshPage("InMatchDataPage", "RefreshStats");
                PageManager.instance.refreshPage("MatchDataSummaryPage", "RefreshStats");
            }
        }

        /// <summary>
        /// Home and away lists are replaced independently, and a null argument keeps that side's
        /// old players. The lineup page is messaged on every call, even when both arguments are
        /// null.
        /// </summary>
        public void UpdateTeamPlayersInfo(List<TeamPlayer> players1, List<TeamPlayer> players2)
        {
            if (players1 != null)
            {
                homeTeamPlayers.Clear();
                homeTeamPlayers.AddRange(players1);
            }

            if (players2 != null)
            {
                awayTeamPlayers.Clear();
                awayTeamPlayers.AddRange(players2);
            }
            
            PageManager.instance.sendPageMessage("PlayerLineupsPage", "showPlayerLineups");

        }
    }
}
