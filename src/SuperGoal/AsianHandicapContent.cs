/*
 * Builds and keeps up to date a page for one Asian handicap market. On enter, it binds named UI
 * nodes and creates one child content object for each selection, sorted by handicap value and then
 * by selection ID. It also shows or hides a suspended overlay and the live score. Page-refresh
 * messages that name this page run the handler registered in onInit for their tag; the refresh
 * handlers pass the same tag on to the child contents. SetCurrentGameMarket has to run before
 * onEnter, otherwise no rows are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class AsianHandicapContent : BasePage
    {
        /// <summary>
        /// Maps refresh tags to handlers. It is filled in onInit and looked up through
        /// _getFuncAction when OnReceiveMessage matches this page.
        /// </summary>
        private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();

        /// <summary>
        /// The market on display. SetCurrentGameMarket sets it, RefreshData replaces it and
        /// ClearData nulls it.
        /// </summary>
        private GameMarket curGameMarket;
        private Transform contentParent;
        private GameObject homeScore;
        private GameObject awayScore;
        private GameObject suspendedBG;
        private Text homeScoreText;
        private Text awayScoreText;

        public AsianHandicapContent()
        {
        }

        /// <summary>
        /// The first registration wins: a tag already present is ignored, not replaced, so calling
        /// onInit again keeps the earlier handlers and does not throw on a duplicate key.
        /// </summary>
        private void _addFuncAction(string tag, Action funcCallback)
        {
            if (_onFunctionActions.ContainsKey(tag))
            {
                return;
            }
            _onFunctionActions.Add(tag, funcCallback);
        }

        /// <summary>
        /// An unknown tag returns null, so the caller can skip it quietly instead of getting an
        /// exception from the dictionary.
        /// </summary>
        private Action _getFuncAction(string tag)
        {
            Action action = null;
            bool res = _onFunctionActions.TryGetValue(tag, out action);
            if (!res)
            {
                return null;
            }
            return action;
        }

        /// <summary>
        /// These are the only tags OnReceiveMessage can act on; any other tag is ignored.
        /// </summary>
        public override void onInit()
        {
            _addFuncAction("exit", ExitPage);
            _addFuncAction("refreshData", RefreshData);
            _addFuncAction("refreshPosition", RefreshPosition);
        }

        public void SetCurrentGameMarket(GameMarket market)
        {
            curGameMarket = market;
        }

        /// <summary>
        /// InitObject has to run before InitSingleContent, because building uses contentParent,
        /// suspendedBG and the score nodes that InitObject looks up.
        /// </summary>
        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            InitObject();
            InitSingleContent();
        }

        private void InitObject()
        {
            contentParent = getVarNode("AsianHandicapParent").GetComponent<Transform>();
            homeScore = getVarNode("HomeScore");
            awayScore = getVarNode("AwayScore");
            suspendedBG = getVarNode("SuspendedBG");
            homeScoreText = getVarNode("HomeScoreTxt").GetComponent<Text>();
            awayScoreText = getVarNode("AwayScoreTxt").GetComponent<Text>();
        }

        private void InitSingleContent()
        {
            // When no market is set, nothing is built and the overlay and score objects keep their
            // current state.
            if (curGameMarket != null)
            {
                // A suspended market shows the overlay. If trading is on the Asian handicap rule
                // at that moment, TradingPage is also told to suspend its current selection.
                if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(curGameMarket.State))
                {
                    suspendedBG.SetActive(false);
                }
                else
                {
                    suspendedBG.SetActive(true);
                    if (MgrSingleton<TradingManager>.instance.CurrentRuleType ==
                        GameRuleType.RuleType_AsianHandicap)
                    {
                        MgrSingleton<PageManager>.instance.refreshPage("TradingPage", $"suspendedCurrentSelection");
                    }
                }
                //根据选项ID排序（盘口值相等时）
                List<GameSelection> selectionList = curGameMarket.Selections.OrderBy(t => t.V1)
                    .ThenBy(t => t.SelectionID)
                    .ToList();
                // Each selection gets its own child loaded from the prefab and placed under
                // contentParent. For example, (V1, ID) pairs (-0.5, 7), (0.25, 1), (-0.5, 3) come
                // out in the order (-0.5, 3), (-0.5, 7), (0.25, 1).
                for (int i = 0; i < selectionList.Count; i++)
                {
                    OneAsianHandicapContent oneAsianHandicapContent = new OneAsianHandicapContent();
                    oneAsianHandicapContent.currentGameSelection = selectionList[i];
                    oneAsianHandicapContent.currentGameMarket = curGameMarket;
                    oneAsianHandicapContent.loadPrefabs("OneAsianHandicapContent", false, true);
                    oneAsianHandicapContent.setParent(contentParent);
                    // Vector3.one is implicitly converted to the Vector2 (1, 1) when it is
                    // assigned to sizeDelta.
                    oneAsianHandicapContent.getContainer().GetComponent<RectTransform>().sizeDelta = Vector3.one;
                    oneAsianHandicapContent.onEnter();
                }
                // 根据是否有当前比赛数据
                if (MgrSingleton<MatchPageManager>.instance.CurrentMatchData != null)
                {
                    // The score is shown only while the match is running. OpenResult is split on
                    // commas, so "2,1" gives home "2" and away "1". With no match data, the score
                    // objects are left as they are.
                    if (MgrSingleton<MatchPageManager>.instance.CurrentMatchData.State ==
                        EventState.EventState_Running)
                    {
                        if (homeScore != null)
                        {
                            homeScore.SetActive(true);
                        }
                        if (awayScore != null)
                        {
                            awayScore.SetActive(true);
                        }
                        if (homeScoreText != null)
                        {
                            //主比分
                            homeScoreText.text = curGameMarket.OpenResult.Split(',')[0];
                        }
                        if (awayScoreText != null)
                        {
                            //客比分
                            awayScoreText.text = curGameMarket.OpenResult.Split(',')[1];
                        }
                    }
                    else
                    {
                        if (homeScore != null)
                        {
                            homeScore.SetActive(false);
                        }
                        if (awayScore != null)
                        {
                            awayScore.SetActive(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 响应事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="msgParams"></param>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            // msgParams[0] must be a page name and msgParams[1] a tag. A value that is not a
            // string becomes null through the as cast, and the handler runs only when the page
            // name equals mPageName.
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                //刷新某界面事件
                if (msgParams != null && msgParams.Length > 1)
                {
                    string mPage = msgParams[0] as string;
                    string tag = msgParams[1] as string;

                    if (!string.IsNullOrEmpty(mPage))
                    {
                        if (mPage == mPageName)
                        {
                            Action action = _getFuncAction(tag);
                            if (action != null)
                            {
                                action();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the market and the content parent are cleared. The overlay and score references
        /// stay set until the next InitObject.
        /// </summary>
        public override void onExit()
        {
            ClearData();
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        private void ClearData()
        {
            curGameMarket = null;
            contentParent = null;
        }

        /// <summary>
        /// The child contents are sent "exit" first, and then this page unregisters and destroys
        /// itself.
        /// </summary>
        private void ExitPage()
        {
            MgrSingleton<PageManager>.instance.refreshPage("OneAsianHandicapContent", "exit");
            onExit();
            onDestroy();
        }

        /// <summary>
        /// The rows are not rebuilt; only the market, the overlay and the score are refreshed. The
        /// overlay is hidden only for the Open or OnlyBuyAvailable states, tested directly here
        /// rather than through IsMarketNotSuspended.
        /// </summary>
        private void RefreshData()
        {
            curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_AsianHandicap];
            if (curGameMarket.State == GameMarketState.MarketState_Open ||
                curGameMarket.State == GameMarketState.MarketState_OnlyBuyAvailable)
            {
                suspendedBG.SetActive(false);
            }
            else
            {
                suspendedBG.SetActive(true);
                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_AsianHandicap)
                {
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", $"suspendedCurrentSelection");
                }
            }
            // 根据是否有当前比赛数据
            if (MgrSingleton<MatchPageManager>.instance.CurrentMatchData != null)
            {
                if (MgrSingleton<MatchPageManager>.instance.CurrentMatchData.State == EventState.EventState_Running)
                {
                    if (homeScore != null)
                    {
                        homeScore.SetActive(true);
                    }
                    if (awayScore != null)
                    {
                        awayScore.SetActive(true);
                    }
                    if (homeScoreText != null)
                    {
                        //主比分
                        homeScoreText.text = curGameMarket.OpenResult.Split(',')[0];
                    }
                    if (awayScoreText != null)
                    {
                        //客比分
                        awayScoreText.text = curGameMarket.OpenResult.Split(',')[1];
                    }
                }
                else
                {
                    if (homeScore != null)
                    {
                        homeScore.SetActive(false);
                    }
                    if (awayScore != null)
                    {
                        awayScore.SetActive(false);
                    }
                }
            }
            // The children are told to refresh only after the overlay and the score have been
            // updated from the new market.
            MgrSingleton<PageManager>.instance.refreshPage("OneAsianHandicapContent", $"refreshData");
        }

        /// <summary>
        /// The children reposition first, and then the overlay is set by the same Open or
        /// OnlyBuyAvailable test. Unlike RefreshData, this does not notify TradingPage or touch the
        /// score.
        /// </summary>
        private void RefreshPosition()
        {
            MgrSingleton<PageManager>.instance.refreshPage("OneAsianHandicapContent", $"refreshPosition");
            if (curGameMarket.State == GameMarketState.MarketState_Open ||
                curGameMarket.State == GameMarketState.MarketState_OnlyBuyAvailable)
            {
                suspendedBG.SetActive(false);
            }
            else
            {
                suspendedBG.SetActive(true);
            }
        }
    }
}
