/*
 * Shows match statistics for one match as pairs of home and away counts, with ratio images for
 * four of the stat kinds. Entering the page looks up its widgets, zeroes every count label, asks
 * MatchDataManager to request stats for the current MatchPageManager match, and hides the page's
 * container. Values are read from DRAROVOMatchDataManager's current stats list in two cases: when
 * ReviewMatchData shows the container, or when a page-refresh message of type "RefreshStats" names
 * this page, which fills the widgets even while hidden. Exiting drops the message handler and
 * click events and clears the widget references.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class MatchDataPage : BasePage
    {
        /// <summary>
        /// Reassigned from DRAROVOMatchDataManager at the start of every display pass, so it holds
        /// the manager's list as of the last display.
        /// </summary>
        private List<Stats> statsList;

        private GameObject matchDataPageRoot;

        private Text homeATCount;
        private Text awayATCount;

        private Text homeDATCount;
        private Text awayDATCount;

        private Text homeCKCount;
        private Text awayCKCount;

        private Text homeRCCount;
        private Text awayRCCount;

        private Text homeYCCount;
        private Text awayYCCount;

        private Text homeOTCount;
        private Text awayOTCount;

        private Text homeOfTCount;
        private Text awayOfTCount;

        private Text matchTimeText;

        /// <summary>
        /// Scratch values shared by the ratio cases in ShowMatchDataStatistics; each of those cases
        /// overwrites all three before using them, so nothing carries over between cases.
        /// </summary>
        private int homeValue;
        private int awayValue;
        private int total;

        /// <summary>
        /// Images whose fillAmount shows the away team's share of attacks, dangerous attacks, shots
        /// on target and shots off target.
        /// </summary>
        private Image awayATCircle;
        private Image awayDATCircle;
        private Image awayOTRatio;
        private Image awayOfTRatio;

        public MatchDataPage()
        {
        }

        /// <summary>
        /// 初始化 
        /// </summary>
        public override void onInit()
        {
            RegClickEvent("OnSummary", OnSummary, 2);
            RegClickEvent("OnLineups", OnLineups, 2);
        }

        public override void onEnter()
        {
            // Registered on each enter and removed in onExit, so refresh messages reach the page
            // only between the two.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            // Widgets are looked up again on every enter because ClearData nulls them on exit;
            // every later write tests each field for null, so a missing widget is skipped rather
            // than written.
            homeATCount = getVar<Text>("HomeATCount");
            awayATCount = getVar<Text>("AwayATCount");

            homeDATCount = getVar<Text>("HomeDATCount");
            awayDATCount = getVar<Text>("AwayDATCount");

            homeCKCount = getVar<Text>("HomeCKCount");
            awayCKCount = getVar<Text>("AwayCKCount");

            homeRCCount = getVar<Text>("HomeRCCount");
            awayRCCount = getVar<Text>("AwayRCCount");

            homeYCCount = getVar<Text>("HomeYCCount");
            awayYCCount = getVar<Text>("AwayYCCount");

            homeOTCount = getVar<Text>("HomeOTCount");
            awayOTCount = getVar<Text>("AwayOTCount");

            homeOfTCount = getVar<Text>("HomeOfTCount");
            awayOfTCount = getVar<Text>("AwayOfTCount");

            awayATCircle = getVar<Image>("AwayATCircle");
            awayDATCircle = getVar<Image>("AwayDATCircle");
            awayOTRatio = getVar<Image>("AwayOTRatio");
            awayOfTRatio = getVar<Image>("AwayOfTRatio");

            matchTimeText = getVar<Text>("MatchTimeText");

            // Labels read "0" until stats are shown; the ratio images keep whatever fillAmount
            // they had, since only text is reset.
            Initialize();

            // The request goes through MatchDataManager, while the values are later read from
            // DRAROVOMatchDataManager.CurrentMatchStatsList.
            MgrSingleton<MatchDataManager>.instance.RequestForMatchCasesStats(MgrSingleton<MatchPageManager>.instance.MatchID);

            // The container is hidden right after setup, so the stats stay invisible until
            // ReviewMatchData is called.
            matchDataPageRoot = this.mContainer;
            if (matchDataPageRoot != null)
            {
                matchDataPageRoot.SetActive(false);
            }
        }

        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            UnRegClickAllEvent();

            // ClearData runs before onDestroy so the page holds no widget references after exit;
            // the next onEnter looks them up again.
            ClearData();

            onDestroy();
        }

        /// <summary>
        /// Shows the container and then fills it from the manager's current list; calling it again
        /// repaints with whatever the list holds at that moment.
        /// </summary>
        public void ReviewMatchData()
        {
            if (matchDataPageRoot != null)
            {
                matchDataPageRoot.SetActive(true);
            }

            ShowMatchDataStatistics();
        }

        /// <summary>
        /// Hides the container without touching any values, so a later ReviewMatchData shows them
        /// again after re-reading the list.
        /// </summary>
        public void HideMatchData()
        {
            if (matchDataPageRoot != null)
            {
                matchDataPageRoot.SetActive(false);
            }
        }

        /// <summary>
        /// Sets each count label to "0"; the images and the scratch values are left unchanged.
        /// </summary>
        private void Initialize()
        {
            if (homeATCount != null) { homeATCount.text = "0"; }
            if (awayATCount != null) { awayATCount.text = "0"; }

            if (homeDATCount != null) { homeDATCount.text = "0"; }
            if (awayDATCount != null) { awayDATCount.text = "0"; }

            if (homeCKCount != null) { homeCKCount.text = "0"; }
            if (awayCKCount != null) { awayCKCount.text = "0"; }

            if (homeRCCount != null) { homeRCCount.text = "0"; }
            if (awayRCCount != null) { awayRCCount.text = "0"; }

            if (homeYCCount != null) { homeYCCount.text = "0"; }
            if (awayYCCount != null) { awayYCCount.text = "0"; }

            if (homeOTCount != null) { homeOTCount.text = "0"; }
            if (awayOTCount != null) { awayOTCount.text = "0"; }

            if (homeOfTCount != null) { homeOfTCount.text = "0"; }
            if (awayOfTCount != null) { awayOfTCount.text = "0"; }
        }

        /// <summary>
        /// Nulls every widget reference but keeps statsList and the scratch values.
        /// </summary>
        private void ClearData()
        {
            homeATCount = null;
            awayATCount = null;

            homeDATCount = null;
            awayDATCount = null;

            homeCKCount = null;
            awayCKCount = null;

            homeRCCount = null;
            awayRCCount = null;

            homeYCCount = null;
            awayYCCount = null;

            homeOTCount = null;
            awayOTCount = null;

            homeOfTCount = null;
            awayOfTCount = null;

            awayATCircle = null;
            awayDATCircle = null;
            awayOTRatio = null;
            awayOfTRatio = null;

            matchTimeText = null;
        }

        /// <summary>
        /// Acts only on UMSG_PAGE_REFRESH with at least two parameters, where the first is a page
        /// name equal to mPageName and the second is the string "RefreshStats"; non-string
        /// parameters become null through the as cast and fail these checks.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                if (msgParams != null && msgParams.Length > 1)
                {
                    string pageName = msgParams[0] as string;
                    string refreshType = msgParams[1] as string;

                    if (!String.IsNullOrEmpty(pageName))
                    {
                        if (pageName == this.mPageName)
                        {
                            if (refreshType == "RefreshStats")
                            {
                                RefreshData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the list once and routes each non-null entry to its widgets by StatsType; kinds
        /// not named in the switch are ignored, and if a kind appears twice the later entry wins. A
        /// null list leaves the widgets as they were.
        /// </summary>
        private void ShowMatchDataStatistics()
        {
            statsList = MgrSingleton<DRAROVOMatchDataManager>.instance.CurrentMatchStatsList;

            if (statsList == null) { return; }

            int iCount = statsList.Count;

            for (int i = 0; i < iCount; i++)
            {
                if (statsList[i] != null)
                {
                    switch (statsList[i].StatsType)
                    {
                        case FootballStatsType.STATS_ATTACK:
                            if (homeATCount != null) { homeATCount.text = statsList[i].HomeTeamValue; }
                            if (awayATCount != null) { awayATCount.text = statsList[i].AwayTeamValue; }

                            // int.Parse throws FormatException on a value that is not an integer
                            // string, which would end the loop at this entry.
                            homeValue = int.Parse(statsList[i].HomeTeamValue);
                            awayValue = int.Parse(statsList[i].AwayTeamValue);
                            total = homeValue + awayValue;

                            // The ratio is away over total: home 6 and away 4 give a total of 10
                            // and a fillAmount of 0.4. When both are 0, the image keeps its
                            // previous fill instead of dividing by zero.
                            if (total > 0 && awayATCircle != null)
                            {
                                awayATCircle.fillAmount = awayValue / (float)total;
                            }
                            break;

                        case FootballStatsType.STATS_DANGEROUS_ATTACK:
                            if (homeDATCount != null) { homeDATCount.text = statsList[i].HomeTeamValue; }
                            if (awayDATCount != null) { awayDATCount.text = statsList[i].AwayTeamValue; }

                            homeValue = int.Parse(statsList[i].HomeTeamValue);
                            awayValue = int.Parse(statsList[i].AwayTeamValue);
                            total = homeValue + awayValue;

                            if (total > 0 && awayDATCircle != null)
                            {
                                awayDATCircle.fillAmount = awayValue / (float)total;
                            }
                            break;

                        // Corners and cards set only the labels; they have no ratio image.
                        case FootballStatsType.STATS_CORNER:
                            if (homeCKCount != null) { homeCKCount.text = statsList[i].HomeTeamValue; }
                            if (awayCKCount != null) { awayCKCount.text = statsList[i].AwayTeamValue; }
                            break;

                        case FootballStatsType.STATS_RED_CARD:
                            if (homeRCCount != null) { homeRCCount.text = statsList[i].HomeTeamValue; }
                            if (awayRCCount != null) { awayRCCount.text = statsList[i].AwayTeamValue; }
                            break;

                        case FootballStatsType.STATS_YELLOW_CARD:
                            if (homeYCCount != null) { homeYCCount.text = statsList[i].HomeTeamValue; }
                            if (awayYCCount != null) { awayYCCount.text = statsList[i].AwayTeamValue; }
                            break;

                        case FootballStatsType.STATS_SHOT_ON_TARGET:
                            if (homeOTCount != null) { homeOTCount.text = statsList[i].HomeTeamValue; }
                            if (awayOTCount != null) { awayOTCount.text = statsList[i].AwayTeamValue; }

                            homeValue = int.Parse(statsList[i].HomeTeamValue);
                            awayValue = int.Parse(statsList[i].AwayTeamValue);
                            total = homeValue + awayValue;

                            if (total > 0 && awayOTRatio != null)
                            {
                                awayOTRatio.fillAmount = awayValue / (float)total;
                            }
                            break;

                        case FootballStatsType.STATS_SHOT_OFF_TARGET:
                            if (homeOfTCount != null) { homeOfTCount.text = statsList[i].HomeTeamValue; }
                            if (awayOfTCount != null) { awayOfTCount.text = statsList[i].AwayTeamValue; }

                            homeValue = int.Parse(statsList[i].HomeTeamValue);
                            awayValue = int.Parse(statsList[i].AwayTeamValue);
                            total = homeValue + awayValue;

                            if (total > 0 && awayOfTRatio != null)
                            {
                                awayOfTRatio.fillAmount = awayValue / (float)total;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the summary page from the prefab of the same name and then pushes it; the name
        /// passed to both calls must match.
        /// </summary>
        private void OnSummary()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<MatchDataSummaryPage>("MatchDataSummaryPage", true, true);

            MgrSingleton<PageManager>.instance.pushPage("MatchDataSummaryPage");
        }

        private void OnLineups()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<PlayerLineupsPage>("PlayerLineupsPage", false, true);

            MgrSingleton<PageManager>.instance.pushPage("PlayerLineupsPage");
        }

        /// <summary>
        /// ShowMatchDataStatistics reads the list again itself, so this shows whatever the manager
        /// holds when the message arrives.
        /// </summary>
        private void RefreshData()
        {
            statsList = MgrSingleton<DRAROVOMatchDataManager>.instance.CurrentMatchStatsList;

            ShowMatchDataStatistics();
        }
    }
}
