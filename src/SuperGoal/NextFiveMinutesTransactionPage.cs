/*
 * Shows the player's orders with MarketType 360 in one scroll view, with settled and unsettled
 * tabs. On entering, the page registers for page-refresh messages, asks the user info page to hide
 * its container and flags the transactions manager as being on this page; after a short delay it
 * picks the first tab. Each tab reads either the single-player or the tournament order lists,
 * chosen by the current match type. Tagged actions live in one dictionary and run both from UI
 * callbacks and from refresh messages addressed to this page. Closing clears the manager data and
 * shows the user info container again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix]
    public class NextFiveMinutesTransactionPage : BasePage
    {
        GameObject singleScrollView;
        GameObject tournamentScrollView;
        GameObject Container;
        SingleTransactionSVController soloSVController;

        /// <summary>
        /// Rows currently shown; each tab handler replaces it with a freshly filtered list before
        /// the scroll view is refreshed.
        /// </summary>
        List<DRAROVO.GoalOn.Frontend.Protocol.UserSinglePlayerOrder> singleOrderList;

        private Button settledBtn;
        private Button unsettledBtn;

        private bool isClickedTournament;

        /// <summary>
        /// Maps a tag to its handler; onFunction and OnReceiveMessage both dispatch through it.
        /// </summary>
        private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();
        public NextFiveMinutesTransactionPage()
        {
        }

        void _addFuncAction(string tag, Action funcCallback)
        {
            // The first handler registered for a tag wins; later registrations under the same tag
            // are ignored.
            if (_onFunctionActions.ContainsKey(tag))
                return;

            _onFunctionActions.Add(tag, funcCallback);
        }

        Action _getFuncAction(string tag)
        {
            Action funcCallback = null;
            bool has = _onFunctionActions.TryGetValue(tag, out funcCallback);
            // An unknown tag yields null, so the callers skip it rather than throw.
            return has ? funcCallback : null;
        }

        public override void onInit()
        {

            // Tags registered here are the names accepted by onFunction and by refresh messages.
            _addFuncAction("onClose", OnClose);
            _addFuncAction("onSettled", OnSettled);
            _addFuncAction("onUnsettled", OnUnsettled);
            _addFuncAction("displayContainer", DisplayContainer);
            _addFuncAction("hideContainer", HideContainer);

           
        }

        public override void onEnter()
        {
            // Paired with removeMessageHandler in onExit, so the handler is only active while the
            // page is entered.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            MgrSingleton<PageManager>.instance.PopLoadingPage();

            MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "hideContainer");

            // Cleared again in onExit.
            MgrSingleton<DRAROVOTransactionsManager>.instance.SetIsInTransactionPage(true);
            
            singleOrderList = new List<DRAROVO.GoalOn.Frontend.Protocol.UserSinglePlayerOrder>();

            singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllSoloUnsettledOrdersList;
            
            
            Container = getVarNode("mContainer");
            singleScrollView = getVarNode("SingleScrollView");
            // The scroll view controller must be found before the delayed coroutine calls
            // RefreshSoloScrollView.
            soloSVController = getVarNode("SingleContentParent").GetComponent<SingleTransactionSVController>();

            InitButton();

            StartCoroutine(DelayDisplayTransactionList());
        }

        /// <summary>
        /// 延迟0.4秒获取订单列表信息，有可能获取过慢
        /// </summary>
        IEnumerator DelayDisplayTransactionList()
        {
            yield return new WaitForSeconds(0.4f);

            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
            {
                // Tab choice: with no settled orders it shows unsettled, even when both lists are
                // empty; with settled but no unsettled orders it shows settled; with both
                // non-empty it defaults to unsettled.
                if (MgrSingleton<DRAROVOTransactionsManager>.instance.SingleSoloSettledOrdersList.Where(t => t.MarketType == 360).ToList().Count == 0)
                {
                    singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.SingleSoloUnsettledOrdersList.Where(t => t.MarketType == 360).ToList();
                    OnUnsettled();
                }
                else if (MgrSingleton<DRAROVOTransactionsManager>.instance.SingleSoloUnsettledOrdersList.Where(t => t.MarketType == 360).ToList().Count == 0)
                {
                    singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.SingleSoloSettledOrdersList.Where(t => t.MarketType == 360).ToList();
                    OnSettled();
                }
                else
                {
                    OnUnsettled();
                }
            }
            else
            {
       
                // Same choice as above, using the tournament lists.
                if (MgrSingleton<DRAROVOTransactionsManager>.instance.AllTournamentSettledOrdersList.Where(t => t.MarketType == 360).ToList().Count == 0)
                {
                    singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllTournamentUnsettledOrdersList.Where(t => t.MarketType == 360).ToList();
                    OnUnsettled();
                }
                else if (MgrSingleton<DRAROVOTransactionsManager>.instance.AllTournamentUnsettledOrdersList.Where(t => t.MarketType == 360).ToList().Count == 0)
                {
                    singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllTournamentSettledOrdersList.Where(t => t.MarketType == 360).ToList();
                    OnSettled();
                }
                else
                {
                    OnUnsettled();
                }
            }
        }

        void InitButton()
        {
            settledBtn = getVar<Button>("onSettled");
            unsettledBtn = getVar<Button>("onUnsettled");

            // Starts in the unsettled state: the button for the visible tab is disabled, so only
            // the other tab can be pressed.
            unsettledBtn.enabled = false;
            settledBtn.enabled = true;
        }

        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            MgrSingleton<DRAROVOTransactionsManager>.instance.SetIsInTransactionPage(false);
        }

        /// <summary>
        /// Expects at least two parameters, the target page name and an action tag; a message such
        /// as [mPageName, "hideContainer"] runs HideContainer, and anything addressed to another
        /// page is ignored.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg != eUIMessage.UMSG_PAGE_REFRESH)
                return;

            if (msgParams != null && msgParams.Length > 1)
            {
                string pageName = msgParams[0] as string;
                string funcTag = msgParams[1] as string;

                if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                {
                    var func = _getFuncAction(funcTag);
                    if (func != null)
                        func();
                }
            }
        }

        void RefreshSoloScrollView()
        {
            // Clears, pushes and redraws in that order, so the controller shows exactly the list
            // selected by the last tab handler.
            soloSVController.clearData();
            soloSVController.PushData(singleOrderList);
            soloSVController.refresh();
        }


        public override void onFunction(string name)
        {
            Action onFunctionAction = _getFuncAction(name);
            if (onFunctionAction != null)
                onFunctionAction();
        }

        void OnClose()
        {
            // Clears the shared transaction and joined-tournament data before popping the page,
            // then restores the user info container that onEnter hid.
            MgrSingleton<DRAROVOTransactionsManager>.instance.ClearAllData();
            MgrSingleton<TournamentManager>.instance.ClearJoinedTournamentData();

            MgrSingleton<PageManager>.instance.popPage(mPageName);
            MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "displayContainer");
        }

        /// <summary>
        /// Shows the settled tab: filters by match type, toggles the SettledActive/UnSettledActive
        /// nodes, redraws, and disables its own button while enabling the other.
        /// </summary>
        void OnSettled()
        {
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
            {
                singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.SingleSoloSettledOrdersList.Where(t => t.MarketType == 360).ToList();
            }
            else
            {
                singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllTournamentSettledOrdersList.Where(t => t.MarketType == 360).ToList();
            }

            common.setNodesVisible(this, new Dictionary<string, bool>() { { "SettledActive", true }, { "UnSettledActive", false } });

            RefreshSoloScrollView();
            settledBtn.enabled = false;
            unsettledBtn.enabled = true;
        }

        /// <summary>
        /// Mirror of OnSettled for unsettled orders.
        /// </summary>
        void OnUnsettled()
        {
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
            {
                singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.SingleSoloUnsettledOrdersList.Where(t => t.MarketType == 360).ToList();
            }
            else
            {
                singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllTournamentUnsettledOrdersList.Where(t => t.MarketType == 360).ToList();
            }

           common.setNodesVisible(this, new Dictionary<string, bool>() { { "SettledActive", false }, { "UnSettledActive", true } });

            RefreshSoloScrollView();
            settledBtn.enabled = true;
            unsettledBtn.enabled = false;
        }

        /// <summary>
        /// Reachable through the "hideContainer" and "displayContainer" tags, from a UI callback or
        /// a refresh message.
        /// </summary>
        void HideContainer()
        {
            Container.SetActive(false);
        }
        void DisplayContainer()
        {
            Container.SetActive(true);
        }

    }
}
