/*
 * Keeps the client's list of match profiles and sorts it into four grouped views for the solo
 * match list: open matches, finished or cancelled matches, matches the player has bet on, and open
 * hot matches. A full profiles response replaces the list, rebuilds all four groupings, then opens
 * SoloMatchListPage and pops the loading page. A participants response records participant counts
 * and, when one of the three page flags is set, asks for jackpots and profiles. A single-profile
 * notification patches the match in the list and in the existing groups in place, keeps the cached
 * name fields, and passes the change to the pages that show the match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Singleton reached through MgrSingleton&lt;SoloMatchListManager&gt;.instance and marked for
    /// XLua hotfixing. Every grouping it builds maps a string key of CompetitionID, a running group
    /// index and the match date, joined by underscores, to a MatchID-to-Match map.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class SoloMatchListManager : MgrSingleton<SoloMatchListManager>
    {
        #region Variable

        // 存储比赛
        private List<Match> allMatchList = new List<Match>();
        /// <summary>
        /// MatchIDs of the bet-on matches, in the order HandleMyGameMatchMap lays them out: running
        /// first, then the other unfinished ones, then finished.
        /// </summary>
        private List<long> myMatchIDList = new List<long>();

        /// <summary>
        /// These three flags choose what HandleMatchParticipantsResponse does. If any of them is
        /// true, it goes on to request jackpots and match profiles; otherwise it only pops the
        /// loading page.
        /// </summary>
        public bool isInHomePage;
        public bool IsInRankPage;
        public bool IsInInboxPage;

        /// <summary>
        /// Each key looks like CompetitionID_index_date. The index part keeps two separate runs of
        /// the same competition and date apart, and it grows in build order.
        /// </summary>
        private Dictionary<string, Dictionary<long, Match>> notFinishedMatchs = new Dictionary<string, Dictionary<long, Match>>();
        private Dictionary<string, Dictionary<long, Match>> finishedMatchs = new Dictionary<string, Dictionary<long, Match>>();
        private Dictionary<string, Dictionary<long, Match>> myGameMatchs = new Dictionary<string, Dictionary<long, Match>>();
        private Dictionary<string, Dictionary<long, Match>> hotMatchs = new Dictionary<string, Dictionary<long, Match>>();
        /// <summary>
        /// MatchID to participant count, filled from participants responses. Entries are added or
        /// overwritten, but this class never clears them.
        /// </summary>
        private Dictionary<long, long> allMatchParticipants = new Dictionary<long, long>();

        public Dictionary<string, Dictionary<long, Match>> NotFinishedMatchs { get { return notFinishedMatchs; } }
        public Dictionary<string, Dictionary<long, Match>> FinishedMatchs { get { return finishedMatchs; } }
        public Dictionary<string, Dictionary<long, Match>> MyGameMatchs { get { return myGameMatchs; } }
        public Dictionary<string, Dictionary<long, Match>> HotMatchs { get { return hotMatchs; } }
        public Dictionary<long, long> AllMatchParticipants { get { return allMatchParticipants; } }

        /// <summary>
        /// When true, UpdateMatchProfiles also refreshes the TournamentListPage.
        /// </summary>
        private bool isShowMatchListPage = false;

        public bool IsShowMatchListPage { get { return isShowMatchListPage; } }

        public void SetShowMatchListPageValue(bool value)
        {
            isShowMatchListPage = value;
        }

        #endregion

        public SoloMatchListManager()
        {
        }

        // 存储notFinished比赛
        private void HandleNotFinishedMatchMaps()
        {
            // The map is rebuilt from scratch, so groups from a previous list don't survive.
            notFinishedMatchs.Clear();
            int mapIndex = 0;
            //按照赛事归类
            List<Match> sortedList = allMatchList.Where(t => t.State != EventState.EventState_Finished && t.State != EventState.EventState_Cancelled).OrderByDescending(t => t.Weight).ThenBy(t => t.MatchTime).ToList();
            // Only matches that are neither finished nor cancelled, sorted by Weight descending
            // and then MatchTime ascending, so the grouping follows display order.
            for (int i = 0; i < sortedList.Count; i++)
            {
                // A match joins an existing group only when its competition and local date match
                // the group made at the current index, that is, only when it directly follows a
                // match of that group. Example: sorted matches in competitions 5, 5, 7, 5 on one
                // day D give keys 5_1_D, 5_1_D, 7_2_D and 5_3_D, so the last match opens a new
                // group instead of rejoining the first.
                if (notFinishedMatchs.ContainsKey(sortedList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(sortedList[i].MatchTime).ToLocalTime().Date))
                {
                    notFinishedMatchs[sortedList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(sortedList[i].MatchTime).ToLocalTime().Date][sortedList[i].MatchID] = sortedList[i];
                }
                else
                {
                    // The index is incremented before the key is built, so the new group gets an
                    // index that no earlier key used.
                    mapIndex++;
                    Dictionary<long, Match> map = new Dictionary<long, Match>();
                    map[sortedList[i].MatchID] = sortedList[i];
                    notFinishedMatchs[sortedList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(sortedList[i].MatchTime).ToLocalTime().Date] = map;
                }
            }
        }

        // 存储finished比赛
        private void HandleFinishedMatchMaps()
        {
            finishedMatchs.Clear();
            int mapIndex = 0;

            //按照赛事归类
            List<Match> sortedList = allMatchList.Where(t => t.State == EventState.EventState_Finished || t.State == EventState.EventState_Cancelled).OrderByDescending(t => t.MatchTime).ToList();
            // Finished and cancelled matches together, newest MatchTime first. Grouping then works
            // as in HandleNotFinishedMatchMaps.
            for (int i = 0; i < sortedList.Count; i++)
            {
                if (finishedMatchs.ContainsKey(sortedList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(sortedList[i].MatchTime).ToLocalTime().Date))
                {
                    finishedMatchs[sortedList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(sortedList[i].MatchTime).ToLocalTime().Date][sortedList[i].MatchID] = sortedList[i];
                }
                else
                {
                    mapIndex++;
                    Dictionary<long, Match> map = new Dictionary<long, Match>();
                    map[sortedList[i].MatchID] = sortedList[i];
                    finishedMatchs[sortedList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(sortedList[i].MatchTime).ToLocalTime().Date] = map;
                }
            }
        }

        // 存储我的比赛
        public void HandleMyGameMatchMap()
        {
            myGameMatchs.Clear();
            myMatchIDList.Clear();
            List<Match> sortedList = new List<Match>();
            for (int i = 0; i < allMatchList.Count; i++)
            {
                // A match counts as the player's own only when IncentiveManager has a jackpot
                // entry for it with BetFlag equal to 1. Matches without an entry are skipped, so
                // they appear here only once jackpot data for them is present.
                if (MgrSingleton<IncentiveManager>.instance.MatchJackpotMap.ContainsKey(allMatchList[i].MatchID) && MgrSingleton<IncentiveManager>.instance.MatchJackpotMap[allMatchList[i].MatchID].BetFlag == 1)
                {
                    sortedList.Add(allMatchList[i]);
                }
            }
            if (sortedList.Count > 0)
            {
                sortedList = sortedList.OrderByDescending(t => t.MatchTime).ToList();
            }

            // The three queries below set the final order: running matches by MatchTime ascending,
            // then all others that are neither finished nor running (cancelled included)
            // ascending, then finished ones newest first. OrderBy is stable, so matches with equal
            // times keep the newest-first order from the sort above.
            List<Match> tempList = new List<Match>();
            //Index4: Running
            tempList.AddRange(sortedList.Where(t => t.State == EventState.EventState_Running).OrderBy(t => t.MatchTime));
            //Index3: Others
            tempList.AddRange(sortedList.Where(t => t.State != EventState.EventState_Finished && t.State != EventState.EventState_Running).OrderBy(t => t.MatchTime));
            //Index3: Finished
            tempList.AddRange(sortedList.Where(t => t.State == EventState.EventState_Finished).OrderByDescending(t => t.MatchTime));

            int mapIndex = 0;
            for (int i = 0; i < tempList.Count; i++)
            {
                if (myGameMatchs.ContainsKey(tempList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(tempList[i].MatchTime).ToLocalTime().Date))
                {
                    myGameMatchs[tempList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(tempList[i].MatchTime).ToLocalTime().Date][tempList[i].MatchID] = tempList[i];
                }
                else
                {
                    mapIndex++;
                    Dictionary<long, Match> map = new Dictionary<long, Match>();
                    map[tempList[i].MatchID] = tempList[i];
                    myGameMatchs[tempList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(tempList[i].MatchTime).ToLocalTime().Date] = map;
                }
                // IDs are collected in the same order in which the groups are built.
                myMatchIDList.Add(tempList[i].MatchID);
            }
            for (int i = 0; i < myMatchIDList.Count; i++)
            {
                if (!MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap.ContainsKey(myMatchIDList[i]))
                {
                    MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap.Remove(myMatchIDList[i]);
                }
            }
        }

        // 存储hot比赛
        private void HandleHotMatchMap()
        {
            hotMatchs.Clear();
            List<Match> hotMatchsList = new List<Match>();
            for (int i = 0; i < allMatchList.Count; i++)
            {
                // Only hot matches that are not finished or cancelled.
                if (allMatchList[i].IsHot && allMatchList[i].State != EventState.EventState_Finished && allMatchList[i].State != EventState.EventState_Cancelled)
                {
                    hotMatchsList.Add(allMatchList[i]);
                }
            }

            hotMatchsList = hotMatchsList.OrderByDescending(t => t.Weight).ThenBy(t => t.MatchTime).ToList();
            int mapIndex = 0;
            for (int i = 0; i < hotMatchsList.Count; i++)
            {
                // Unlike the other groupings, the date in this key comes straight from
                // LongToDateTime without ToLocalTime.
                if (hotMatchs.ContainsKey(hotMatchsList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(hotMatchsList[i].MatchTime).Date))
                {
                    hotMatchs[hotMatchsList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(hotMatchsList[i].MatchTime).Date][hotMatchsList[i].MatchID] = hotMatchsList[i];
                }
                else
                {
                    mapIndex++;
                    Dictionary<long, Match> map = new Dictionary<long, Match>();
                    map[hotMatchsList[i].MatchID] = hotMatchsList[i];
                    hotMatchs[hotMatchsList[i].CompetitionID + "_" + mapIndex + "_" + common.LongToDateTime(hotMatchsList[i].MatchTime).Date] = map;
                }
            }
        }

        public void HandleMatchProfilesResponse(GetMatchProfilesResponse response)
        {
            // Clear empties the previous list object first. The field then refers to the
            // response's own list, so later writes in UpdateMatchProfiles change that list.
            allMatchList.Clear();
            allMatchList = response.Matches.Matches;
            // All four groupings read allMatchList, so they must run after it is replaced. The
            // page is created and shown only once they are built.
            HandleNotFinishedMatchMaps();
            HandleFinishedMatchMaps();
            HandleMyGameMatchMap();
            HandleHotMatchMap();
            CustomDebug.DebugLogFormat("server receive {0} match", response.Matches.Matches.Count);
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<SoloMatchListPage>("SoloMatchListPage", true, true);
            MgrSingleton<PageManager>.instance.changePage("SoloMatchListPage", false, false);
            MgrSingleton<DRAROVOSoloMatchListManager>.instance.HidePushPages();
            // This closes the loading page that HandleMatchParticipantsResponse leaves open when
            // it goes on to request profiles.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
        }

        public void HandleMatchParticipantsResponse(GetMatchParticipantsResponse response)
        {
            List<long> matchIds = new List<long>();
            for (int i = 0; i < response.Matches.Count; i++)
            {
                // A repeated MatchID overwrites the earlier entry, so the last count in the
                // response wins.
                allMatchParticipants[response.Matches[i].MatchID] = response.Matches[i].Participants;
                matchIds.Add(response.Matches[i].MatchID);
            }
            // On one of the three flagged pages the loading page stays up here; otherwise it is
            // popped at once.
            if (isInHomePage || IsInRankPage || IsInInboxPage)
            {
                MgrSingleton<IncentiveManager>.instance.RequestGetAllMatchJackpot(matchIds);
                MgrSingleton<MatchRequest>.instance.RequestGetMatchProfiles();
            }
            else
            {
                MgrSingleton<PageManager>.instance.PopLoadingPage();
            }
        }

        public void UpdateMatchProfiles(MatchProfileChangedNotification response)
        {
            // A finished notification is applied to both the finished and not-finished groups,
            // because groups are rebuilt only on a full profiles response and the match may still
            // sit among the unfinished ones. Other states touch only the not-finished groups.
            // Matches are patched in place and never move between groups here.
            if (response.MatchProfile.State == EventState.EventState_Finished)
            {
                foreach (Dictionary<long, Match> matchMap in finishedMatchs.Values)
                {
                    if (matchMap.ContainsKey(response.MatchID))
                    {
                        matchMap[response.MatchID] = HandleMatchProfile(matchMap[response.MatchID], response.MatchProfile);   
                    }
                }
                foreach (Dictionary<long, Match> matchMap in notFinishedMatchs.Values)
                {
                    if (matchMap.ContainsKey(response.MatchID))
                    {
                        matchMap[response.MatchID] = HandleMatchProfile(matchMap[response.MatchID], response.MatchProfile);
                    }
                }
            }
            else
            {
                foreach (Dictionary<long, Match> matchMap in notFinishedMatchs.Values)
                {
                    if (matchMap.ContainsKey(response.MatchID))
                    {
                        matchMap[response.MatchID] = HandleMatchProfile(matchMap[response.MatchID], response.MatchProfile);
                    }
                }
            }
            for (int i = 0; i < allMatchList.Count; i++)
            {
                if (allMatchList[i].MatchID == response.MatchID)
                {
                    // The list gets the notification profile itself; the cached names are not
                    // merged in at this step.
                    allMatchList[i] = response.MatchProfile;
                }
            }

            foreach (Dictionary<long, Match> matchMap in myGameMatchs.Values)
            {
                if (matchMap.ContainsKey(response.MatchID))
                {
                    matchMap[response.MatchID] = HandleMatchProfile(matchMap[response.MatchID], response.MatchProfile);
                }
            }

            // Hot groups are patched only when the notification still marks the match hot. A match
            // that stops being hot keeps its old entry in these groups.
            if (response.MatchProfile.IsHot)
            {
                foreach (Dictionary<long, Match> matchMap in hotMatchs.Values)
                {
                    if (matchMap.ContainsKey(response.MatchID))
                    {
                        matchMap[response.MatchID] = HandleMatchProfile(matchMap[response.MatchID], response.MatchProfile);
                    }
                }
            }

            // refresh soloMatchListPage
            var soloMatchListPage = MgrSingleton<PageManager>.instance.GetPage("SoloMatchListPage") as SoloMatchListPage;
            // The page is refreshed only if it exists and the match is found in allMatchList.
            if (soloMatchListPage != null)
            {
                Match newMatch = null;
                for (int i = 0; i < allMatchList.Count; i++)
                {
                    if (allMatchList[i].MatchID == response.MatchProfile.MatchID)
                    {
                        newMatch = HandleMatchProfile(allMatchList[i], response.MatchProfile);
                    }
                }

                if (newMatch != null)
                {
                    soloMatchListPage.RefreshScrollViewData(newMatch);
                }
            }

            // refresh TournamentListPage
            if (isShowMatchListPage)
            {
                // Same lookup as above, here for the tournament list.
                var tournamentListPage = MgrSingleton<PageManager>.instance.GetPage("TournamentListPage") as TournamentListPage;
                Match newMatch = null;
                for (int i = 0; i < allMatchList.Count; i++)
                {
                    if (allMatchList[i].MatchID == response.MatchProfile.MatchID)
                    {
                        newMatch = HandleMatchProfile(allMatchList[i], response.MatchProfile);
                    }
                }

                if (newMatch != null)
                {
                    tournamentListPage.RefreshTournamentData(newMatch, null);
                }
            }

            // refresh MatchPage
            if (MgrSingleton<MatchPageManager>.instance.CurrentMatchData != null && MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID == response.MatchProfile.MatchID)
            {
                // 判断赛程是否更新，两个接口的先后问题，所以需要保存下之前的赛程
                MgrSingleton<MatchPageManager>.instance.UpdateMatchData(HandleMatchProfile(MgrSingleton<MatchPageManager>.instance.CurrentMatchData, response.MatchProfile));
            }

            // TournamentManager always receives the raw notification profile, whether or not any
            // page was refreshed.
            MgrSingleton<TournamentManager>.instance.RefreshTournamentData(response.MatchProfile);
        }

        /// <summary>
        /// Copies the eight name fields from the cached entry onto the server's updated profile and
        /// returns that profile. Match is a reference type and newMatch is reassigned to
        /// matchProfile, so the returned object is the notification's own profile, changed in
        /// place. As a result, every entry patched in one UpdateMatchProfiles call ends up
        /// referring to that same object.
        /// </summary>
        private Match HandleMatchProfile(Match curMatchProfile, Match matchProfile)
        {
            // 保存赛程
            Match newMatch = new Match();
            newMatch = matchProfile;
            newMatch.ArenaName = curMatchProfile.ArenaName;
            newMatch.AwayTeamName = curMatchProfile.AwayTeamName;
            newMatch.CompetitionName = curMatchProfile.CompetitionName;
            newMatch.CountryName = curMatchProfile.CountryName;
            newMatch.HomeTeamName = curMatchProfile.HomeTeamName;
            newMatch.MatchName = curMatchProfile.MatchName;
            newMatch.RoundName = curMatchProfile.RoundName;
            newMatch.SeasonName = curMatchProfile.SeasonName;

            return newMatch;
        }
    }
}
