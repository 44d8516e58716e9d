/*
 * Shows every correct-score selection of the current market in three columns, one for home wins,
 * one for draws and one for away wins. When the page is entered, HandleMarketData sorts the
 * market's selections into three dictionaries with a numeric sort key. InitContent then builds one
 * AllCorrectScorePageContent per selection in ascending key order. Later refreshes arrive as page
 * messages or onFunction calls naming a tag in the action table. Those refreshes update the
 * suspended overlay and pass refresh or exit requests on to the content pages by name, without
 * rebuilding them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal {
    [Hotfix]
    public class AllCorrectScorePage: BasePage
    {
        /// <summary>
        /// Market snapshot taken in onEnter; RefreshData may replace it, and the suspended-overlay
        /// checks in the refresh handlers read it.
        /// </summary>
        private GameMarket curGameMarket;

        /// <summary>
        /// Column containers that the generated content pages are parented under, looked up by node
        /// name in onEnter.
        /// </summary>
        private UnityEngine.Transform homeCorrectScoreContentParent;
        private UnityEngine.Transform drawCorrectScoreContentParent;
        private UnityEngine.Transform awayCorrectScoreContentParent;

        /// <summary>
        /// Selections per column, keyed by a sort key built from the score (see HandleMarketData);
        /// rebuilt from scratch on each call to that method.
        /// </summary>
        private Dictionary<double, GameSelection> homeSelections;
        private Dictionary<double, GameSelection> drawSelections;
        private Dictionary<double, GameSelection> awaySelections;

        public AllCorrectScorePage() { }

        /// <summary>
        /// Tag-to-handler table shared by OnReceiveMessage and onFunction, so both entry points
        /// reach the same three handlers.
        /// </summary>
        Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();
        /// <summary>
        /// The first registration for a tag wins; a later add with the same tag is silently dropped
        /// instead of replacing it.
        /// </summary>
        void _addFuncAction(string tag, Action funcCallback) {
            if (_onFunctionActions.ContainsKey(tag)) {
                return;
            }
            _onFunctionActions.Add(tag, funcCallback);
        }
        /// <summary>
        /// Returns null for an unknown tag, and both callers then do nothing through the
        /// null-conditional invoke.
        /// </summary>
        Action _getFuncAction(string tag) {
            Action funcAction = null;
            bool bRet = _onFunctionActions.TryGetValue(tag, out funcAction);
            return !bRet ? null : funcAction;
        }

        /// <summary>
        /// Fills the action table before any message or onFunction call can look up a tag.
        /// </summary>
        public override void onInit() {
            _addFuncAction("onClose", OnClose);
            _addFuncAction("refreshData", RefreshData);
            _addFuncAction("refreshPosition", RefreshPosition);
        }

        /// <summary>
        /// Registers the refresh handler first, then tells MatchPage to show its correct-score
        /// view, captures the market and column parents, and builds the columns.
        /// </summary>
        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            // Paired with the hide message sent in onExit.
            MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "displayAllCorrectScore");

            // InitContent depends on this value; if it is null, no columns are built and the
            // selection dictionaries stay unset.
            curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarket;

            homeCorrectScoreContentParent = getVarNode("homeContentParent").transform;
            drawCorrectScoreContentParent = getVarNode("drawContentParent").transform;
            awayCorrectScoreContentParent = getVarNode("awayContentParent").transform;

            InitContent();
        }

        /// <summary>
        /// Undoes onEnter in reverse: hides MatchPage's view, then stops listening for refresh
        /// messages.
        /// </summary>
        public override void onExit()
        {
            MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "hideAllCorrectScore");

            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        /// <summary>
        /// Expects msgParams[0] to be the target page name and msgParams[1] to be an action tag.
        /// Messages for other pages, and tags that are not strings or not registered, are ignored.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams) {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH) {
                // Fewer than two parameters cannot name both a page and a tag, so the message is
                // dropped.
                if (msgParams == null || msgParams.Length <= 1)
                    return;

                string page = msgParams[0] as string;
                string func = msgParams[1] as string;
                if (!string.IsNullOrEmpty(page) && page == mPageName) {
                    var funcAction = _getFuncAction(func);
                    funcAction?.Invoke();
                }
            }
        }

        /// <summary>
        /// Builds the three columns once from the current market. Each selection becomes its own
        /// content page, loaded from the "AllCorrectScorePageContent" prefab, parented under its
        /// column and then entered. The market state first decides whether the suspended overlay
        /// covers the page.
        /// </summary>
        private void InitContent() {
            if (curGameMarket != null) {
                // Only Open and OnlyBuyAvailable count as tradable; any other state shows the
                // overlay. The same two-state test is repeated in RefreshData and RefreshPosition.
                if (curGameMarket.State == GameMarketState.MarketState_Open || curGameMarket.State == GameMarketState.MarketState_OnlyBuyAvailable) {
                    getVarNode("SuspendedBG").SetActive(false);
                }
                else {
                    getVarNode("SuspendedBG").SetActive(true);

                    // While suspended, TradingPage is also told to suspend whatever selection it
                    // currently holds.
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "suspendedCurrentSelection");
                }

                // Must run before the loops below, which read the three dictionaries it creates.
                HandleMarketData(curGameMarket.Selections);

                // Ordering by key puts a column in the order 1-0, 2-0, 2-1, 3-0, 3-1, 3-2, and so
                // on, with the "other" entry at 99 last.
                foreach (var item in homeSelections.OrderBy(t => t.Key)) {
                    var page = new AllCorrectScorePageContent(curGameMarket, item.Value, AllCorrectScorePageContent.CorrectScoreType.HOME);
                    page.loadPrefabs("AllCorrectScorePageContent", false, true);
                    page.setParent(homeCorrectScoreContentParent);
                    // Vector3.one converts implicitly to a Vector2 of (1, 1) for sizeDelta.
                    page.getContainer().GetComponent<UnityEngine.RectTransform>().sizeDelta = UnityEngine.Vector3.one;
                    page.onEnter();
                }

                // Draw column order: 0-0 (key 0), 1-1 (1.1) up to 6-6 (6.6), then the other-draw
                // entry (99).
                foreach (var item in drawSelections.OrderBy(t => t.Key)) {
                    var page = new AllCorrectScorePageContent(curGameMarket, item.Value, AllCorrectScorePageContent.CorrectScoreType.DRAW);
                    page.loadPrefabs("AllCorrectScorePageContent", false, true);
                    page.setParent(drawCorrectScoreContentParent);
                    page.getContainer().GetComponent<UnityEngine.RectTransform>().sizeDelta = UnityEngine.Vector3.one;
                    page.onEnter();
                }

                // Away column order follows the away team's goals first, the same way as the home
                // column.
                foreach (var item in awaySelections.OrderBy(t => t.Key)) {
                    var page = new AllCorrectScorePageContent(curGameMarket, item.Value, AllCorrectScorePageContent.CorrectScoreType.AWAY);
                    page.loadPrefabs("AllCorrectScorePageContent", false, true);
                    page.setParent(awayCorrectScoreContentParent);
                    page.getContainer().GetComponent<UnityEngine.RectTransform>().sizeDelta = UnityEngine.Vector3.one;
                    page.onEnter();
                }
            }
        }

        /// <summary>
        /// Maps each selection ID to a column and a key. The key's whole part is the winner's goals
        /// and its tenths digit is the loser's goals: home 3-1 gives 3.1, away 1-3 gives 3.1 in the
        /// away column, and a draw 2-2 gives 2.2. Wins to nil use integer keys, and the three
        /// "other" outcomes use 99.
        /// </summary>
        private void HandleMarketData(List<GameSelection> Selections) {
            homeSelections = new Dictionary<double, GameSelection>();
            drawSelections = new Dictionary<double, GameSelection>();
            awaySelections = new Dictionary<double, GameSelection>();

            // Selection IDs missing from the switch are skipped. Two selections with the same ID
            // would make Dictionary.Add throw ArgumentException and stop the loop.
            for (int i = 0; i < Selections.Count; i++) {
                // The raw SelectionID is cast straight to the correct-score enum, so the list is
                // expected to hold only correct-score selections.
                FootballRuleCorrectScoreSelection SelectionID = (FootballRuleCorrectScoreSelection)Selections[i].SelectionID;
                switch (SelectionID) {
                    // A 0-0 draw gets key 0 instead of 0.0-style tenths, which still sorts it
                    // ahead of 1.1.
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_0_0:
                        drawSelections.Add(0, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_1_0:
                        homeSelections.Add(1, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_2_0:
                        homeSelections.Add(2, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_3_0:
                        homeSelections.Add(3, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_4_0:
                        homeSelections.Add(4, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_5_0:
                        homeSelections.Add(5, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_6_0:
                        homeSelections.Add(6, Selections[i]);
                        break;
                    // An away win takes the away goals as its whole part: 0-1 becomes 1, and 1-2
                    // below becomes 2.1.
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_0_1:
                        awaySelections.Add(1, Selections[i]);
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
                        awaySelections.Add(2, Selections[i]);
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
                        awaySelections.Add(3, Selections[i]);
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
                        awaySelections.Add(4, Selections[i]);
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
                        awaySelections.Add(5, Selections[i]);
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
                        awaySelections.Add(6, Selections[i]);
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
                    // Key 99 is larger than any score key (at most 6.6), so each "other" entry
                    // always sorts to the end of its column.
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_Other_HomeWin:
                        homeSelections.Add(99, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_Other_DrawWin:
                        drawSelections.Add(99, Selections[i]);
                        break;
                    case FootballRuleCorrectScoreSelection.CorrectScore_Score_Other_AwayWin:
                        awaySelections.Add(99, Selections[i]);
                        break;

                }
            }
        }

        /// <summary>
        /// Direct entry to the same tag table used by page-refresh messages; unknown names do
        /// nothing.
        /// </summary>
        public override void onFunction(string name) {
            var funcAction = _getFuncAction(name);
            funcAction?.Invoke();
        }

        /// <summary>
        /// Clears the trading type and tells every content page to exit. It then refreshes
        /// TradingPage for the cleared state and finally pops this page.
        /// </summary>
        private void OnClose() {
            MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);

            // Content pages are reached by name through PageManager, not through references kept
            // here.
            MgrSingleton<PageManager>.instance.refreshPage("AllCorrectScorePageContent", "exit");

            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        /// <summary>
        /// Updates the overlay for the current market and tells every content page to refresh. The
        /// column layout built in InitContent is left untouched.
        /// </summary>
        private void RefreshData() {
            // The stored market is swapped for the correct-score entry only when the trading
            // manager's current market has that rule type; otherwise the earlier snapshot is kept.
            if (MgrSingleton<TradingManager>.instance.CurrentGameMarket.RuleType == GameRuleType.RuleType_CorrectScore) {
                curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_CorrectScore];
            }

            if (curGameMarket.State == GameMarketState.MarketState_Open || curGameMarket.State == GameMarketState.MarketState_OnlyBuyAvailable) {
                getVarNode("SuspendedBG").SetActive(false);
            }
            else {
                getVarNode("SuspendedBG").SetActive(true);
                // Unlike InitContent, TradingPage is told to suspend only when the active rule
                // type is correct score.
                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_CorrectScore) {
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "suspendedCurrentSelection");
                }
            }

            // Sent whether or not the market is suspended.
            MgrSingleton<PageManager>.instance.refreshPage("AllCorrectScorePageContent", "refreshData");
        }

        /// <summary>
        /// Handles a position change: forwards it to the content pages, then re-checks the stored
        /// market's state for the overlay.
        /// </summary>
        private void RefreshPosition() {
            // With no chosen position, nothing is forwarded and the overlay is left as it is.
            if (MgrSingleton<TradingManager>.instance.CurrentChoosePosition != null) {
                MgrSingleton<PageManager>.instance.refreshPage("AllCorrectScorePageContent", "refreshPosition");

                if (curGameMarket.State == GameMarketState.MarketState_Open || curGameMarket.State == GameMarketState.MarketState_OnlyBuyAvailable) {
                    getVarNode("SuspendedBG").SetActive(false);
                }
                else {
                    getVarNode("SuspendedBG").SetActive(true);
                }
            }
        }
    }
}
