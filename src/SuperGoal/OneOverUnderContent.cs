/*
 * Drives one over/under selection cell on a match trading screen: it shows the selection's V1
 * value and back odds, switches between default, active and disabled backgrounds, and shows a
 * position marker when the held position's net amount is positive. The creator must set
 * currentGameSelection and currentGameMarket before onEnter, because InitUI reads both straight
 * away. After entry the cell is driven by UMSG_PAGE_REFRESH messages addressed to its page name.
 * "refreshData" and "refreshPosition" re-read the selection from TradingManager's over/under
 * market and then redraw. A click copies the selection, position and cashout amount into
 * TradingManager and asks TradingPage to show its betting view, while an odds change plays an up
 * or down arrow tween.
 */
using System.Text;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;
using SuperGoal;
using DG.Tweening;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class OneOverUnderContent : BasePage
	{
		/// <summary>
		/// Assigned by the creating page before onEnter; RefreshData and RefreshPosition replace it
		/// with TradingManager's current over/under market.
		/// </summary>
		public GameMarket currentGameMarket;
		/// <summary>
		/// Replaced by the fresh object with the same SelectionID on every refresh, so
		/// TradingManager is handed the latest data.
		/// </summary>
		public GameSelection currentGameSelection;
		/// <summary>
		/// String form of the selection ID; OnClick reads its last character to choose the over or
		/// under label.
		/// </summary>
		string selectionID;
		/// <summary>
		/// Seconds an arrow stays at its end state after its tween completes before it is snapped
		/// back.
		/// </summary>
		float hideArrowDelayTime;
		long tournamentID;
		/// <summary>
		/// Odds shown before the latest refresh; RefreshArrowAnimation compares it with the fresh
		/// BackOdds, so it must be updated only after that call.
		/// </summary>
		double currentOdds;
		/// <summary>
		/// Cached so OnClick can hand it to TradingManager without recomputing it.
		/// </summary>
		double currentCashoutAmount;
		UnityEngine.UI.Text oddsText;
		UnityEngine.UI.Text disableOddsText;
		UnityEngine.UI.Text scoreText;
		UnityEngine.UI.Text disableScoreText;
		Position currentPosition;
		/// <summary>
		/// Despite the name, it is used as a scale target; its y of 0 collapses the arrow
		/// vertically.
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

		public override void onEnter()
		{
    		// Removed again in onExit; until then every page refresh broadcast reaches
    		// OnReceiveMessage.
    		registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            arrowDefaultPos = new Vector3(0.2f, 0f, 0.6f);
            hideArrowDelayTime = 1f;
            tournamentID = 0;
            selectionID = string.Empty;

            // Nodes must be looked up before listeners are attached to them and before InitUI
            // writes to them.
            InitObject();
            ObjectsAddListener();
            InitUI();
		}

		void InitObject()
		{
			// InitUI and RefreshUI call SetActive on container without a null check, so the prefab
			// must be loaded before onEnter.
			if(mContainer != null)
                container = mContainer;
            else
                container = null;

            // Every lookup uses a variable name defined on the prefab; each text has a twin on the
            // disabled layer so that both layers show the same values.
            oddsText = getVar<UnityEngine.UI.Text>("oddsTxt");
            disableOddsText = getVar<UnityEngine.UI.Text>("oddsTxt_Disable");
            scoreText = getVar<UnityEngine.UI.Text>("scoreTxt");
            disableScoreText = getVar<UnityEngine.UI.Text>("scoreTxt_Disable");
            posObj = getVarNode("hasPosition");
            defaultBGObj = getVarNode("defaultBG");
            activeBGObj = getVarNode("activeBG");
            disableBGObj = getVarNode("disableBG");

            // The tween on the cell root is replayed as click feedback.
            buttonAni = getContainer().GetComponent<DOTweenAnimation>();
            arrowUpAni = getVarNode("arrowUp").GetComponent<DOTweenAnimation>();
            arrowDownAni = getVarNode("arrowDown").GetComponent<DOTweenAnimation>();
		}

		void ObjectsAddListener()
		{
			if (arrowUpAni != null)
            {
                // When the up arrow's tween finishes, a zero-length scale tween with a delay of
                // hideArrowDelayTime (1 s) snaps it to scale (0.2, 0, 0.6) and hides it until the
                // next restart.
                arrowUpAni.onComplete.AddListener(delegate
                {
                    arrowUpAni.transform.DOScale(arrowDefaultPos, 0f).SetDelay(hideArrowDelayTime);
                });
            }
            if (arrowDownAni != null)
            {
                arrowDownAni.onComplete.AddListener(delegate
                {
                    arrowDownAni.transform.DOScale(arrowDefaultPos, 0f).SetDelay(hideArrowDelayTime);
                });
            }
		}

		/// <summary>
		/// Drops every onComplete listener on both arrows, including any attached outside
		/// ObjectsAddListener.
		/// </summary>
		void ObjectsRemoveListener()
		{
			if (arrowUpAni != null)
                arrowUpAni.onComplete.RemoveAllListeners();
            if (arrowDownAni != null)
                arrowDownAni.onComplete.RemoveAllListeners();
		}

		void InitUI()
		{
			// TradingManager decides from the market's selections and the match data whether this
			// selection is shown; if not, the whole cell is deactivated and no field is filled.
			if (MgrSingleton<TradingManager>.instance.FiltrateOverUnderSelection(currentGameSelection, currentGameMarket.Selections, MgrSingleton<MatchPageManager>.instance.CurrentMatchData))
            {
                container.SetActive(true);
                tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                selectionID = currentGameSelection.SelectionID.ToString();
                currentOdds = currentGameSelection.BackOdds;
                scoreText.text = currentGameSelection.V1.ToString();
                disableScoreText.text = currentGameSelection.V1.ToString();
                oddsText.text = currentOdds.ToString();
                disableOddsText.text = currentOdds.ToString();
                // A suspended selection shows only the disabled background, and its position is
                // neither looked up nor marked.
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
                    // The position is looked up by match, tournament and a key built from
                    // tournament, market and selection; it may be null when nothing is held.
                    currentPosition = MgrSingleton<PositionManager>.instance.GetPosition(MgrSingleton<MatchPageManager>.instance.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID, currentGameMarket, currentGameSelection));
                    currentCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(currentPosition, currentGameSelection);
                    if(currentPosition != null)
                    {
                        // The cast truncates, so a NetAmount of 0.6 becomes 0 and shows no marker,
                        // while 1.2 becomes 1 and shows it.
                        if((int)currentPosition.NetAmount > 0)
                        {
                            if (posObj != null)
                            {
                                posObj.SetActive(true);
                            }
                        }else
                        {
                            if (posObj != null)
                            {
                                posObj.SetActive(false);
                            }
                        }
                    }
                }
            }
            else
            {
                container.SetActive(false);
            }
		}

		/// <summary>
		/// Re-reads the over/under market and swaps in the selection whose ID matches, refreshing
		/// position and cashout amount. If TradingManager is currently trading this selection, it
		/// also updates TradingManager and asks TradingPage to run "refreshData". If no ID matches,
		/// the old selection object is kept.
		/// </summary>
		void RefreshData()
		{
			if(currentGameSelection != null)
            {
                tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                currentGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_OverUnder];
                for (int i = 0; i < currentGameMarket.Selections.Count; i++)
                {
                    if (currentGameMarket.Selections[i].SelectionID == currentGameSelection.SelectionID)
                    {
                        currentGameSelection = currentGameMarket.Selections[i];
                        currentPosition = MgrSingleton<PositionManager>.instance.GetPosition(MgrSingleton<MatchPageManager>.instance.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID, currentGameMarket, currentGameSelection));
                        currentCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(currentPosition, currentGameSelection);
                        selectionID = currentGameSelection.SelectionID.ToString();
                        if (MgrSingleton<TradingManager>.instance.CurrentGameSelection != null && MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID == currentGameSelection.SelectionID)
                        {
                            MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(currentGameSelection);
                            MgrSingleton<TradingManager>.instance.CurrentChoosePosition = currentPosition;
                            MgrSingleton<TradingManager>.instance.CashoutAmount = currentCashoutAmount;
                            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshData");
                        }
                    }
                }
                // Runs while currentOdds still holds the old value: with 1.85 shown and a new
                // BackOdds of 1.90 the up arrow plays, and only then does currentOdds become 1.90.
                RefreshArrowAnimation();
                currentOdds = currentGameSelection.BackOdds;
                RefreshUI();
            }
		}

		/// <summary>
		/// Redraws from the cached fields without fetching anything. Unlike InitUI, it leaves
		/// activeBGObj alone in the unsuspended branch, so a selected cell keeps its highlight. A
		/// suspended cell keeps its last texts.
		/// </summary>
		void RefreshUI()
		{
			if (MgrSingleton<TradingManager>.instance.FiltrateOverUnderSelection(currentGameSelection, currentGameMarket.Selections, MgrSingleton<MatchPageManager>.instance.CurrentMatchData))
            {
                container.SetActive(true);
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

                    // The position marker is left untouched while a bet or cashout is being
                    // entered.
                    if (MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_BETTING  && MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_CASHOUT)
                    {
                        // With no position the marker is hidden; with one it follows the same
                        // truncated NetAmount rule as InitUI.
                        if (currentPosition != null)
                        {
                            if ((int)currentPosition.NetAmount > 0)
                            {
                                if (posObj != null)
                                {
                                    posObj.SetActive(true);
                                }
                            }else
                            {
                                if (posObj != null)
                                {
                                    posObj.SetActive(false);
                                }
                            }
                        }else
                        {
                            if (posObj != null)
                            {
                                posObj.SetActive(false);
                            }
                        }
                    }
                    
                    scoreText.text = currentGameSelection.V1.ToString();
                    disableScoreText.text = currentGameSelection.V1.ToString();
                    oddsText.text = currentOdds.ToString();
                    disableOddsText.text = currentOdds.ToString();
                }
            }
            else
            {
                container.SetActive(false);
            }
		}

		/// <summary>
		/// Same flow as RefreshData, but it leaves selectionID unchanged and asks TradingPage to
		/// run "refreshPosition".
		/// </summary>
		void RefreshPosition()
		{
			if (currentGameSelection != null)
			{
				tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
				currentGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_OverUnder];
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

		/// <summary>
		/// Plays nothing while the market is suspended or the odds are unchanged. A tween that is
		/// already playing is not restarted, so fast ticks in the same direction do not make it
		/// jump back.
		/// </summary>
		void RefreshArrowAnimation()
		{
			if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(currentGameMarket.State))
			{
				if (currentOdds < currentGameSelection.BackOdds)
				{
					// Reads the tween created by the DOTweenAnimation component, so the component
					// must have built it before the first odds change.
					if (!arrowUpAni.tween.IsPlaying())
					{
						arrowUpAni.DORestart();
					}
				}
				else
				{
					if (currentOdds > currentGameSelection.BackOdds)
					{
						if (!arrowDownAni.tween.IsPlaying())
						{
							arrowDownAni.DORestart();
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears only the selected highlight; the default or disabled background stays as it is.
		/// </summary>
		void UncheckStatus()
		{
			if (activeBGObj != null)
            {
                activeBGObj.SetActive(false);
            }
		}

		/// <summary>
		/// Runs onExit before onDestroy so the handler and click events are released first.
		/// </summary>
		void ExitPage()
		{
			onExit();
			onDestroy();
		}

		public override void onExit()
		{
			UnRegClickAllEvent();
			removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
		}

		/// <summary>
		/// Handles refresh broadcasts whose first parameter is this page's name and whose second
		/// names the action.
		/// </summary>
		public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
		{
			if(msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                // At least two parameters are needed: the page name and the function name.
                if (msgParams != null && msgParams.Length > 1)
                {
                    string pageName = msgParams[0] as string;
                    string functionName = msgParams[1] as string;
                    if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                    {
                        if (functionName == "refreshData")
                        {
                            RefreshData();
                        }
                        else if (functionName == "exit")
                        {
                            ExitPage();
                        }
                        else if (functionName == "uncheckStatus")
                        {
                            UncheckStatus();
                        }
                        else if(functionName == "refreshPosition")
                        {
                            RefreshPosition();
                        }
                        else
                        {
                            // Any other function name is a selection ID broadcast by a clicked
                            // cell. Cells whose ID differs drop their highlight, and in both cases
                            // the cell is redrawn.
                            if (functionName != currentGameSelection.SelectionID.ToString())
                            {
                                if (activeBGObj != null)
                                {
                                    activeBGObj.SetActive(false);
                                }
                                RefreshUI();
                            }
                            else
                            {
                                RefreshUI();
                            }
                        }
                    }
                }
            }
		}

		/// <summary>
		/// Only "onClick" is handled; any other function name does nothing.
		/// </summary>
		public override void onFunction(string name)
		{
			if(name == "onClick")
            {
				OnClick();
            }
		}

		void OnClick()
		{
			// Selects this cell when nothing is being traded or another selection is current, and
			// otherwise toggles it off. When the trading type is not NONE,
			// TradingManager.CurrentGameSelection is read without a null check, so it must be set.
			if (MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE || MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID != currentGameSelection.SelectionID)
            {
                if (activeBGObj != null)
                {
                    activeBGObj.SetActive(true);
                }
                // Broadcasts this cell's ID so that the other cells clear their highlight through
                // OnReceiveMessage.
                MgrSingleton<PageManager>.instance.refreshPage("OneOverUnderContent", currentGameSelection.SelectionID.ToString());
                buttonAni.DORestart();

                MgrSingleton<TradingManager>.instance.CashoutAmount = currentCashoutAmount;

                // A positive truncated net amount allows buying again or selling; otherwise the
                // user picks an amount for a new bet.
                if (currentPosition != null && (int)currentPosition.NetAmount > 0)
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }
                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = currentPosition;

                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@overUnderTxt");

                // Relies on selectionID having been filled by InitUI or RefreshData. An ID ending
                // in '1' gets the over label, and any other last character gets the under label,
                // followed by two spaces and V1.
                if (selectionID[selectionID.Length - 1] == '1')
                {
                    MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@overTxt") + "  " + currentGameSelection.V1;
                }else
                {
                    MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@underTxt") + "  " + currentGameSelection.V1;
                }

                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(currentGameSelection);
                // Sent last, so TradingPage reads TradingManager only after every choice field has
                // been set.
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
            }
            else
            {
                // A second click on the current selection clears the highlight, resets trading to
                // NONE and has TradingPage redraw.
                UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
		}
	}
}
