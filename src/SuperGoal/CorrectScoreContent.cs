/*
 * Shows a correct-score market as three columns of rows: home wins, draws and away wins. onInit
 * maps string tags to handlers, and that one map serves both onFunction calls and
 * UMSG_PAGE_REFRESH messages addressed to this page's name. SetCurrentGameMarket has to run before
 * onEnter, because onEnter resolves the three column parents and builds one OneCorrectScoreContent
 * row per selection from curGameMarket. Later refreshes do not rebuild rows: they update the
 * suspended banner and forward refresh tags by page name to the rows and to TradingPage. onExit
 * removes the message handler and drops the column parents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SuperGoal.CustomDebug;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class CorrectScoreContent : BasePage
    {
        /// <summary>
        /// Tag-to-handler table filled in onInit and read by onFunction and OnReceiveMessage; a tag
        /// with no entry resolves to null and is ignored by both callers.
        /// </summary>
        private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();

        /// <summary>
        /// The first registration for a tag wins and later ones are dropped, so running onInit more
        /// than once does not make Dictionary.Add throw on a duplicate key.
        /// </summary>
        private void _addFuncAction(string tag, Action funcCallback)
        {
            if (_onFunctionActions.ContainsKey(tag))
            {
                return;
            }

            _onFunctionActions.Add(tag, funcCallback);
        }

        private Action _getFuncAction(string tag)
        {
            Action result = null;
            // TryGetValue leaves result null on a miss, so both paths return null for an
            // unregistered tag.
            var success = _onFunctionActions.TryGetValue(tag, out result);
            if (!success)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Registers the four tags this page answers to; both dispatch paths depend on this running
        /// before any onFunction call or refresh message.
        /// </summary>
        public override void onInit()
        {
            _addFuncAction("onMore", this.OnMore);
            _addFuncAction("exit", this.ExitPage);
            _addFuncAction("refreshData", this.RefreshData);
            _addFuncAction("refreshPosition", this.RefreshPosition);
        }

        /// <summary>
        /// Set from outside through SetCurrentGameMarket before entering; RefreshData later
        /// replaces it with TradingManager's current correct-score market.
        /// </summary>
        private GameMarket curGameMarket;
        private Transform homeCorrectScoreContentParent;
        private Transform drawCorrectScoreContentParent;
        private Transform awayCorrectScoreContentParent;

        /// <summary>
        /// Keys are sort keys for a scoreline: the integer part is the goals of the side whose
        /// column it is (the higher score), the tenths are the other side's goals, and 99 marks the
        /// catch-all "other" entry. Home 3-1 and away 1-3 both use 3.1 in their own dictionary, and
        /// draw 2-2 uses 2.2.
        /// </summary>
        private Dictionary<double, GameSelection> homeSelections;
        private Dictionary<double, GameSelection> drawSelections;
        private Dictionary<double, GameSelection> awaySelections;

        /// <summary>
        /// If this is not called before onEnter, curGameMarket stays null and
        /// InitSingleCorrectScoreContent builds no rows.
        /// </summary>
        public void SetCurrentGameMarket(GameMarket market)
        {
            curGameMarket = market;
        }
        
        

        public override void onEnter()
        {
            // Registered on entry and removed in onExit, so refresh messages reach this page only
            // while it is entered.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            // Rows are parented under these three nodes, so they must be resolved before
            // InitSingleCorrectScoreContent runs.
            homeCorrectScoreContentParent = getVarNode("homeContentParent").transform;
            drawCorrectScoreContentParent = getVarNode("drawContentParent").transform;
            awayCorrectScoreContentParent = getVarNode("awayContentParent").transform;
            InitSingleCorrectScoreContent();
        }

        public override void onExit()
        {
            // Mirrors the registration in onEnter; without this line a handler would stay
            // registered after the page has exited.
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            UnRegClickAllEvent();
            // Only the column parent references are cleared; curGameMarket and the three selection
            // dictionaries keep their values until the next HandleMarketData.
            ClearData();
        }

        /// <summary>
        /// Expects msgParams[0] to be the target page name and msgParams[1] the function tag. A
        /// message is ignored if it has fewer than two parameters, if either entry is not a string,
        /// if it is for another page, or if its tag is unregistered.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                if (msgParams != null && msgParams.Length > 1)
                {
                    var pageName = msgParams[0] as string;
                    var funcName = msgParams[1] as string;
                    // Only the page name decides routing; the same tag sent to another page never
                    // reaches this table.
                    if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                    {
                        var funcAction = _getFuncAction(funcName);
                        if (funcAction != null)
                        {
                            funcAction();
                        }
                    }
                }
            }
        }
        
        
        
        
        /// <summary>
        /// Uses the same dispatch table as OnReceiveMessage but skips the page-name check, because
        /// the tag is delivered straight to this page.
        /// </summary>
        public override void onFunction(string name)
        {
            var func = _getFuncAction(name);
            if (func != null)
            {
                func();
            }
        }

        /// <summary>
        /// Sets the suspended banner, sorts the market's selections into the three dictionaries,
        /// then creates, parents and enters one row per kept selection, column by column. It does
        /// nothing when no market has been set.
        /// </summary>
        private void InitSingleCorrectScoreContent()
        {
            if (curGameMarket != null)
            {
                //首先检查盘口的状态
                var marketState = curGameMarket.State;
                if (TradingManager.instance.IsMarketNotSuspended(marketState))
                {
                    getVarNode("SuspendedBG").SetActive(false);
                }
                else
                {
                    getVarNode("SuspendedBG").SetActive(true);
                    // On entry TradingPage is notified whenever the market is suspended.
                    // RefreshData sends the same notice only when the correct-score rule is the
                    // current one.
                    PageManager.instance.refreshPage("TradingPage", "suspendedCurrentSelection");
                }

                // Selections must be non-null. A repeated SelectionID makes Dictionary.Add throw
                // partway through, and the rows are never built.
                HandleMarketData(curGameMarket.Selections);

                var count = 0;
                // The home column keeps only selections in SelectionState_OK, while the draw and
                // away loops below show every status.
                var homeOrderContent = homeSelections.Where(t => t.Value.Status == SelectionStatus.SelectionState_OK)
                    .OrderBy(t => t.Key);
                foreach (var correctScoreContent in homeOrderContent)
                {
                    var single =
                        new OneCorrectScoreContent(curGameMarket, correctScoreContent.Value,
                            OneCorrectScoreContent.CorrectScoreType.HOME);
                    single.loadPrefabs("OneCorrectScoreContent", false, true);
                    // The row is parented before onEnter so it enters already attached to its
                    // column.
                    single.setParent(homeCorrectScoreContentParent);
                    // The Vector3 converts implicitly to a Vector2 of (1, 1), so each row's
                    // sizeDelta is set to one unit on both axes.
                    single.getContainer().GetComponent<RectTransform>().sizeDelta = Vector3.one;
                    single.onEnter();
                    count++;
                }

                var drawCount = 0;
                // Draw keys ascend from 0 through 1.1, 2.2 and so on up to 6.6, and 99 comes last.
                var drawOrderContent = drawSelections.OrderBy(t => t.Key);
                foreach (var correctScoreContent in drawOrderContent)
                {
                    var single =
                        new OneCorrectScoreContent(curGameMarket, correctScoreContent.Value,
                            OneCorrectScoreContent.CorrectScoreType.DRAW);
                    single.loadPrefabs("OneCorrectScoreContent", false, true);
                    single.setParent(drawCorrectScoreContentParent);
                    single.getContainer().GetComponent<RectTransform>().sizeDelta = Vector3.one;
                    single.onEnter();
                    drawCount++;
                }

                var awayCount = 0;
                // Away keys are read as the away goals then the home goals, so 0-2 (key 2.0) is
                // listed before 1-2 (key 2.1).
                var awayOrderContent = awaySelections.OrderBy(t => t.Key);
                foreach (var correctScoreContent in awayOrderContent)
                {
                    var single =
                        new OneCorrectScoreContent(curGameMarket, correctScoreContent.Value,
                            OneCorrectScoreContent.CorrectScoreType.AWAY);
                    single.loadPrefabs("OneCorrectScoreContent", false, true);
                    single.setParent(awayCorrectScoreContentParent);
                    single.getContainer().GetComponent<RectTransform>().sizeDelta = Vector3.one;
                    single.onEnter();
                    awayCount++;
                }
            }
        }

        /// <summary>
        /// Parent references become null after exit, so InitSingleCorrectScoreContent must not run
        /// again until onEnter has resolved them once more.
        /// </summary>
        private void ClearData()
        {
            homeCorrectScoreContentParent = null;
            drawCorrectScoreContentParent = null;
            awayCorrectScoreContentParent = null;
        }

        /// <summary>
        /// Refreshes in place. The market is read again from TradingManager, the suspended banner
        /// is updated, and the existing rows are told by page name to refresh; no rows are added or
        /// removed, even if the market's selections have changed.
        /// </summary>
        private void RefreshData()
        {
            DebugLog.Invoke(" ………… CorrectScoreContent RefreshData ………… ");
            // This replaces whatever market was passed to SetCurrentGameMarket, so later
            // RefreshPosition calls read this market's state.
            curGameMarket = TradingManager.instance.CurrentGameMarkets[GameRuleType.RuleType_CorrectScore];
            //首先检查盘口的状态
            var marketState = curGameMarket.State;
            if (TradingManager.instance.IsMarketNotSuspended(marketState))
            {
                getVarNode("SuspendedBG").SetActive(false);
            }
            else
            {
                getVarNode("SuspendedBG").SetActive(true);
                if (TradingManager.instance.CurrentRuleType == GameRuleType.RuleType_CorrectScore)
                {
                    PageManager.instance.refreshPage("TradingPage", "suspendedCurrentSelection");
                }
            }

            // Sent to every open OneCorrectScoreContent page name, so all three columns refresh
            // with one call.
            PageManager.instance.refreshPage("OneCorrectScoreContent", "refreshData");
        }

        //解析数据
        private void HandleMarketData(List<GameSelection> Selections)
        {
            homeSelections = new Dictionary<double, GameSelection>();
            drawSelections = new Dictionary<double, GameSelection>();
            awaySelections = new Dictionary<double, GameSelection>();

            for (int i = 0; i < Selections.Count; i++)
            {
                //分三个区间
                var selection = (FootballRuleCorrectScoreSelection) Selections[i].SelectionID;
                switch (selection)
                {
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_0_0:
                        // The 0-0 draw takes key 0 so that it sorts ahead of 1.1 in the draw
                        // column.
                        drawSelections.Add(0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_1_0:
                        homeSelections.Add(1.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_2_0:
                        homeSelections.Add(2.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_3_0:
                        homeSelections.Add(3.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_4_0:
                        homeSelections.Add(4.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_5_0:
                        homeSelections.Add(5.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_6_0:
                        homeSelections.Add(6.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_0_1:
                        // Away keys put the away goals first: 0-1 becomes 1.0, which keeps away
                        // rows ordered by the winner's goals just like home rows.
                        awaySelections.Add(1.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_1_1:
                        drawSelections.Add(1.1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_2_1:
                        homeSelections.Add(2.1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_3_1:
                        homeSelections.Add(3.1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_4_1:
                        homeSelections.Add(4.1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_5_1:
                        homeSelections.Add(5.1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_6_1:
                        homeSelections.Add(6.1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_0_2:
                        awaySelections.Add(2.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_1_2:
                        awaySelections.Add(2.1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_2_2:
                        drawSelections.Add(2.2, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_3_2:
                        homeSelections.Add(3.2, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_4_2:
                        homeSelections.Add(4.2, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_5_2:
                        homeSelections.Add(5.2, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_6_2:
                        homeSelections.Add(6.2, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_0_3:
                        awaySelections.Add(3.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_1_3:
                        awaySelections.Add(3.1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_2_3:
                        awaySelections.Add(3.2, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_3_3:
                        drawSelections.Add(3.3, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_4_3:
                        homeSelections.Add(4.3, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_5_3:
                        homeSelections.Add(5.3, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_6_3:
                        homeSelections.Add(6.3, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_0_4:
                        awaySelections.Add(4.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_1_4:
                        awaySelections.Add(4.1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_2_4:
                        awaySelections.Add(4.2, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_3_4:
                        awaySelections.Add(4.3, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_4_4:
                        drawSelections.Add(4.4, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_5_4:
                        homeSelections.Add(5.4, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_6_4:
                        homeSelections.Add(6.4, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_0_5:
                        awaySelections.Add(5.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_1_5:
                        awaySelections.Add(5.1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_2_5:
                        awaySelections.Add(5.2, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_3_5:
                        awaySelections.Add(5.3, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_4_5:
                        awaySelections.Add(5.4, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_5_5:
                        drawSelections.Add(5.5, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_6_5:
                        homeSelections.Add(6.5, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_0_6:
                        awaySelections.Add(6.0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_1_6:
                        awaySelections.Add(6.1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_2_6:
                        awaySelections.Add(6.2, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_3_6:
                        awaySelections.Add(6.3, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_4_6:
                        awaySelections.Add(6.4, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_5_6:
                        awaySelections.Add(6.5, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_6_6:
                        drawSelections.Add(6.6, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_Other_HomeWin:
                        // The key 99 is larger than every score key, whose maximum is 6.6, so the
                        // "other" entry always sorts last in its column.
                        homeSelections.Add(99d, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_Other_DrawWin:
                        drawSelections.Add(99d, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_Other_AwayWin:
                        awaySelections.Add(99d, Selections[i]);
                        break;
                }
            }
        }

        /// <summary>
        /// Order matters here. The rows are told to exit first, then this page runs its own onExit
        /// to remove the handler and clear its parents, and only then is the page destroyed.
        /// </summary>
        private void ExitPage()
        {
            PageManager.instance.refreshPage("OneCorrectScoreContent", "exit");
            onExit();
            //清除所有的资源，只能销毁否则时间多了会引发错误
            onDestroy();
        }

        //查看更多，只刷出三个区间全部结果
        private void OnMore()
        {
            PageManager.instance.refreshPage("TradingPage", "displayAllCorrectScore");
        }

        //刷新交易数据
        private void RefreshPosition()
        {
            PageManager.instance.refreshPage("OneCorrectScoreContent", "refreshPosition");

            //首先检查盘口的状态
            var marketState = curGameMarket.State;
            if (TradingManager.instance.IsMarketNotSuspended(marketState))
            {
                getVarNode("SuspendedBG").SetActive(false);
            }
            else
            {
                getVarNode("SuspendedBG").SetActive(true);
            }
        }
    }
}
