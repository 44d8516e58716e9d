/*
 * Drives a match summary page that shows a live or final clock, a progress bar with home and away
 * event markers, per-team stat counters and a scrollable list of match events. On entry it binds
 * its UI elements, resets every counter to zero, starts a stopwatch, asks the match data manager
 * for case and stats data for the current match ID, and sets the clock from the match state. Stats
 * and cases are read from the data manager only when a page-refresh message names this page with
 * the action RefreshStats or RefreshCases, so the display fills in after entry rather than during
 * it. A running match is timed by a coroutine that recomputes the clock once per second from the
 * period start time and a server offset. Closing plays two close animations and pops the page
 * after the longer one; leaving stops coroutines and drops the UI references.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class MatchDataSummaryPage :BasePage
    {
        #region data

        /// <summary>
        /// Marker kinds for the progress bar and case rows; each value keys one sprite in
        /// caseImageMap, and its name is embedded in marker object names, e.g. "HomeCaseGoal".
        /// </summary>
        private enum ShowCaseType
        {
            YellowCard ,RedCard ,Substitution1 ,Substitution2, YCRC, Goal,CornerKick
        }

        /// <summary>
        /// Sprites copied from named logo Images in InitializeCaseLogs; it must be filled before
        /// any case is shown, since indexing a missing key throws KeyNotFoundException.
        /// </summary>
        private Dictionary<ShowCaseType, Sprite> caseImageMap = new Dictionary<ShowCaseType, Sprite>();
        /// <summary>
        /// References to the data manager's current lists, taken again on each refresh; caseList is
        /// sorted in place, so the manager's list is reordered as well.
        /// </summary>
        private List<Stats> statsList;
        private List<Case> caseList;

        /// <summary>
        /// Current match, taken from MatchPageManager in RefreshTime; the stats, case and clock
        /// code read its State and Stage, and while it is null they treat the match as not
        /// finished.
        /// </summary>
        private Match matchData;
        private Text matchTimeText;
        /// <summary>
        /// Cleared as soon as the clock coroutine starts, so RefreshTime starts it at most once per
        /// entry; onEnter sets it back to true.
        /// </summary>
        private bool        calcuteTime;
        /// <summary>
        /// Loop condition of CalculateMatchTime; cleared when the match is seen as finished.
        /// </summary>
        private bool        isCalcutingTime;
        private float       timer;
        /// <summary>
        /// Seconds elapsed in the current period, corrected by the server time offset; its whole
        /// minutes drive the clock text and the bar.
        /// </summary>
        private long        runningTime;
        private Transform   container;

        /// <summary>
        /// Parent of the case markers; marker positions are anchored positions relative to it.
        /// </summary>
        private Transform progressParent;
        /// <summary>
        /// Filled image whose fillAmount shows progress: 0 at kickoff, 0.5 at half time, 1 at full
        /// time and throughout overtime and penalties.
        /// </summary>
        private Image     matchProgress;

        private Text     homeCKCount;
        private Text     awayCKCount;
        private Text     homeYCCount;
        private Text     awayYCCount;
        private Text     homeRCCount;
        private Text     awayRCCount;
        private Text     homeSubCount;
        private Text     awaySubCount;
        private Text     homePenaltyCount;
        private Text     awayPenaltyCount;
        private Text     homeGoalCount;
        private Text     awayGoalCount;
        /// <summary>
        /// Final-score strings for regular time, overtime and penalties, taken from stats; they
        /// keep their values between stats refreshes and are reset only in ClearData.
        /// </summary>
        private string   homeScore90;
        private string   awayScore90;
        private string   homeScore120;
        private string   awayScore120;
        private string   homeScorePen;
        private string   awayScorePen;

        /// <summary>
        /// Scratch values for the corner and penalty stats; they start as "--" but are overwritten
        /// before being shown.
        /// </summary>
        private string homeValue = "--";

        private string awayValue = "--";

        /// <summary>
        /// Text such as "90': 1-1, 120': 2-2, Pen: 4-3", built by ShowSummaryStatsData and shown in
        /// place of the clock once the match is finished.
        /// </summary>
        private string matchSummary = string.Empty;

        /// <summary>
        /// Rows handed to the scroll view controller; rebuilt from scratch on every case refresh.
        /// </summary>
        private List<MatchCaseContentInfo> matchCaseList = new List<MatchCaseContentInfo>();

        /// <summary>
        /// Marker objects created on the progress bar, kept so the next case refresh can destroy
        /// them before drawing new ones.
        /// </summary>
        private List<GameObject> caseMarkers = new List<GameObject>();

        private MatchCaseSVController matchCaseSVController;
        private Transform matchCaseContainer;

        private const int matchEndTime = 90;
        private int    currentMatchTime;

        /// <summary>
        /// Seconds to wait before popping the page on close; 0.3 unless InitializeObjects finds
        /// close animations.
        /// </summary>
        private float delay = 0.3f;

        /// <summary>
        /// Close animations found by id in InitializeObjects and played by ClosePage.
        /// </summary>
        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;
        /// <summary>
        /// Fill fraction for matchProgress computed by the clock coroutine, from 0 to 1.
        /// </summary>
        private float            progressRatio;

        /// <summary>
        /// Measures the time from the data request in onEnter to the end of ShowSummaryCaseData,
        /// where it is logged.
        /// </summary>
        private Stopwatch sw = new Stopwatch();

        #endregion

        #region method

        public override void onInit()
        {
        }

        public override void onEnter()
        {
            // Tells two other pages to hide their glow and effect while this page is open; onExit
            // sends the matching show actions.
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "hideGlow");
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "hideEffect");

            // Refresh messages trigger the stats and case redraws and the closePage action; see
            // OnReceiveMessage. The handler is removed again in onExit.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            matchTimeText = this.getVar<Text>("MatchTime");
            // Allows RefreshTime to start the clock coroutine once for this entry.
            calcuteTime = true;

            homeCKCount = this.getVar<Text>("HomeCKCount");
            awayCKCount = this.getVar<Text>("AwayCKCount");
            homeYCCount = this.getVar<Text>("HomeYCCount");
            awayYCCount = this.getVar<Text>("AwayYCCount");
            homeRCCount = this.getVar<Text>("HomeRCCount");
            awayRCCount = this.getVar<Text>("AwayRCCount");
            homeSubCount = this.getVar<Text>("HomeSubCount");
            awaySubCount = this.getVar<Text>("AwaySubCount");
            homePenaltyCount = this.getVar<Text>("HomePenaltyCount");
            awayPenaltyCount = this.getVar<Text>("AwayPenaltyCount");
            homeGoalCount = this.getVar<Text>("HomeGoalCount");
            awayGoalCount = this.getVar<Text>("AwayGoalCount");

            // container and matchCaseContainer are bound from the same node; the scroll controller
            // on it renders matchCaseList.
            container = this.getVarNode("MatchCaseContainer").transform;

            matchProgress = this.getVar<Image>("MatchProgress");

            progressParent = this.getVarNode("ProgressBottom").transform;

            this.matchCaseContainer = this.getVarNode("MatchCaseContainer").transform;
            this.matchCaseSVController = this.matchCaseContainer.GetComponent<MatchCaseSVController>();

            // Sprites and animations are bound first, the stopwatch starts just before the
            // request, and InitializeData needs the Text and Image fields bound above.
            InitializeObjects();
            InitializeCaseLogs();
            sw.Reset();
            sw.Start();
            MgrSingleton<MatchDataManager>.instance.RequestForMatchCasesStats(MgrSingleton<MatchPageManager>.instance.MatchID);
             // Resets every counter and the bar before RefreshTime writes the clock for the
             // current state.
             InitializeData();
            RefreshTime();
        }

        /// <summary>
        /// Finds the "closecolor" animation on the page node and the "closescale" animation on
        /// RawBackground, keeping each for ClosePage. The close delay becomes their duration plus
        /// delay: the first match overwrites the 0.3 default outright, while the second only raises
        /// it. Example: closecolor 0.25+0.05 and closescale 0.4+0.1 give a delay of 0.5 seconds.
        /// </summary>
        private void InitializeObjects()
        {
            var animations = this.getVarNode("MatchDataSummaryPage").GetComponents<DOTweenAnimation>();

            for (int i = 0; i < animations.Length; i++)
            {
                if (animations[i].id == "closecolor")
                {
                    pageBGAnim = animations[i];
                    delay = animations[i].duration + animations[i].delay;
                }
            }

            var rawAnimations = this.getVarNode("RawBackground").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < rawAnimations.Length; i++)
            {
                if (rawAnimations[i].id == "closescale")
                {
                    pageScaleAnim = rawAnimations[i];
                    if (rawAnimations[i].duration + rawAnimations[i].delay > delay)
                    {
                        delay = rawAnimations[i].duration + rawAnimations[i].delay;
                    }
                }
            }
        }

        /// <summary>
        /// Placeholder state shown until data arrives: "--" for the clock, zero for every counter
        /// and an empty bar.
        /// </summary>
        private void InitializeData()
        {
            matchTimeText.text = "--";

            homeCKCount.text = "0";
            awayCKCount.text = "0";
            homeYCCount.text = "0";
            awayYCCount.text = "0";
            homeRCCount.text = "0";
            awayRCCount.text = "0";
            homeSubCount.text = "0";
            awaySubCount.text = "0";
            homePenaltyCount.text = "0";
            awayPenaltyCount.text = "0";
            homeGoalCount.text = "0";
            awayGoalCount.text = "0";

            matchProgress.fillAmount = 0.0f;
        }

        /// <summary>
        /// Coroutines are stopped before ClearData nulls the Text and Image fields, so neither the
        /// clock loop nor the close delay keeps running against cleared references.
        /// </summary>
        public override void onExit()
        {
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "showGlow");
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "showEffect");

            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            StopAllCoroutines();
            ClearData();
        }

        /// <summary>
        /// Named function hook; only "OnClose" is handled, and it starts the animated close.
        /// </summary>
        public override void onFunction(string name)
        {
            if (name == "OnClose")
            {
                ClosePage();
            }
        }

        /// <summary>
        /// Takes each sprite from a named Image node, one entry per ShowCaseType; ClearData empties
        /// the map on exit, so this refills it on every entry.
        /// </summary>
        private void InitializeCaseLogs()
        {
            caseImageMap[ShowCaseType.YellowCard] = this.getVar<Image>("YCLogo").sprite;
            caseImageMap[ShowCaseType.RedCard] = this.getVar<Image>("RCLogo").sprite;
            caseImageMap[ShowCaseType.Substitution1] = this.getVar<Image>("Sub1Logo").sprite;
            caseImageMap[ShowCaseType.Substitution2] = this.getVar<Image>("Sub2Logo").sprite;
            caseImageMap[ShowCaseType.Goal] = this.getVar<Image>("GoalLogo").sprite;
            caseImageMap[ShowCaseType.YCRC] = this.getVar<Image>("YCRCLogo").sprite;
            caseImageMap[ShowCaseType.CornerKick] = this.getVar<Image>("CRLogo").sprite;
        }

        /// <summary>
        /// Plays both close animations and pops the page after the longer delay; needs
        /// InitializeObjects to have found both animations.
        /// </summary>
        private void ClosePage()
        {
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }

        /// <summary>
        /// Waiting the full delay lets the close animations finish before popPage removes the page.
        /// </summary>
        private IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        /// <summary>
        /// Drops UI references and final-score text and empties the sprite map so the next onEnter
        /// rebinds everything; caseMarkers, matchCaseList and matchData are left as they are.
        /// </summary>
        private void ClearData()
        {
            matchTimeText = null;
            homeCKCount = null;
            awayCKCount = null;
            homeYCCount = null;
            awayYCCount = null;
            homeRCCount = null;
            awayRCCount = null;
            homeSubCount = null;
            awaySubCount = null;
            homePenaltyCount = null;
            awayPenaltyCount = null;
            homeGoalCount = null;
            awayGoalCount = null;
            container = null;
            matchProgress = null;
            progressParent = null;
            homeScore90 = string.Empty;
            awayScore90 = string.Empty;
            homeScore120 = string.Empty;
            awayScore120 = string.Empty;
            homeScorePen = string.Empty;
            awayScorePen = string.Empty;
            matchSummary = string.Empty;

            caseImageMap.Clear();
        }

        /// <summary>
        /// Copies each stat's home and away strings into the matching counters, or into the score
        /// fields for the three final-score stats; other stat types are ignored, and a later stat
        /// of the same type overwrites an earlier one. It then builds the summary text and shows it
        /// only for a finished match.
        /// </summary>
        private void ShowSummaryStatsData()
        {
            CustomDebug.DebugLog.Invoke("====================summary stats data");
            //===================get stats data and show

            statsList = MgrSingleton<DRAROVOMatchDataManager>.instance.CurrentMatchStatsList;
            // The count is read once before the loop starts.
            for (int stat = statsList.Count, j = 0; j < stat; j++)
            {
                switch (statsList[j].StatsType)
                {
                    case FootballStatsType.STATS_CORNER:
                        homeValue = statsList[j].HomeTeamValue;
                        awayValue = statsList[j].AwayTeamValue;
                        homeCKCount.text = homeValue;
                        awayCKCount.text = awayValue;
                        break;
                    case FootballStatsType.STATS_YELLOW_CARD:
                        homeYCCount.text = statsList[j].HomeTeamValue;
                        awayYCCount.text = statsList[j].AwayTeamValue;
                        break;
                    case FootballStatsType.STATS_RED_CARD:
                        homeRCCount.text = statsList[j].HomeTeamValue;
                        awayRCCount.text = statsList[j].AwayTeamValue;
                        break;
                    case FootballStatsType.STATS_SUBSTITUTION:
                        homeSubCount.text = statsList[j].HomeTeamValue;
                        awaySubCount.text = statsList[j].AwayTeamValue;
                        break;
                    case FootballStatsType.STATS_RegularTimeFinalScore:
                        homeScore90 = statsList[j].HomeTeamValue;
                        awayScore90 = statsList[j].AwayTeamValue;
                        break;
                    case FootballStatsType.STATS_OverTimeFinalScore:
                        homeScore120 = statsList[j].HomeTeamValue;
                        awayScore120 = statsList[j].AwayTeamValue;
                        break;
                    case FootballStatsType.STATS_PenaltyShootFinalScore:
                        homeScorePen = statsList[j].HomeTeamValue;
                        awayScorePen = statsList[j].AwayTeamValue;
                        break;
                    case FootballStatsType.STATS_PENALTY:
                        homeValue = statsList[j].HomeTeamValue;
                        awayValue = statsList[j].AwayTeamValue;
                        homePenaltyCount.text = homeValue;
                        awayPenaltyCount.text = awayValue;
                        break;
                    case FootballStatsType.STATS_GOAL:
                        homeGoalCount.text = statsList[j].HomeTeamValue;
                        awayGoalCount.text = statsList[j].AwayTeamValue;
                        break;
                }
            }

            // Example: scores 1-1, 2-2 and 4-3 give "90': 1-1, 120': 2-2, Pen: 4-3"; each part is
            // added only when both its home and away values are non-empty.
            matchSummary = string.Empty;

            if (!string.IsNullOrEmpty(homeScore90) && !string.IsNullOrEmpty(awayScore90))
            {
                matchSummary += string.Format("90': {0}-{1}", homeScore90, awayScore90);
            }

            if (!string.IsNullOrEmpty(homeScore120) && !string.IsNullOrEmpty(awayScore120))
            {
                matchSummary += string.Format(", 120': {0}-{1}", homeScore120, awayScore120);
            }
            if (!string.IsNullOrEmpty(homeScorePen) && !string.IsNullOrEmpty(awayScorePen))
            {
                matchSummary += string.Format(", Pen: {0}-{1}", homeScorePen, awayScorePen);
            }

            // While the match is not finished, or the summary is empty, the clock text is left to
            // RefreshTime or the clock coroutine.
            if (matchData != null && matchData.State == EventState.EventState_Finished && !string.IsNullOrEmpty(matchSummary))
            {
                if (!string.IsNullOrEmpty(matchSummary))
                {
                    matchTimeText.text = matchSummary;
                }
                else
                {
                    matchTimeText.text = LanguageController.GetString("@FTTxt");
                }
            }
        }

        /// <summary>
        /// Sorts the shared case list by CaseTime, ascending for a finished match and newest first
        /// otherwise, then rebuilds the view from it: old bar markers are destroyed, and each case
        /// adds a row and, except substitutions, a marker. Case types ending in 1 go to the home
        /// side and those ending in 2 to the away side; other types are skipped. The rows are
        /// pushed to the scroll controller and the stopwatch is stopped and logged.
        /// </summary>
        private void ShowSummaryCaseData()
        {
            CustomDebug.DebugLog.Invoke("==============================in match data summary");
            //===================get case data and show
            caseList = MgrSingleton<DRAROVOMatchDataManager>.instance.CurrentMatchCaseList;

            // Stays 0 when the list is null or empty, so the loop below is skipped and the scroll
            // view is refreshed with no rows.
            int casesCount = 0;

            if (caseList != null && caseList.Count > 0)
            {
                casesCount = caseList.Count;
                if (matchData != null && matchData.State == EventState.EventState_Finished)
                {
                    caseList.Sort(
                        (a, b) =>
                        {
                            return a.CaseTime.CompareTo(b.CaseTime);
                        }
                        );
                }
                else
                {
                    caseList.Sort(
                        (a, b) =>
                        {
                            return b.CaseTime.CompareTo(a.CaseTime);
                        }
                        );
                }
            }

            matchCaseList.Clear();
            // Destroy takes effect at the end of the frame, so the old markers vanish then; the
            // list is cleared right away so only new markers are tracked.
            for (int m = 0; m < caseMarkers.Count; m++)
            {
                if (caseMarkers[m] != null)
                {
                    UnityEngine.Object.Destroy(caseMarkers[m]);
                }
            }
            caseMarkers.Clear();
            for (int casesNum = casesCount, i = 0; i < casesNum; i++)
            {
                switch (caseList[i].CaseType)
                {
                    case FootballCaseType.CASE_RC1:
                        ShowCaseAroundProgress(caseList[i].CaseMinutes, true, ShowCaseType.RedCard);
                        // Passed in order: the case sprite, null for the second sprite slot, the
                        // minute description, the primary and secondary player text, and the home
                        // flag.
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.RedCard], null,
                            caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, true),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, true), true));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                    case FootballCaseType.CASE_RC2:
                        ShowCaseAroundProgress(caseList[i].CaseMinutes, false, ShowCaseType.RedCard);
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.RedCard], null,
                        caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, false),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, false), false));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                    case FootballCaseType.CASE_YC1:
                        ShowCaseAroundProgress(caseList[i].CaseMinutes, true, ShowCaseType.YellowCard);
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.YellowCard], null,
                            caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, true),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, true), true));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                    case FootballCaseType.CASE_YC2:
                        ShowCaseAroundProgress(caseList[i].CaseMinutes, false, ShowCaseType.YellowCard);
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.YellowCard], null,
                            caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, false),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, false), false));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                    case FootballCaseType.CASE_GOAL1:
                        ShowCaseAroundProgress(caseList[i].CaseMinutes, true, ShowCaseType.Goal);
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.Goal], null,
                            caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, true),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, true), true));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                    case FootballCaseType.CASE_GOAL2:
                        ShowCaseAroundProgress(caseList[i].CaseMinutes, false, ShowCaseType.Goal);
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.Goal], null,
                            caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, false),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, false), false));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                    // Substitutions put no marker on the bar and pass both substitution sprites to
                    // their row.
                    case FootballCaseType.CASE_SUB1:
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.Substitution1],
                            caseImageMap[ShowCaseType.Substitution2],
                            caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, true),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, true), true));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                    case FootballCaseType.CASE_SUB2:
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.Substitution1],
                            caseImageMap[ShowCaseType.Substitution2],
                            caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, false),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, false), false));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                    case FootballCaseType.CASE_YRC1:
                        ShowCaseAroundProgress(caseList[i].CaseMinutes, true, ShowCaseType.YCRC);
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.YCRC], null,
                            caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, true),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, true), true));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                    case FootballCaseType.CASE_YRC2:
                        ShowCaseAroundProgress(caseList[i].CaseMinutes, false, ShowCaseType.YCRC);
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.YCRC], null,
                            caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, false),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, false), false));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                    case FootballCaseType.CASE_CR1:
                        ShowCaseAroundProgress(caseList[i].CaseMinutes, true, ShowCaseType.CornerKick);
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.CornerKick], null,
                            caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, true),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, true), true));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                    case FootballCaseType.CASE_CR2:
                        ShowCaseAroundProgress(caseList[i].CaseMinutes, false, ShowCaseType.CornerKick);
                        matchCaseList.Add(new MatchCaseContentInfo(caseImageMap[ShowCaseType.CornerKick], null,
                            caseList[i].CaseMinutesDescription,
                            RetrievePlayerInfo(caseList[i].PrimaryPlayer, false),
                            RetrievePlayerInfo(caseList[i].SecondaryPlayer, false), false));
                        CustomDebug.DebugLogWarningFormat("Summary Case: [item Index: {3}, case: {0} caseMinute: {1} caseMinuteDesc: {2} caseTime: {4}]",
                            caseList[i].CaseType,
                            caseList[i].CaseMinutes,
                            caseList[i].CaseMinutesDescription, i, caseList[i].CaseTime);
                        break;
                }
            }

            // Clears, loads and redraws the scroll view in that order so it shows only this
            // refresh's rows.
            matchCaseSVController.clearData();
            matchCaseSVController.PushData(matchCaseList);
            matchCaseSVController.refresh();
            // The stopwatch is restarted only in onEnter, so later case refreshes log the same
            // figure.
            sw.Stop();
            CustomDebug.DebugLogWarningFormat("duration between request & show: {0}", sw.ElapsedMilliseconds);
        }

        /// <summary>
        /// Formats a player as jersey number then name for home ("10-Name") and name then number
        /// for away ("Name-10"); a null player gives an empty string.
        /// </summary>
        private string RetrievePlayerInfo(TeamPlayer player, bool isHome)
        {
            string playerInfo = string.Empty;
            if (player != null)
            {
                if (isHome)
                {
                    playerInfo = string.Format("{0}-{1}", player.JerseyNumber, player.PlayerName);
                }
                else
                {
                    playerInfo = string.Format("{0}-{1}", player.PlayerName, player.JerseyNumber);
                }
            }

            return playerInfo;
        }

        /// <summary>
        /// Places one marker sprite along the progress bar at the given minute, above the bar for
        /// home and below for away. The minute maps linearly onto x from -250 to 250: minute 0
        /// gives -250, 45 gives 0, and any minute at or past 90 is clamped to 250; only the upper
        /// end is clamped.
        /// </summary>
        private void ShowCaseAroundProgress(int currentTime, bool isHome, ShowCaseType type)
        {
            //===========Show extra case on progress bar
            float posRatio = currentTime / 90f;
            if (posRatio >= 1)
            {
                posRatio = 1;
            }

            var posX = +500f * posRatio - 250f;
            string itemName = string.Empty;

            Vector3 pos = new Vector3(posX, 25.3f, 0);
            if (isHome)
            {
                itemName = string.Format("HomeCase{0}", type);
                pos.y = 25.3f;
            }
            else
            {
                itemName = string.Format("AwayCase{0}", type);
                pos.y = -25.3f;
            }

            var itemGameObject = new GameObject(itemName);
            caseMarkers.Add(itemGameObject);
            // SetParent keeps the world position by default, so the local position and scale are
            // set explicitly below.
            itemGameObject.transform.SetParent(this.progressParent);
            var image = itemGameObject.AddComponent<Image>();
            image.sprite = this.caseImageMap[type];
            // Sizes the marker to its sprite's own pixel size.
            image.SetNativeSize();


            // A UI Image normally brings a RectTransform with it; the check adds one if it did
            // not.
            RectTransform rectTransform = itemGameObject.GetComponent<RectTransform>();
            if (rectTransform == null)
            {
                rectTransform = itemGameObject.AddComponent<RectTransform>();
            }
            rectTransform.anchoredPosition3D = pos;

            // Resets scale to 1 relative to the bar, since reparenting can leave a compensating
            // scale.
            rectTransform.localScale = Vector3.one;
        }

        /// <summary>
        /// Reads the current match and sets the clock by its state: kickoff time as local HH:mm for
        /// an open match, the one-second clock coroutine for a running one, and the summary or
        /// full-time string with a full bar for a finished one. Other states leave the clock at
        /// "--", and a null match changes nothing.
        /// </summary>
        private void RefreshTime()
        {
            matchData = MgrSingleton<MatchPageManager>.instance.CurrentMatchData;

            if (matchData != null)
            {
                switch (matchData.State)
                {
                    case EventState.EventState_Open:
                        // MatchTime is converted by common.LongToDateTime and shown in local time.
                        matchTimeText.text = common.LongToDateTime(matchData.MatchTime).ToLocalTime().ToString("HH:mm");
                        break;
                    case EventState.EventState_Running:
                        if (calcuteTime)
                        {
                            isCalcutingTime = true;
                            StartCoroutine(CalculateMatchTime());
                            calcuteTime = false;
                        }
                        break;
                    case EventState.EventState_Finished:
                        calcuteTime = false;
                        isCalcutingTime = false;
                        // Stops any running clock loop so it can no longer overwrite the final
                        // text.
                        StopAllCoroutines();

                        if (matchTimeText != null)
                        {
                            // If stats have not been shown yet the summary is empty and the
                            // full-time string appears; ShowSummaryStatsData replaces it when
                            // stats arrive.
                            if (!string.IsNullOrEmpty(matchSummary))
                            {
                                matchTimeText.text = matchSummary;
                            }
                            else
                            {
                                matchTimeText.text = LanguageController.GetString("@FTTxt");
                            }
                        }
                        matchProgress.fillAmount = 1f;

                        if (!calcuteTime)
                        {
                            calcuteTime = false;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Once per second while isCalcutingTime is set, recomputes the clock from the current
        /// period's start: elapsed seconds are now (UTC) minus the period start minus the server
        /// offset. Time beyond a period's length is shown as "45'+(mm:ss)" style text. The bar
        /// advances only in regular time; half time shows 0.5 and overtime and penalties keep it
        /// full.
        /// </summary>
        private IEnumerator CalculateMatchTime()
        {
            // The first update runs one frame after the coroutine starts.
            yield return null;

            while (this.matchData != null && isCalcutingTime)
            {
                switch (this.matchData.Stage)
                {
                    case EventStage.EventStage_RegularTimeFirstHalf:
                        // Clock and bar update only while the period is running; otherwise the
                        // last values stay on screen.
                        if (this.matchData.MatchPeriod == MatchPeriod.MatchPeriod_Running)
                        {
                            // Example: 1830 seconds gives 30 whole minutes and 30 seconds, so
                            // "30:30" and a fill of 30/90 = 0.333; 2850 seconds gives 47 minutes,
                            // so "45'+(02:30)" and a fill of 0.5.
                            this.runningTime = (long)(DateTime.UtcNow - common.LongToDateTime(this.matchData.MatchPeriodTime) - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                            if ((this.runningTime)/ 60 >= 45)
                            {
                                this.progressRatio = 0.5f;
                                this.matchTimeText.text = string.Format("45'+({0}:{1})", ((this.runningTime) / 60 - 45).ToString("00"), (this.runningTime % 60).ToString("00"));
                            }
                            else
                            {
                                // runningTime / 60 is whole-number division, so the bar advances
                                // in one-minute steps.
                                this.progressRatio = (this.runningTime) / 60 / 90.0f;
                                this.matchTimeText.text = string.Format("{0}:{1}", ((this.runningTime) / 60).ToString("00"), (this.runningTime % 60).ToString("00"));
                            }
                            this.matchProgress.fillAmount = this.progressRatio;
                        }
                        break;
                    case EventStage.EventStage_RegularTimeHalfTime:
                        this.matchTimeText.text = LanguageController.GetString("@HTTxt");
                        this.matchProgress.fillAmount = 0.5f;
                        break;
                    case EventStage.EventStage_RegularTimeSecondHalf:
                        if (this.matchData.MatchPeriod == MatchPeriod.MatchPeriod_Running)
                        {
                            // Second-half time counts from its own period start, so 45 is added:
                            // 600 seconds gives "55:00" and a fill of 55/90 ≈ 0.611; from 45
                            // minutes on it shows "90'+(mm:ss)" with a full bar.
                            this.runningTime = (long)(DateTime.UtcNow - common.LongToDateTime(this.matchData.MatchPeriodTime) - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                            if ((this.runningTime) / 60 >= 45)
                            {
                                this.progressRatio = 1.0f;
                                this.matchTimeText.text = string.Format("90'+({0}:{1})", ((this.runningTime) / 60 - 45).ToString("00"), (this.runningTime % 60).ToString("00"));
                            }
                            else
                            {
                                this.progressRatio = (45 + (this.runningTime) / 60) / 90.0f;
                                this.matchTimeText.text = string.Format("{0}:{1}", ((45 + (this.runningTime) / 60)).ToString("00"), (this.runningTime % 60).ToString("00"));
                            }
                            this.matchProgress.fillAmount = this.progressRatio;
                        }
                        break;
                    case EventStage.EventStage_RegularTimeFinished:
                        this.matchTimeText.text = LanguageController.GetString("@FTTxt");
                        break;
                    case EventStage.EventStage_Finished:
                        this.matchTimeText.text = LanguageController.GetString("@FTTxt");
                        this.matchProgress.fillAmount = 1.0f;
                        break;
                    case EventStage.EventStage_OverTimeFirstHalf:
                        if (this.matchData.MatchPeriod == MatchPeriod.MatchPeriod_Running)
                        {
                            // Overtime halves last 15 minutes and the first starts at 90: 300
                            // seconds gives "95:00", and past 15 minutes it shows "105'+(mm:ss)".
                            this.runningTime = (long)(DateTime.UtcNow - common.LongToDateTime(this.matchData.MatchPeriodTime) - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                            if ((this.runningTime) / 60 >= 15)
                            {
                                this.matchTimeText.text = string.Format("105'+({0}:{1})", ((this.runningTime) / 60 - 15).ToString("00"), (this.runningTime % 60).ToString("00"));
                            }
                            else
                            {
                                this.matchTimeText.text = string.Format("{0}:{1}", ((90 + (this.runningTime) / 60)).ToString("00"), (this.runningTime % 60).ToString("00"));
                            }
                        }
                        this.matchProgress.fillAmount = 1.0f;
                        break;
                    case EventStage.EventStage_OverTimeHalfTime:
                        this.matchTimeText.text = "105:00";
                        this.matchProgress.fillAmount = 1.0f;
                        break;
                    case EventStage.EventStage_OverTimeSecondHalf:
                        if (this.matchData.MatchPeriod == MatchPeriod.MatchPeriod_Running)
                        {
                            // The second overtime half starts at 105, so 300 seconds gives
                            // "110:00"; past 15 minutes it shows "120'+(mm:ss)".
                            this.runningTime = (long)(DateTime.UtcNow - common.LongToDateTime(this.matchData.MatchPeriodTime) - MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                            if ((this.runningTime) / 60 >= 15)
                            {
                                this.matchTimeText.text = string.Format("120'+({0}:{1})", ((this.runningTime) / 60 - 15).ToString("00"), (this.runningTime % 60).ToString("00"));
                            }
                            else
                            {
                                this.matchTimeText.text = string.Format("{0}:{1}", ((105 + (this.runningTime) / 60)).ToString("00"), (this.runningTime % 60).ToString("00"));
                            }
                        }
                        this.matchProgress.fillAmount = 1.0f;
                        break;
                    case EventStage.EventStage_OverTimeFinished:
                        this.matchTimeText.text = "120:00";
                        this.matchProgress.fillAmount = 1.0f;
                        break;
                    case EventStage.EventStage_PenaltyShootout:
                        this.matchTimeText.text = LanguageController.GetString("@PenTxt");
                        this.matchProgress.fillAmount = 1.0f;
                        break;
                }
                // Waits a second between updates; the loop ends when matchData is null,
                // isCalcutingTime is cleared or the coroutine is stopped.
                yield return new WaitForSeconds(1);
            }
        }

        /// <summary>
        /// Handles page-refresh messages whose first parameter is this page's name and whose second
        /// is an action: "RefreshStats" and "RefreshCases" redraw the stats and the case list from
        /// the data manager, and "closePage" starts the animated close. Messages with fewer than
        /// two parameters, non-string parameters, another page's name or an unknown action are
        /// ignored.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                if (msgParams != null && msgParams.Length > 1)
                {
                    var pageName = msgParams[0] as string;
                    var action = msgParams[1] as string;
                    if (!string.IsNullOrEmpty(pageName))
                    {
                        if (pageName == this.mPageName)
                        {
                            if (action == "RefreshStats")
                            {
                                ShowSummaryStatsData();
                            }
                            else if (action == "RefreshCases")
                            {
                                ShowSummaryCaseData();
                            }
                            else if (action == "closePage")
                            {
                                ClosePage();
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
