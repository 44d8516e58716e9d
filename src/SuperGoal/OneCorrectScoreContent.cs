/*
 * Drives one correct-score cell: it shows a score label and back odds, hides its container while
 * the selection cannot be traded, and shows a position marker when a position has a positive
 * cashout amount. onEnter looks up the nodes, hooks the arrow animation listeners and then runs
 * InitUI. After that, page-refresh messages addressed to this page name pick RefreshData,
 * RefreshPosition, RefreshUI, UncheckStatus or exit. A click writes the selection, position,
 * cashout amount, trading type and display name into the TradingManager singleton and asks
 * TradingPage to show its betting container. onExit undoes onEnter and must run before the
 * references are dropped.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;
using DG.Tweening;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class OneCorrectScoreContent : BasePage
    {
        /// <summary>
        /// Sets the order of the two numbers in the score label, with AWAY reversing them, and
        /// picks the prefix used for the selection name on click.
        /// </summary>
        public enum CorrectScoreType
        {
            HOME,
            DRAW,
            AWAY
        }

        /// <summary>
        /// Set only in InitUI's score branch and stays null for selection IDs 2, 3 and 4, so for
        /// those the click-time name is just the prefix plus two spaces.
        /// </summary>
        private string currentSelectionName;
        private long tournamentID;
        /// <summary>
        /// Holds the last odds shown, so RefreshArrowAnimation can compare it with the fresh
        /// BackOdds before it is overwritten.
        /// </summary>
        private double currentOdds;
        /// <summary>
        /// The position marker is shown only while this is above zero.
        /// </summary>
        private double currentCashoutAmount;
        private float hideArrowDelayTime;

        private CorrectScoreType correcScoretType;

        private Position currentPosition;
        private GameSelection currentGameSelection;
        private GameMarket currentGameMarket;

        private DOTweenAnimation buttonAni;
        private DOTweenAnimation arrowUpAni;
        private DOTweenAnimation arrowDownAni;

        /// <summary>
        /// Used as a target scale, not a position: each arrow is snapped to it after its tween
        /// completes.
        /// </summary>
        private Vector3 arrowDefaultPos;

        private Text oddsText;
        private Text disableOddsText;
        private Text scoreText;
        private Text disableScoreText;

        private GameObject posObj;
        private GameObject activeBGObj;

        /// <summary>
        /// Stores only data; the node lookups wait until onEnter.
        /// </summary>
        public OneCorrectScoreContent(GameMarket market, GameSelection selection,CorrectScoreType type)
        {
            currentGameMarket = market;
            currentGameSelection = selection;
            correcScoretType = type;
        }

        public override void onEnter()
        {
            // Paired with the removal in onExit, so the handler lives exactly as long as the page
            // is entered.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            arrowDefaultPos = new Vector3(0.2f, 0,0.6f);
            hideArrowDelayTime = 1.0f;

            tournamentID = 0;

            // The nodes are fetched before ObjectsAddListener and InitUI, because both use these
            // fields.
            oddsText = getVar<Text>("oddsTxt");
            disableOddsText = getVar<Text>("oddsTxt_Disable");
            scoreText = getVar<Text>("scoreTxt");
            disableScoreText = getVar<Text>("scoreTxt_Disable");
            posObj = getVarNode("hasPosition");
            activeBGObj = getVarNode("activeBG");

            buttonAni = getContainer().GetComponent<DOTweenAnimation>();
            arrowUpAni = getVarNode("arrowUp").GetComponent<DOTweenAnimation>();
            arrowDownAni = getVarNode("arrowDown").GetComponent<DOTweenAnimation>();

            ObjectsAddListener();
            InitUI();
        }

        private void ObjectsAddListener()
        {
            // Each completion handler schedules a zero-duration DOScale after hideArrowDelayTime,
            // so the arrow settles at arrowDefaultPos one second after its animation ends.
            if (arrowUpAni != null)
            {
                arrowUpAni.onComplete.AddListener(() =>
                {
                    arrowUpAni.transform.DOScale(arrowDefaultPos, 0.0f).SetDelay(hideArrowDelayTime);
                });
            }

            if (arrowDownAni != null)
            {
                arrowDownAni.onComplete.AddListener(() =>
                {
                    arrowDownAni.transform.DOScale(arrowDefaultPos, 0.0f).SetDelay(hideArrowDelayTime);
                });
            }
        }

        /// <summary>
        /// RemoveAllListeners clears every runtime listener on these events, not only the ones
        /// added in ObjectsAddListener.
        /// </summary>
        private void ObjectsRemoveListener()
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
        /// Drops the looked-up nodes and animations; activeBGObj and the market, selection and
        /// position data are left as they are.
        /// </summary>
        private void ClearData()
        {
            oddsText = null;
            disableOddsText = null;
            scoreText = null;
            disableScoreText = null;
            posObj = null;
            buttonAni = null;
            arrowUpAni = null;
            arrowDownAni = null;
        }

        /// <summary>
        /// The handler is removed first so no refresh message reaches nulled fields, and the
        /// listeners are removed before ClearData because that step still needs the animation
        /// references.
        /// </summary>
        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            UnRegClickAllEvent();
            ObjectsRemoveListener();
            ClearData();
        }

        /// <summary>
        /// Expects msgParams[0] to be the target page name and msgParams[1] a tag. Fewer than two
        /// params, or a name other than mPageName, is ignored, and non-string params become null
        /// through the as casts.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH && msgParams != null && msgParams.Length > 1)
            {
                string name = msgParams[0] as string;
                string tag = msgParams[1] as string;
                if (!string.IsNullOrEmpty(name) && name == mPageName)
                {
                    if (tag == "refreshData")
                    {
                        this.RefreshData();
                    }
                    else if (tag == "exit")
                    {
                        ExitPage();
                    }
                    else if (tag == "uncheckStatus")
                    {
                        UncheckStatus();
                    }
                    else if (tag == "refreshPosition")
                    {
                        this.RefreshPosition();
                    }
                    else if (tag != currentGameSelection.SelectionID.ToString())
                    {
                        if (activeBGObj != null)
                        {
                            activeBGObj.SetActive(false);
                        }
                        this.RefreshUI();
                    }
                    else
                    {
                        this.RefreshUI();
                    }
                }
            }
        }
			
        private void InitUI()
        {
            // The tournament ID is read first because the position lookup at the end of InitUI
            // uses it.
            tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
            //设置屏蔽,激活和默认状态背景
            common.setNodesVisible(this, new Dictionary<string, bool>() { { "defaultBG", true }, { "activeBG", false }, { "disableBG", false }, { "hasPosition", false } });

            //设置比分
            if (currentGameSelection.SelectionID == 2 || currentGameSelection.SelectionID == 3 || currentGameSelection.SelectionID == 4)
            {
                scoreText.text = LanguageController.GetString("@othersTxt");
                disableScoreText.text = LanguageController.GetString("@othersTxt");
            }
            else
            {
                // The selection ID is cast to the enum and its name is split on '_', and the last
                // two pieces become the scores. A name ending "_2_1" gives "2:1" for HOME and DRAW
                // and "1:2" for AWAY.
                FootballRuleCorrectScoreSelection score = (FootballRuleCorrectScoreSelection)currentGameSelection.SelectionID;
                string str = score.ToString();
                string[] strs = str.Split('_');

                if (correcScoretType == CorrectScoreType.AWAY)
                {
                    currentSelectionName = string.Format("{0}:{1}", strs[strs.Length - 1], strs[strs.Length - 2]);
                }
                else
                { 
                    currentSelectionName = string.Format("{0}:{1}", strs[strs.Length - 2], strs[strs.Length - 1]); 
                }

                scoreText.text = currentSelectionName;
                disableScoreText.text = currentSelectionName;
            }
            
            //设置赔率
            currentOdds = currentGameSelection.BackOdds;
            // Default double formatting, so the text follows the current culture.
            oddsText.text = currentOdds.ToString();
            disableOddsText.text = currentOdds.ToString();

            // InitUI checks these five statuses directly, while RefreshUI asks
            // TradingManager.IsSelectionSuspended instead. Hiding mContainer hides the whole cell.
            if (currentGameSelection.Status == SelectionStatus.SelectionState_Closed || currentGameSelection.Status == SelectionStatus.SelectionState_Error || currentGameSelection.Status == SelectionStatus.SelectionState_ManualSuspended || currentGameSelection.Status == SelectionStatus.SelectionState_Suspended || currentGameSelection.Status == SelectionStatus.SelectionState_OnlySellAvailable)
            {
                if (mContainer != null) { mContainer.SetActive(false); }
            }
            else
            {
                if (mContainer != null) { mContainer.SetActive(true); }
            }

            //此盘口是否有仓位
            currentPosition = MgrSingleton<PositionManager>.instance.GetPosition(MgrSingleton<MatchPageManager>.instance.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID, currentGameMarket, currentGameSelection));
            currentCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(currentPosition, currentGameSelection);

            // With no position the marker keeps the hidden state set by setNodesVisible above.
            if (currentPosition != null)
            {
                if(currentCashoutAmount > 0){
                    if (posObj != null) { posObj.SetActive(true); }
                }else{
                    if (posObj != null) { posObj.SetActive(false); }
                }
            }
        }

        /// <summary>
        /// Swaps in the fresh selection object with the same ID from the current correct-score
        /// market. If TradingManager has this same selection chosen under the correct-score rule,
        /// the new selection, position and cashout are pushed there too, and TradingPage refreshes
        /// its data. If no ID matches, the old selection object is kept.
        /// </summary>
        private void RefreshData()
        {
            if (currentGameSelection != null && mContainer != null)
            {
                tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                currentGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_CorrectScore];

                for (int i = 0; i < currentGameMarket.Selections.Count; i++)
                {
                    if (currentGameMarket.Selections[i].SelectionID == currentGameSelection.SelectionID)
                    {
                        currentGameSelection = currentGameMarket.Selections[i];

                        currentPosition = MgrSingleton<PositionManager>.instance.GetPosition(MgrSingleton<MatchPageManager>.instance.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID, currentGameMarket, currentGameSelection));
                        currentCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(currentPosition, currentGameSelection);

                        if ((MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_CorrectScore) && (MgrSingleton<TradingManager>.instance.CurrentGameSelection != null) && (MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID == currentGameSelection.SelectionID))
                        {
                            MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(currentGameSelection);
                            MgrSingleton<TradingManager>.instance.CurrentChoosePosition = currentPosition;
                            MgrSingleton<TradingManager>.instance.CashoutAmount = currentCashoutAmount;
                            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshData");
                        }
                    }
                }
                // Must run before currentOdds is updated: it compares the old odds with the new
                // BackOdds, so reversing the two steps would leave them equal and no arrow would
                // ever play.
                this.RefreshArrowAnimation();

                currentOdds = currentGameSelection.BackOdds;
                this.RefreshUI();
            }
        }

        /// <summary>
        /// Callers set currentOdds before calling, because the odds text is written from it at the
        /// end.
        /// </summary>
        private void RefreshUI()
        {
            if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(currentGameSelection.Status))
            {
                if (mContainer != null) { mContainer.SetActive(false); }
            }
            else
            {
                if (mContainer != null) { mContainer.SetActive(true); }
            }

            // During IN_BETTING or IN_CASHOUT the marker is left untouched, so it keeps whatever
            // state it had.
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_BETTING && MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_CASHOUT && currentPosition != null)
            {
                if (currentCashoutAmount > 0)
                {
                    if (posObj != null) { posObj.SetActive(true); }
                }
                else {
                    if (posObj != null) { posObj.SetActive(false); }
                }
            }
            //设置赔率
            oddsText.text = currentOdds.ToString();
            disableOddsText.text = currentOdds.ToString();
        }

        /// <summary>
        /// Same refresh as RefreshData, except it does not require mContainer, does not check
        /// CurrentRuleType, and sends "refreshPosition" to TradingPage.
        /// </summary>
        private void RefreshPosition()
        {
            if (currentGameSelection != null)
            {
                tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                currentGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_CorrectScore];

                for (int i = 0; i < currentGameMarket.Selections.Count; i++)
                {
                    if (currentGameMarket.Selections[i].SelectionID == currentGameSelection.SelectionID)
                    {
                        currentGameSelection = currentGameMarket.Selections[i];

                        currentPosition = MgrSingleton<PositionManager>.instance.GetPosition(MgrSingleton<MatchPageManager>.instance.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID, currentGameMarket, currentGameSelection));
                        currentCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(currentPosition, currentGameSelection);

                        if ((MgrSingleton<TradingManager>.instance.CurrentGameSelection != null) && (MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID == currentGameSelection.SelectionID))
                        {
                            MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(currentGameSelection);
                            MgrSingleton<TradingManager>.instance.CurrentChoosePosition = currentPosition;
                            MgrSingleton<TradingManager>.instance.CashoutAmount = currentCashoutAmount;
                            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshPosition");
                        }
                    }
                }
                this.RefreshArrowAnimation();

                currentOdds = currentGameSelection.BackOdds;
                this.RefreshUI();
            }
        }

        /// <summary>
        /// Plays the up arrow when the new odds are higher than the stored odds and the down arrow
        /// when lower, for example stored 3.5 and new 4.0 plays up. Equal odds play nothing, and
        /// nothing plays while the market is suspended.
        /// </summary>
        private void RefreshArrowAnimation()
        {
            if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(currentGameMarket.State))
            {
                if (currentOdds < currentGameSelection.BackOdds)
                {
                    // Restarting only when idle keeps rapid updates from resetting an arrow
                    // mid-animation.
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

        private void UncheckStatus()
        {
            if (activeBGObj != null)
            {
                activeBGObj.SetActive(false);
            }
        }

        /// <summary>
        /// onExit runs first so the handler and listeners are removed before the page is destroyed.
        /// </summary>
        private void ExitPage() { 
            this.onExit();
            this.onDestroy();
        }

        /// <summary>
        /// Only "onClick" is handled; other names are ignored.
        /// </summary>
        public override void onFunction(string name)
        {
            if (name == "onClick")
            {
                OnClick();
            }
        }

        /// <summary>
        /// Selects this cell when no trading type is set or another selection is current.
        /// Otherwise, when this same selection is active, the click deselects it and resets the
        /// trading type to NONE.
        /// </summary>
        private void OnClick()
        {
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE || MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID != currentGameSelection.SelectionID)
            {
                if (activeBGObj != null)
                {
                    activeBGObj.SetActive(true);
                }

                // Broadcasts this selection ID to the sibling cells so each of them drops its
                // highlight.
                MgrSingleton<PageManager>.instance.refreshPage("OneCorrectScoreContent", currentGameSelection.SelectionID.ToString());
                buttonAni.DORestart();

                MgrSingleton<TradingManager>.instance.CashoutAmount = currentCashoutAmount;

                // The int cast truncates, so a net amount of 0.8 counts as no holding and leads to
                // NONE_SELECTEDAMOUNT.
                if (currentPosition != null && (int)currentPosition.NetAmount > 0)
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }

                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = currentPosition;
                // The selection name is the localized prefix for the type, two spaces, then the
                // score label.
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@correctScoreName");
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

                // All TradingManager state is set before TradingPage is asked to display the
                // betting container.
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(currentGameSelection);

                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
            }
            else
            {
                // The highlight is cleared locally, and TradingPage is told to refresh its UI
                // after the trading type is reset.
                UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }
    }
}
