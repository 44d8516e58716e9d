/*
 * Transaction history page with two tabs. The solo tab lists solo orders and has settled and
 * unsettled sub-tabs; the tournament tab lists joined coin tournaments. Both button presses
 * (onFunction) and UMSG_PAGE_REFRESH messages addressed to this page are dispatched through one
 * tag-to-handler dictionary filled in onInit, so onInit must run before either path can reach a
 * handler. onEnter resolves nodes, buttons and close animations, then waits 0.4 s before choosing
 * which solo list to show. The tournament list is requested from TournamentManager on the first
 * tab click and rebuilt locally on later clicks. Closing plays the close animations and pops the
 * page only after the longest one has finished.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System.Linq;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class AllTransactionPage : BasePage
    {
        private GameObject singleScrollView;
        private GameObject tournamentScrollView;
        private GameObject Container;

        private SingleTransactionSVController soloSVController;
        private TournamentTransactionSVController tournamentSVController;

        private List<UserSinglePlayerOrder> singleOrderList;
        private List<Tournament> myJoinedTournamentsList;

        private Button singleBtn;
        private Button tournamentBtn;
        private Button settledBtn;
        private Button unsettledBtn;
        /// <summary>
        /// Set by RefreshTournamentData and reset on every onEnter. It decides whether the
        /// tournament tab asks the server again or reuses the manager's current data.
        /// </summary>
        private bool isClickedTournament;

        /// <summary>
        /// Seconds to wait before popping the page on close. It stays 0.3 unless InitializeObjects
        /// finds the close animations.
        /// </summary>
        private float delay = 0.3f;

        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;

        private delegate void OnFuncCallback();
        /// <summary>
        /// Maps handler tags to methods. Tags come either from button names via onFunction or from
        /// the second parameter of a page-refresh message.
        /// </summary>
        private Dictionary<string, OnFuncCallback> _onFunctionActions = new Dictionary<string, OnFuncCallback>();
        private void _addFuncAction(string tag, OnFuncCallback funcCallback)
        {
            // If a tag is registered twice, the first handler is kept and later ones are ignored.
            if (_onFunctionActions.ContainsKey(tag)) return;
            _onFunctionActions.Add(tag, funcCallback);
        }
        private OnFuncCallback _getFuncAction(string tag)
        {
            OnFuncCallback result = null;
            bool isAction = _onFunctionActions.TryGetValue(tag, out result);

            // Returns null for a tag that has no handler, so callers must check before invoking
            // it.
            return isAction ? result : null;
        }

        public override void onInit()
        {
            _addFuncAction("onClose", OnClose);
            _addFuncAction("onSingler", OnSingle);
            _addFuncAction("onTournament", OnTournament);
            _addFuncAction("onSettled", OnSettled);
            _addFuncAction("onUnsettled", OnUnsettled);
            _addFuncAction("refreshTournamentData", RefreshTournamentData);
            _addFuncAction("displayContainer", DisplayContainer);
            _addFuncAction("hideContainer", HideContainer);
        }

        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            // Tells TournamentManager this page is open. onExit clears the flag again.
            MgrSingleton<TournamentManager>.instance.SetInTransactionPage(true);

            MgrSingleton<PageManager>.instance.PopLoadingPage();
            // Hides UserInfoPage's container while this page is shown. OnClose sends
            // "displayContainer" to restore it.
            MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "hideContainer");

            isClickedTournament = false;

            singleOrderList = new List<UserSinglePlayerOrder>();
            singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllSoloUnsettledOrdersList;

            myJoinedTournamentsList = new List<Tournament>();

            Container = getVarNode("mContainer");
            singleScrollView = getVarNode("SingleScrollView");
            tournamentScrollView = getVarNode("TournamentScrollView");
            soloSVController = getVarNode("SingleContentParent").GetComponent<SingleTransactionSVController>();
            tournamentSVController = getVarNode("TournamentContentParent").GetComponent<TournamentTransactionSVController>();

            // The default view is the solo tab with the unsettled sub-tab selected. InitButton
            // disables the buttons for these same two choices.
            common.setNodesVisible(this, new Dictionary<string, bool> {
                { "singlerPlayActive",      true },
                { "tournamentActive",       false },
                { "SingleItemsBar",         true},
                { "SingleScrollView",       true},
                { "TournamentScrollView",   false },

                { "unsettledActive",        true},
                { "settledActive",          false },
                { "unsettledDisable",       false},
                { "settledDisable",         true },
            });

            InitializeObjects();
            InitButton();

            // The final list choice is delayed by 0.4 s. Until then, the nodes above still show
            // the unsettled view set up in onEnter.
            StartCoroutine(DelayDisplayTransactionList());
        }

        IEnumerator DelayDisplayTransactionList()
        {
            yield return new WaitForSeconds(0.4f);
            // Unsettled orders are shown when there are no settled ones, and also when both lists
            // have entries. Settled orders are shown by default only when they exist and there are
            // no unsettled ones.
            if (MgrSingleton<DRAROVOTransactionsManager>.instance.AllSoloSettledOrdersList.Count == 0)
            {
                singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllSoloUnsettledOrdersList;
                OnUnsettled();
            }
            else if (MgrSingleton<DRAROVOTransactionsManager>.instance.AllSoloUnsettledOrdersList.Count == 0)
            {
                singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllSoloSettledOrdersList;
                OnSettled();
            }
            else
            {
                OnUnsettled();
            }
        }

        private void InitializeObjects()
        {
            DOTweenAnimation[] maskDotween = getVarNode("mask").GetComponents<DOTweenAnimation>();
            foreach (var dotween in maskDotween)
            {
                if (dotween.id == "closecolor")
                {
                    pageBGAnim = dotween;
                    // delay becomes the longest total time (duration plus start delay) of the
                    // "closecolor" and "closescale" tweens. For example, 0.2+0.1 and 0.25+0.2 give
                    // 0.45 s.
                    delay = dotween.duration + dotween.delay;
                }
            }

            DOTweenAnimation[] contentDotweens = getVarNode("AllTransactionContent").GetComponents<DOTweenAnimation>();
            foreach (var dotween in contentDotweens)
            {
                if (dotween.id == "closescale")
                {
                    pageScaleAnim = dotween;
                    if (dotween.duration + dotween.delay > delay)
                        delay = dotween.duration + dotween.delay;
                }
            }
        }

        private void InitButton()
        {
            singleBtn = this.getVar<Button>("onSingler");
            tournamentBtn = this.getVar<Button>("onTournament");
            settledBtn = this.getVar<Button>("onSettled");
            unsettledBtn = this.getVar<Button>("onUnsettled");

            // A disabled button marks the tab that is currently shown, so it cannot be pressed
            // again. Each tab handler flips this pair.
            singleBtn.enabled = false;
            tournamentBtn.enabled = true;
            unsettledBtn.enabled = false;
            settledBtn.enabled = true;
        }

        public override void onExit()
        {
            MgrSingleton<TournamentManager>.instance.SetInTransactionPage(false);

            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg != eUIMessage.UMSG_PAGE_REFRESH) { return; }
            // A message needs at least two parameters: the target page name and the handler tag.
            // Messages for other pages are ignored.
            if (msgParams == null || msgParams.Length <= 1) { return; }

            var pageName = msgParams[0] as string;
            var func = msgParams[1] as string;

            if (string.IsNullOrEmpty(pageName)) return;
            if (pageName != mPageName) return;

            OnFuncCallback _func = _getFuncAction(func);
            if (_func != null)
            {
                _func();
            }
        }

        void RefreshSoloScrollView()
        {
            // The no-data panel is shown only when the current solo list is empty. The controller
            // is cleared before the list is pushed, so entries are never repeated.
            getVarNode("panelHaveNoData").SetActive(singleOrderList.Count == 0);
            soloSVController.clearData();
            soloSVController.PushData(singleOrderList);
            soloSVController.refresh();
        }

        void RefreshTournamentScrollView()
        {
            getVarNode("panelHaveNoData").SetActive(myJoinedTournamentsList.Count == 0);
            tournamentSVController.clearData();
            // Tournaments are pushed sorted by MatchProfile.MatchTime, largest value first.
            tournamentSVController.PushData(myJoinedTournamentsList.OrderByDescending(t => t.MatchProfile.MatchTime).ToList());
            tournamentSVController.refresh();
        }

        public override void onFunction(string name)
        {
            OnFuncCallback _func = _getFuncAction(name);
            if (_func != null)
            {
                _func();
            }
        }


        void OnClose()
        {
            // Transaction and joined-tournament data in the managers are cleared on close, so the
            // next visit starts without the old lists.
            MgrSingleton<DRAROVOTransactionsManager>.instance.ClearAllData();
            MgrSingleton<TournamentManager>.instance.ClearJoinedTournamentData();
            MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "displayContainer");
            ClosePage();
        }

        private void ClosePage()
        {
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            // The page is popped only after the close animations have had delay seconds to play.
            StartCoroutine(DelayExec());
        }

        IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        void OnSingle()
        {
            common.setNodesVisible(this, new Dictionary<string, bool> {
                { "singlerPlayActive",      true },
                { "tournamentActive",       false },
                { "SingleItemsBar",         true},
                { "SingleScrollView",       true},
                { "TournamentScrollView",   false },
            });

            singleBtn.enabled = false;
            tournamentBtn.enabled = true;
            RefreshSoloScrollView();
        }

        void OnTournament()
        {
            // Only the tournament button is disabled here. RefreshTournamentData, called now or
            // through the "refreshTournamentData" tag, switches the visible nodes and re-enables
            // the solo button.
            tournamentBtn.enabled = false;
            if (isClickedTournament)
                RefreshTournamentData();
            else
                MgrSingleton<TournamentManager>.instance.RequestGetJoinedTournaments(2);
        }

        void OnSettled()
        {
            // Replaces the shown list with the manager's settled orders before the scroll view is
            // refreshed. OnUnsettled does the same with the unsettled list.
            singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllSoloSettledOrdersList;

            common.setNodesVisible(this, new Dictionary<string, bool> {
                { "unsettledActive",        false },
                { "settledActive",          true },
                { "settledDisable",         false},
                { "unsettledDisable",       true },
            });

            RefreshSoloScrollView();
            settledBtn.enabled = false;
            unsettledBtn.enabled = true;
        }

        void OnUnsettled()
        {
            singleOrderList = MgrSingleton<DRAROVOTransactionsManager>.instance.AllSoloUnsettledOrdersList;

            common.setNodesVisible(this, new Dictionary<string, bool> {
                { "unsettledActive",        true },
                { "settledActive",          false },
                { "settledDisable",         true},
                { "unsettledDisable",       false },
            });

            RefreshSoloScrollView();
            settledBtn.enabled = true;
            unsettledBtn.enabled = false;
        }

        void RefreshTournamentData()
        {
            isClickedTournament = true;
            singleBtn.enabled = true;

            common.setNodesVisible(this, new Dictionary<string, bool> {
                { "singlerPlayActive",      false },
                { "tournamentActive",       true},
                { "SingleItemsBar",         false},
                { "SingleScrollView",       false},
                { "TournamentScrollView",   true},

                { "coinsActive",            true},
                { "giftActive",             false},
                { "coinsDisable",           false},
                { "giftDisable",            true},
            });

            // The local list is rebuilt on each call by joining every value collection in
            // MyJoinedCoinsTournaments. Only coin tournaments are gathered, which matches the
            // coins sub-tab being made visible above.
            myJoinedTournamentsList.Clear();
            foreach (var list in MgrSingleton<TournamentManager>.instance.MyJoinedCoinsTournaments)
            {
                myJoinedTournamentsList.AddRange(list.Value);
            }

            RefreshTournamentScrollView();
        }

        void HideContainer()
        {
            // Reachable through the "hideContainer" tag, so other pages can hide this page's
            // container by sending a page-refresh message.
            Container.SetActive(false);
        }

        void DisplayContainer()
        {
            Container.SetActive(true);
        }
    }
}
