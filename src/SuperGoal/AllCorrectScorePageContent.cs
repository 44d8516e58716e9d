/*
 * Drives one selectable correct-score button on a trading screen, built from a market, a selection
 * and a home, draw or away type. onInit registers the click action that onFunction dispatches by
 * name. onEnter looks up the tween components, fills the score and odds texts and subscribes to
 * page-refresh messages until onExit. Refresh messages for this page reload the selection and
 * position from the manager singletons, play an up or down arrow when the back odds move, and show
 * or hide parts by selection status and held position. A click selects or deselects the button,
 * writes the choice into TradingManager and asks TradingPage to redraw.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class AllCorrectScorePageContent : BasePage
    {
        /// <summary>
        /// Maps function names to callbacks for onFunction. It is filled in onInit, and a tag that
        /// is already present keeps its first callback.
        /// </summary>
        private Dictionary<string, System.Action> _onFunctionActions = new Dictionary<string, System.Action>();

        /// <summary>
        /// Only stores the inputs; node lookups and text filling wait for onEnter.
        /// </summary>
        public AllCorrectScorePageContent(GameMarket market, GameSelection selection, CorrectScoreType type)
        {
            currentGameMarket = market;
            currentGameSelection = selection;
            correcScoretType = type;
        }

        /// <summary>
        /// A duplicate tag is skipped rather than replaced, so a second registration neither
        /// overwrites the entry nor throws from Dictionary.Add.
        /// </summary>
        private void _addFuncAction(string tag, System.Action funcCallback)
        {
            if (_onFunctionActions.ContainsKey(tag))
            {
                return;
            }
            _onFunctionActions.Add(tag, funcCallback);
        }

        /// <summary>
        /// Returns null for an unknown tag, which onFunction treats as a no-op.
        /// </summary>
        private System.Action _getFuncAction(string tag)
        {
            System.Action func = null;
            bool result = _onFunctionActions.TryGetValue(tag, out func);
            return result == false ? null : func;
        }

        public override void onInit()
        {
            // onFunction must receive "onClick" for OnClick to run.
            _addFuncAction("onClick", OnClick);
        }

        public override void onEnter()
        {
            // Subscribed here and removed in onExit, so refresh messages reach the page only while
            // it is entered.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            // Target scale the arrows return to, hideArrowDelayTime seconds after their animation
            // completes.
            arrowDefaultPos = new Vector3(0.2f, 0f, 0.6f);
            hideArrowDelayTime = 1f;
            // Must be set before InitUI, which shows or hides this object by selection status.
            currentObj = mContainer;
            tournamentID = 0;
            buttonAni = getContainer().GetComponent<DOTweenAnimation>();
            arrowUpAni = getVarNode("arrowUp").GetComponent<DOTweenAnimation>();
            arrowDownAni = getVarNode("arrowDown").GetComponent<DOTweenAnimation>();
            InitUI();

            if (arrowUpAni != null)
            {
                // Each onEnter adds a listener and onExit clears them; without that, entering
                // again would stack duplicate resets.
                arrowUpAni.onComplete.AddListener(() =>
                {
                    // A zero-duration scale with a delay snaps the arrow back after the delay,
                    // here 1 second after the animation finishes.
                    arrowUpAni.transform.DOScale(arrowDefaultPos, 0).SetDelay(hideArrowDelayTime);
                });
            }

            if (arrowDownAni != null)
            {
                arrowDownAni.onComplete.AddListener(() =>
                {
                    arrowDownAni.transform.DOScale(arrowDefaultPos, 0).SetDelay(hideArrowDelayTime);
                });
            }
        }

        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            if (arrowUpAni != null)
            {
                arrowUpAni.onComplete.RemoveAllListeners();
            }
            if (arrowDownAni != null)
            {
                arrowDownAni.onComplete.RemoveAllListeners();
            }
            // Handlers and tween listeners are removed before onDestroy runs.
            onDestroy();
        }

        public override void onFunction(string name)
        {
            var func = _getFuncAction(name);
            if (func != null)
                func.Invoke();
        }

        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            // msgParams needs at least two entries: the target page name, then a command or a
            // selection ID as a string.
            if (msg == eUIMessage.UMSG_PAGE_REFRESH && msgParams != null && msgParams.Length > 1)
            {
                string pageName = msgParams[0] as string;
                string refreshName = msgParams[1] as string;
                // Messages naming any other page, or no page, are dropped.
                if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                {
                    if (refreshName == "refreshData")
                    {
                        RefreshData();
                    }
                    else if (refreshName == "exit")
                    {
                        ExitPage();
                    }
                    else if (refreshName == "uncheckStatus")
                    {
                        UncheckStatus();
                    }
                    else if (refreshName == "refreshPosition")
                    {
                        RefreshPosition();
                    }
                    else if (refreshName != currentGameSelection.SelectionID.ToString())
                    {
                        RefreshUI();
                        getVarNode("activeBG").SetActive(false);
                    }
                    else
                    {
                        // This button's own ID leaves activeBG as OnClick set it.
                        RefreshUI();
                    }
                }
            }
        }

        private void InitUI()
        {
            // Read before the position lookup below, whose key depends on the tournament.
            tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
            // Every button starts in the default, unhighlighted look.
            common.setNodesVisible(this, new Dictionary<string, bool> {
                { "defaultBG", true},
                { "activeBG", false},
                { "disableBG", false}
            });

            //取得資料
            if (currentGameSelection.SelectionID == (int)FootballRuleCorrectScoreSelection.CorrectScore_Score_Other_HomeWin ||
                currentGameSelection.SelectionID == (int)FootballRuleCorrectScoreSelection.CorrectScore_Score_Other_AwayWin || 
                currentGameSelection.SelectionID == (int)FootballRuleCorrectScoreSelection.CorrectScore_Score_Other_DrawWin)
            {
                // The three "Other" selections carry no score in their enum name, so they show a
                // localized label instead.
                currentSelectionName = LanguageController.GetString("@othersTxt");
                getVar<Text>("scoreTxt").text = LanguageController.GetString("@othersTxt");
                getVar<Text>("scoreTxt_Disable").text = LanguageController.GetString("@othersTxt");
            }
            else
            {
                FootballRuleCorrectScoreSelection fruleType = (FootballRuleCorrectScoreSelection)currentGameSelection.SelectionID;
                var fruleTypeStr = fruleType.ToString();
                // The score comes from the last two underscore-separated parts of the enum name,
                // so the name must have at least two parts. For a name ending in _2_1, those parts
                // are "2" and "1".
                string[] resultStr = fruleTypeStr.Split('_');
                if (correcScoretType == CorrectScoreType.AWAY)
                {
                    // AWAY swaps the order, so the _2_1 example shows "1:2" here, while HOME and
                    // DRAW show "2:1".
                    currentSelectionName = string.Format("{0}:{1}", resultStr[resultStr.Length-1], resultStr[resultStr.Length-2]);
                }
                else
                {
                    currentSelectionName = string.Format("{0}:{1}", resultStr[resultStr.Length-2], resultStr[resultStr.Length-1]);
                }
                getVar<Text>("scoreTxt").text = currentSelectionName;
                getVar<Text>("scoreTxt_Disable").text = currentSelectionName;
            }
            // Kept so that RefreshData can compare it with the next BackOdds to choose the up or
            // down arrow.
            currentOdds = currentGameSelection.BackOdds;
            getVar<Text>("oddsTxt").text = currentOdds.ToString();

            //指定按鈕UI狀態
            if (currentGameSelection.Status == SelectionStatus.SelectionState_Closed
                || currentGameSelection.Status == SelectionStatus.SelectionState_Error
                || currentGameSelection.Status == SelectionStatus.SelectionState_ManualSuspended
                || currentGameSelection.Status == SelectionStatus.SelectionState_Suspended
                || currentGameSelection.Status == SelectionStatus.SelectionState_OnlySellAvailable)
            {
                    // Closed, errored, suspended and sell-only selections hide the whole button.
                    if (currentObj != null)
                    {
                        currentObj.SetActive(false);
                    }
            }
            else
            {
                    if (currentObj != null)
                    {
                        currentObj.SetActive(true);
                    }
                    // An open selection also resets the highlight, the position badge and both
                    // arrows.
                    common.setNodesVisible(this, new Dictionary<string, bool> {
                        { "defaultBG", true},
                        { "activeBG", false},
                        { "disableBG", false},
                        { "hasPosition", false},
                        { "arrowUp", false},
                        { "arrowDown", false}
                    });
            }            

            // The position is looked up by match, tournament and a key built from market and
            // selection. It may be null when no position is found.
            currentPosition = MgrSingleton<PositionManager>.instance.GetPosition(MgrSingleton<MatchPageManager>.instance.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID, currentGameMarket, currentGameSelection));
            currentCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(currentPosition, currentGameSelection);
            // While TradingManager is IN_BETTING or IN_CASHOUT, the badge keeps its current state.
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_BETTING && MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_CASHOUT)
            {
                if (currentPosition != null)
                {
                    // The int cast truncates, so a NetAmount of 0.9 becomes 0, counts as no
                    // position and hides the badge.
                    if ((int)currentPosition.NetAmount > 0)
                    {
                        getVarNode("hasPosition").SetActive(true);
                    }
                    else
                    {
                        getVarNode("hasPosition").SetActive(false);
                    }
                }
                else
                {
                    getVarNode("hasPosition").SetActive(false);
                }
            }
        }

        private void RefreshData()
        {
            if (currentGameSelection != null)
            {
                tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                // Only under the correct-score rule are the market and selection replaced;
                // otherwise the arrows and UI refresh against the stored data.
                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == DRAROVO.GoalOn.Frontend.Protocol.GameRuleType.RuleType_CorrectScore)
                {
                    currentGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[DRAROVO.GoalOn.Frontend.Protocol.GameRuleType.RuleType_CorrectScore];
                    for (int i = 0; i < MgrSingleton<TradingManager>.instance.CurrentGameMarket.Selections.Count; i++)
                    {
                        // The received selection with the same ID replaces the stored one, and its
                        // position and cash-out amount are recomputed.
                        if (currentGameSelection.SelectionID == MgrSingleton<TradingManager>.instance.CurrentGameMarket.Selections[i].SelectionID)
                        {
                            currentGameSelection = MgrSingleton<TradingManager>.instance.CurrentGameMarket.Selections[i];
                            currentPosition = MgrSingleton<PositionManager>.instance.GetPosition(MgrSingleton<MatchPageManager>.instance.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID, currentGameMarket, currentGameSelection));
                            currentCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(currentPosition, currentGameSelection);
                        }
                        if (MgrSingleton<TradingManager>.instance.CurrentGameSelection != null)
                        {
                            // When this selection is the one open in TradingPage, the fresh
                            // selection, position and cash-out amount go to TradingManager, and
                            // TradingPage is told to reload.
                            if (currentGameSelection.SelectionID == MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID)
                            {
                                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(currentGameSelection);
                                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = currentPosition;
                                MgrSingleton<TradingManager>.instance.CashoutAmount = currentCashoutAmount;
                                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshData");
                            }
                        }
                    }
                }

                // Rising odds play the up arrow and falling odds play the down arrow; for example,
                // 2.5 to 2.8 plays the up arrow, and equal odds play neither. A tween that is
                // already playing is not restarted.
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
                // Stored after the comparison so the next refresh compares against these odds.
                currentOdds = currentGameSelection.BackOdds;
                RefreshUI();
            }
        }

        /// <summary>
        /// Unlike InitUI, this does not reset the highlight or the arrow nodes, so an active
        /// highlight or a running arrow survives.
        /// </summary>
        private void RefreshUI()
        {
            if (currentGameSelection.Status == SelectionStatus.SelectionState_Closed
                || currentGameSelection.Status == SelectionStatus.SelectionState_Error
                || currentGameSelection.Status == SelectionStatus.SelectionState_ManualSuspended
                || currentGameSelection.Status == SelectionStatus.SelectionState_Suspended
                || currentGameSelection.Status == SelectionStatus.SelectionState_OnlySellAvailable)
            {
                if (currentObj != null)
                {
                    currentObj.SetActive(false);
                }
            }
            else
            {
                if (currentObj != null)
                {
                    currentObj.SetActive(true);
                }
            }

            if (MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_BETTING && MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_CASHOUT)
            {
                if (currentPosition != null)
                {
                    if ((int)currentPosition.NetAmount > 0)
                    {
                        getVarNode("hasPosition").SetActive(true);
                    }
                    else
                    {
                        getVarNode("hasPosition").SetActive(false);
                    }
                }
                else
                {
                    getVarNode("hasPosition").SetActive(false);
                }
            }
        }

        private void UncheckStatus()
        {
            getVarNode("activeBG").SetActive(false);
        }

        /// <summary>
        /// Reloads the selection like RefreshData, but skips the rule-type check and the arrows,
        /// and sends "refreshPosition" to TradingPage.
        /// </summary>
        private void RefreshPosition()
        {
            if (currentGameMarket != null)
            {
                currentGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[DRAROVO.GoalOn.Frontend.Protocol.GameRuleType.RuleType_CorrectScore];
                tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();

                for (int i = 0; i < MgrSingleton<TradingManager>.instance.CurrentGameMarket.Selections.Count; i++)
                {
                    if (currentGameSelection.SelectionID == MgrSingleton<TradingManager>.instance.CurrentGameMarket.Selections[i].SelectionID)
                    {
                        currentGameSelection = MgrSingleton<TradingManager>.instance.CurrentGameMarket.Selections[i];
                        currentPosition = MgrSingleton<PositionManager>.instance.GetPosition(MgrSingleton<MatchPageManager>.instance.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID, currentGameMarket, currentGameSelection));
                        currentCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(currentPosition, currentGameSelection);
                    }
                    if (currentGameSelection.SelectionID == MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID)
                    {
                        MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(currentGameSelection);
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = currentPosition;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = currentCashoutAmount;
                        MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshPosition");
                    }
                }
            }
            // Odds are updated without playing an arrow, so the next RefreshData compares against
            // these values.
            currentOdds = currentGameSelection.BackOdds;
            RefreshUI();
        }

        private void ExitPage()
        {
            onExit();
        }

        /// <summary>
        /// Works as a toggle between selecting this score and clearing the current choice.
        /// </summary>
        private void OnClick()
        {
            // The NONE check comes first, so CurrentGameSelection is read only while trading is
            // active. Clicking a button other than the chosen one selects it.
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE
                || MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID != currentGameSelection.SelectionID)
            {
                getVarNode("activeBG").SetActive(true);
                // Broadcasts this selection ID so that sibling buttons with other IDs drop their
                // highlight in OnReceiveMessage.
                MgrSingleton<PageManager>.instance.refreshPage("AllCorrectScorePageContent", currentGameSelection.SelectionID.ToString());
                buttonAni.DORestart();
                MgrSingleton<TradingManager>.instance.CashoutAmount = currentCashoutAmount;
                // A held position, meaning a truncated NetAmount above 0, opens buy-again or sell
                // mode; otherwise amount-selection mode opens.
                if (currentPosition != null && (int)currentPosition.NetAmount > 0)
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }
                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = currentPosition;
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@correctScoreName");
                // The selection name is a localized outcome prefix, two spaces and the score text.
                if (correcScoretType == CorrectScoreType.HOME)
                {
                    MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@homeToWin") + "  " + currentSelectionName;
                }
                else if (correcScoretType == CorrectScoreType.DRAW)
                {
                    MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@drawOption") + "  " + currentSelectionName;
                }
                else if (correcScoretType == CorrectScoreType.AWAY)
                {
                    MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@awayToWin") + "  " + currentSelectionName;
                }
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(currentGameSelection);
                // Sent only after every TradingManager field is set, so TradingPage reads the
                // complete choice.
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
            }
            else
            {
                // Clicking the button that is already chosen clears its highlight, resets trading
                // to NONE and redraws TradingPage.
                UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// Which side the score belongs to. AWAY reverses the score order in InitUI, and each value
        /// picks the prefix in OnClick.
        /// </summary>
        public enum CorrectScoreType
        {
            HOME,
            DRAW,
            AWAY
        }

        /// <summary>
        /// Score text such as "2:1", or the localized others label.
        /// </summary>
        private string currentSelectionName;
        private long tournamentID;
        /// <summary>
        /// Last back odds seen; the baseline for the arrow direction.
        /// </summary>
        private double currentOdds;
        /// <summary>
        /// Cash-out amount for the current position, handed to TradingManager on click and on
        /// refresh.
        /// </summary>
        private double currentCashoutAmount;
        private float hideArrowDelayTime;

        private CorrectScoreType correcScoretType;
        /// <summary>
        /// Null when no position is found; the badge and click checks test for that.
        /// </summary>
        private Position currentPosition;
        private GameSelection currentGameSelection;
        private GameMarket currentGameMarket;
        /// <summary>
        /// Root object of the button, hidden while the selection is not open.
        /// </summary>
        private GameObject currentObj;

        private DOTweenAnimation buttonAni;
        private DOTweenAnimation arrowUpAni;
        private DOTweenAnimation arrowDownAni;

        /// <summary>
        /// Scale the arrows snap back to after their animation.
        /// </summary>
        private Vector3 arrowDefaultPos;
    }

}
