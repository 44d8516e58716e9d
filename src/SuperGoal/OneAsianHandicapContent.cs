/*
 * Shows one Asian handicap selection: its signed handicap line, its back odds, a background for
 * default, active or suspended state, a marker when a position is held, and up or down arrow
 * tweens when the odds move. onEnter dereferences currentGameMarket and currentGameSelection, so
 * the creator must assign both before it runs. Refresh messages addressed to this page's name
 * re-read the selection from TradingManager's current Asian handicap market. They recompute the
 * position and cashout amount, and push them back to TradingManager when this selection is the one
 * being traded, before redrawing. A click selects or deselects this selection in the shared
 * TradingManager state and tells the TradingPage to show or reset its betting container.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;
using DG.Tweening;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class OneAsianHandicapContent : BasePage
    {
        /// <summary>
        /// RefreshData and RefreshPosition replace this with TradingManager's current Asian
        /// handicap market instance on each refresh.
        /// </summary>
        public GameMarket currentGameMarket;
        /// <summary>
        /// Replaced on refresh by the entry in the latest market with the same SelectionID; if no
        /// entry matches, the old object is kept.
        /// </summary>
        public GameSelection currentGameSelection;
        /// <summary>
        /// Decimal text of SelectionID. Its last digit picks the side: '1' uses the home label and
        /// V1's own sign, any other digit the away label with V1 negated.
        /// </summary>
        string selectionID;
        /// <summary>
        /// Signed handicap text written to both score labels; RefreshUI leaves the previous value
        /// in place when selectionID is empty.
        /// </summary>
        string score;

        /// <summary>
        /// Seconds, used as the SetDelay of the zero-duration scale tween that runs after each
        /// arrow animation completes.
        /// </summary>
        float hideArrowDelayTime;//ARROW隐藏延迟

        long tournamentID;//玩家选择对阵的后台ID
        /// <summary>
        /// Odds last drawn. RefreshArrowAnimation compares it with the fresh BackOdds before it is
        /// overwritten, so it holds the previous value during that comparison.
        /// </summary>
        double currentOdds;
        /// <summary>
        /// Cashout amount from DRAROVOOrderManager for currentPosition, copied into TradingManager
        /// when this selection is clicked or refreshed while being traded.
        /// </summary>
        double currentCashoutAmount;

        /// <summary>
        /// Each normal text has a disabled twin that always receives the same string, so the label
        /// matches whichever background is shown.
        /// </summary>
        Text oddsText;
        Text disableOddsText;
        Text scoreText;
        Text disableScoreText;

        /// <summary>
        /// Null when no position exists; the marker shows only when NetAmount, truncated to int, is
        /// above zero.
        /// </summary>
        Position currentPosition;
        /// <summary>
        /// Used as a scale target, not a position: a Y scale of 0 flattens the arrow, which is how
        /// it is hidden after its animation.
        /// </summary>
        Vector3 arrowDefaultPos;

        GameObject container;
        GameObject posObj;
        GameObject defaultBGObj;
        GameObject activeBGObj;
        GameObject disableBGObj;

        DOTweenAnimation buttonAni;
        DOTweenAnimation arrowUpAni;
        DOTweenAnimation arrowDownAni;

        /// <summary>
        /// Nodes are bound before listeners are added and before InitUI, because both read the
        /// arrow tweens and the text fields that InitObject fills.
        /// </summary>
        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            arrowDefaultPos = new Vector3(0.2f, 0f, 0.6f);
            hideArrowDelayTime = 1f;

            tournamentID = 0;
            selectionID = string.Empty;
            score = string.Empty;

            InitObject();
            ObjectsAddListener();
            InitUI();
        }

        /// <summary>
        /// Binds every UI node by the names given to getVar and getVarNode; the arrow lookups call
        /// GetComponent directly on the returned nodes.
        /// </summary>
        private void InitObject()
        {
            if (mContainer != null)
            {
                container = mContainer;
            }
            else
            {
                container = null;
            }
            oddsText = getVar<Text>("oddsTxt");
            disableOddsText = getVar<Text>("oddsTxt_Disable");
            scoreText = getVar<Text>("scoreTxt");
            disableScoreText = getVar<Text>("scoreTxt_Disable");
            posObj = getVarNode("hasPosition");
            defaultBGObj = getVarNode("defaultBG");
            activeBGObj = getVarNode("activeBG");
            disableBGObj = getVarNode("disableBG");
            buttonAni = getContainer().GetComponent<DOTweenAnimation>();
            arrowUpAni = getVarNode("arrowUp").GetComponent<DOTweenAnimation>();
            arrowDownAni = getVarNode("arrowDown").GetComponent<DOTweenAnimation>();
        }

        /// <summary>
        /// After an arrow tween completes, a zero-duration DOScale delayed by hideArrowDelayTime
        /// snaps it to arrowDefaultPos. With the 1-second default, the arrow stays visible one
        /// second and then collapses.
        /// </summary>
        void ObjectsAddListener()
        {
            if (arrowUpAni != null)
            {
                arrowUpAni.onComplete.AddListener(delegate
                {
                    arrowUpAni.transform.DOScale(arrowDefaultPos, 0).SetDelay(hideArrowDelayTime);
                });
            }
            if (arrowDownAni != null)
            {
                arrowDownAni.onComplete.AddListener(delegate
                {
                    arrowDownAni.transform.DOScale(arrowDefaultPos, 0).SetDelay(hideArrowDelayTime);
                });
            }
        }

        void ObjectsRemoveListener()
        {
            if (arrowUpAni != null)
            {
                arrowUpAni.onComplete.RemoveAllListeners();
            }
            if (arrowDownAni != null)
            {
                arrowDownAni.onComplete.RemoveAllListeners();
            }
        }

        /// <summary>
        /// When FiltrateAsianHandicapSelection rejects this selection, only the container is hidden
        /// and no text or state is set.
        /// </summary>
        private void InitUI()
        {
            if (MgrSingleton<TradingManager>.instance.FiltrateAsianHandicapSelection(currentGameSelection, currentGameMarket.Selections))
            {
                if (container != null)
                {
                    container.SetActive(true);
                }
                tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                selectionID = currentGameSelection.SelectionID.ToString();
                // Example: a SelectionID ending in 1 with V1 1.5 gives "+1.5" and with V1 -1.5
                // gives "-1.5". For any other ending, V1 1.5 gives "-1.5" and V1 -1.5 gives
                // "+1.5", so the away side shows the mirrored line.
                if (selectionID[selectionID.Length - 1] == '1')
                {
                    if (currentGameSelection.V1 > 0)
                    {
                        score = "+" + (currentGameSelection.V1);
                    }
                    else
                    {
                        score = currentGameSelection.V1.ToString();
                    }
                }
                else
                {
                    if (currentGameSelection.V1 > 0)
                    {
                        score = "-" + (currentGameSelection.V1);
                    }
                    else
                    {
                        score = "+" + (-currentGameSelection.V1);
                    }
                }
                scoreText.text = score;
                disableScoreText.text = score;
                currentOdds = currentGameSelection.BackOdds;
                oddsText.text = (currentOdds).ToString();
                disableOddsText.text = (currentOdds).ToString();

                // Suspended selections show only the disabled background and never the position
                // marker; the position is not looked up in that branch.
                if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(currentGameSelection.Status))
                {
                    defaultBGObj.SetActive(false);
                    activeBGObj.SetActive(false);
                    disableBGObj.SetActive(true);
                    posObj.SetActive(false);
                }
                else
                {
                    defaultBGObj.SetActive(true);
                    activeBGObj.SetActive(false);
                    disableBGObj.SetActive(false);
                    posObj.SetActive(false);

                    // The position key is built from tournament, market and selection, and the
                    // cashout amount is queried before the null check, so GetCashoutAmount
                    // receives currentPosition even when it is null.
                    currentPosition = MgrSingleton<PositionManager>.instance.GetPosition(MgrSingleton<MatchPageManager>.instance.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID, currentGameMarket, currentGameSelection));
                    currentCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(currentPosition, currentGameSelection);
                    if (currentPosition != null)
                    {
                        // The cast truncates, so a NetAmount of 0.9 becomes 0 and hides the
                        // marker.
                        if ((int)currentPosition.NetAmount > 0)
                        {
                            if (posObj != null)
                            {
                                posObj.SetActive(true);
                            }
                        }
                        else
                        {
                            if (posObj != null)
                            {
                                posObj.SetActive(false);
                            }
                        }
                    }
                    else
                    {
                        if (posObj != null)
                        {
                            posObj.SetActive(false);
                        }
                    }
                }
            }
            else
            {
                if (container != null)
                {
                    container.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 刷新外部信息
        /// </summary>
        private void RefreshData()
        {
            // The filter runs on the selection held before this refresh; the newer market and
            // selection are fetched only after it passes.
            if (MgrSingleton<TradingManager>.instance.FiltrateAsianHandicapSelection(currentGameSelection, currentGameMarket.Selections))
            {
                if (currentGameSelection != null)
                {
                    selectionID = currentGameSelection.SelectionID.ToString();
                    tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                    // The market is re-read from TradingManager by rule type, so a market object
                    // replaced there is picked up here.
                    currentGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_AsianHandicap];
                    for (int i = 0; i < currentGameMarket.Selections.Count; i++)
                    {
                        if (currentGameMarket.Selections[i].SelectionID == currentGameSelection.SelectionID)
                        {
                            currentGameSelection = currentGameMarket.Selections[i];
                            currentPosition = MgrSingleton<PositionManager>.instance.GetPosition(MgrSingleton<MatchPageManager>.instance.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID, currentGameMarket, currentGameSelection));
                            currentCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(currentPosition, currentGameSelection);
                            // Only when TradingManager is trading this same selection are the new
                            // selection, position and cashout pushed to it. The TradingPage is
                            // then told to refreshData so it reads them.
                            if (MgrSingleton<TradingManager>.instance.CurrentGameSelection != null && MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID == currentGameSelection.SelectionID)
                            {
                                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(currentGameSelection);
                                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = currentPosition;
                                MgrSingleton<TradingManager>.instance.CashoutAmount = currentCashoutAmount;
                                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshData");
                            }
                        }
                    }
                    // Must run before currentOdds is overwritten. Example: currentOdds 1.85 and
                    // new BackOdds 1.90 plays the up arrow, and only then does currentOdds become
                    // 1.90.
                    RefreshArrowAnimation();
                    currentOdds = currentGameSelection.BackOdds;
                    RefreshUI();
                }
            }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        private void RefreshUI()
        {
            // Unlike InitUI, this leaves the active background as it is, so a selected item stays
            // highlighted across refreshes. Odds come from currentOdds rather than from the
            // selection.
            if (MgrSingleton<TradingManager>.instance.FiltrateAsianHandicapSelection(currentGameSelection, currentGameMarket.Selections))
            {
                if (container != null)
                {
                    container.SetActive(true);
                }
                // The suspended branch does not touch posObj, so the marker keeps whatever state
                // it had.
                if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(currentGameSelection.Status))
                {
                    defaultBGObj.SetActive(false);
                    activeBGObj.SetActive(false);
                    disableBGObj.SetActive(true);
                }
                else
                {
                    defaultBGObj.SetActive(true);
                    disableBGObj.SetActive(false);

                    // While TradingManager is in IN_BETTING or IN_CASHOUT the marker is left
                    // unchanged; otherwise it follows the same NetAmount rule as InitUI.
                    if (MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_BETTING && MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_CASHOUT)
                    {
                        if (currentPosition != null)
                        {
                            if ((int)currentPosition.NetAmount > 0)
                            {
                                if (posObj != null)
                                {
                                    posObj.SetActive(true);
                                }
                            }
                            else
                            {
                                if (posObj != null)
                                {
                                    posObj.SetActive(false);
                                }
                            }
                        }
                        else
                        {
                            if (posObj != null)
                            {
                                posObj.SetActive(false);
                            }
                        }
                    }
                }
                // Same sign rule as InitUI. With an empty selectionID, score keeps its previous
                // text.
                if (!string.IsNullOrEmpty(selectionID))
                {
                    if (selectionID[selectionID.Length - 1] == '1')
                    {
                        if (currentGameSelection.V1 > 0)
                        {
                            score = "+" + (currentGameSelection.V1);
                        }
                        else
                        {
                            score = currentGameSelection.V1.ToString();
                        }
                    }
                    else
                    {
                        if (currentGameSelection.V1 > 0)
                        {
                            score = "-" + (currentGameSelection.V1);
                        }
                        else
                        {
                            score = "+" + (-currentGameSelection.V1);
                        }
                    }
                }
                scoreText.text = score;
                disableScoreText.text = score;
                oddsText.text = (currentOdds).ToString();
                disableOddsText.text = (currentOdds).ToString();
            }
            else
            {
                if (container != null)
                {
                    container.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 计算持仓相关信息
        /// </summary>
        private void RefreshPosition()
        {
            // Same update path as RefreshData, but without the filter check first, and it asks the
            // TradingPage to refreshPosition instead of refreshData.
            if (currentGameSelection != null)
            {
                tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                currentGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_AsianHandicap];
                for (int i = 0; i < currentGameMarket.Selections.Count; i++)
                {
                    if (currentGameMarket.Selections[i].SelectionID == currentGameSelection.SelectionID)
                    {
                        currentGameSelection = currentGameMarket.Selections[i];
                        currentPosition = MgrSingleton<PositionManager>.instance.GetPosition(MgrSingleton<MatchPageManager>.instance.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID, currentGameMarket, currentGameSelection));
                        currentCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(currentPosition, currentGameSelection);
                        if (MgrSingleton<TradingManager>.instance.CurrentGameSelection != null && MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID == currentGameSelection.SelectionID)
                        {
                            MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(currentGameSelection);
                            MgrSingleton<TradingManager>.instance.CurrentChoosePosition = currentPosition;
                            MgrSingleton<TradingManager>.instance.CashoutAmount = currentCashoutAmount;
                            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshPosition");
                        }
                    }
                }
                RefreshArrowAnimation();
                currentOdds = currentGameSelection.BackOdds;
                RefreshUI();
            }
        }

        //比较数值是否改变，和数值改变的方向，动画
        private void RefreshArrowAnimation()
        {
            // Arrows play only while the market is not suspended. Equal odds play nothing, and an
            // arrow already playing is not restarted, so rapid changes in one direction don't
            // stack.
            if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(currentGameMarket.State))
            {
                if (currentOdds < currentGameSelection.BackOdds)
                {
                    if (!arrowUpAni.tween.IsPlaying())
                    {
                        arrowUpAni.DORestart();
                    }
                }
                else if (currentOdds > currentGameSelection.BackOdds)
                {
                    if (!arrowDownAni.tween.IsPlaying())
                    {
                        arrowDownAni.DORestart();
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the highlight; the default or disabled background stays as RefreshUI last
        /// set it.
        /// </summary>
        private void UncheckStatus()
        {
            if (activeBGObj != null)
            {
                activeBGObj.SetActive(false);
            }
        }

        //退出Page
        void ExitPage()
        {
            // onExit runs before onDestroy so the refresh handler and click events are removed
            // before the page is torn down.
            onExit();
            onDestroy();
        }

        public override void onExit()
        {
            UnRegClickAllEvent();
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        /// <summary>
        /// A message is handled only when it carries at least two parameters and the first equals
        /// this instance's mPageName; the second picks the action.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            switch (msg)
            {
                case eUIMessage.UMSG_PAGE_REFRESH:
                    if (msgParams != null && msgParams.Length > 1)
                    {
                        string name = msgParams[0] as string;
                        string refreshMsg = msgParams[1] as string;
                        if (!string.IsNullOrEmpty(name) && name == this.mPageName)
                        {
                            if (refreshMsg == "refreshData")
                            {
                                RefreshData();
                            }
                            else if (refreshMsg == "exit")
                            {
                                ExitPage();
                            }
                            else if (refreshMsg == "uncheckStatus")
                            {
                                UncheckStatus();
                            }
                            else if (refreshMsg == "refreshPosition")
                            {
                                RefreshPosition();
                            }
                            else if (refreshMsg == currentGameSelection.SelectionID.ToString())
                            {
                                RefreshUI();
                            }
                            else
                            {
                                if (activeBGObj != null)
                                {
                                    activeBGObj.SetActive(false);
                                }
                                RefreshUI();
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// The UI routes named functions here; only "onClick" is acted on.
        /// </summary>
        public override void onFunction(string name)
        {
            if (name == "onClick")
            {
                OnClick();
            }
        }

        //Container Click
        private void OnClick()
        {
            // Acts as a toggle. If nothing is being traded, or a different selection is current,
            // this one is selected. Clicking the selection already being traded deselects it.
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE || MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID != currentGameSelection.SelectionID)
            {
                if (activeBGObj != null)
                {
                    // Set before the broadcast below; this instance's own handler then takes the
                    // matching-SelectionID path, which redraws without clearing the highlight.
                    activeBGObj.SetActive(true);
                }

                MgrSingleton<PageManager>.instance.refreshPage("OneAsianHandicapContent", currentGameSelection.SelectionID.ToString());
                buttonAni.DORestart();

                MgrSingleton<TradingManager>.instance.CashoutAmount = currentCashoutAmount;
                // A held position, with NetAmount truncated to int above zero, opens
                // buy-again/sell mode; otherwise the amount-selection mode is used.
                if (currentPosition != null && (int)currentPosition.NetAmount > 0)
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }
                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = currentPosition;
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@asianHandicapTxt");
                // The selection name mirrors the score text. Example: an away selection with V1
                // 0.5 yields the away label plus "  -0.5", and with V1 -0.5 it yields "  +0.5".
                if (selectionID[selectionID.Length - 1] == '1')
                {
                    if (currentGameSelection.V1 > 0)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@homeGoalTxt") + "  +" + (currentGameSelection.V1);
                    }
                    else
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@homeGoalTxt") + "  " + (currentGameSelection.V1);
                    }
                }
                else
                {
                    if (-currentGameSelection.V1 > 0)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@awayGoalTxt") + "  +" + (-currentGameSelection.V1);
                    }
                    else
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@awayGoalTxt") + "  " + (-currentGameSelection.V1);
                    }
                }
                // Prefixes the live score. Example: home score "2" and away score "1" give "(2-1)
                // " before the name; an empty home score gives "(0-0) ".
                if (string.IsNullOrEmpty(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.HomeTeamScore))
                {
                    MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = "(0-0) " + MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName;
                }
                else
                {
                    MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = "(" + MgrSingleton<MatchPageManager>.instance.CurrentMatchData.HomeTeamScore + "-" + MgrSingleton<MatchPageManager>.instance.CurrentMatchData.AwayTeamScore + ") " + MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName;
                }
                // The selection is set last, after type, position and names, so the TradingPage
                // reads a complete state when it handles displayBettingContainer.
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(currentGameSelection);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
            }
            else
            {
                // Deselect path: clear the highlight, reset the trading type to NONE, and have the
                // TradingPage redraw.
                UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }


    }
}
