/*
 * Runs the odd/even betting panel of a trading screen. The market's two selections are held by
 * SelectionID, with 1 for odd and -1 for even. The panel shows their back odds, plays up/down
 * arrows when odds move, marks held positions and suspension, and writes the chosen selection,
 * position and cashout amount into TradingManager. Commands come through onFunction or through
 * UMSG_PAGE_REFRESH messages, and both resolve a tag through the table filled in onInit.
 * SetCurrentGameMarket must give a non-null market before onEnter; otherwise every refresh path
 * skips its work, because each is guarded on curGameMarket.
 */
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using XLua;


namespace SuperGoal
{
    /// <summary>
    /// Odd/even selector panel; UI nodes are found by name through getVarNode/getVar, so the prefab
    /// must contain every name used below.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class OddEvenContent : BasePage
    {
        /// <summary>
        /// Refetched from MatchPageManager on every data refresh and used to build position keys.
        /// </summary>
        private long tournamentID;

        /// <summary>
        /// 1 means odd is chosen, -1 means even, and any value equal to defaultChoosen means
        /// nothing is chosen.
        /// </summary>
        private int choosenIndex;
        /// <summary>
        /// Sentinel for "no selection", set to -100 in onEnter so it can never collide with the
        /// SelectionIDs 1 and -1.
        /// </summary>
        private int defaultChoosen;

        /// <summary>
        /// Odds last shown on screen; RefreshArrowAnimation compares these against incoming
        /// BackOdds before they are overwritten.
        /// </summary>
        private double oddOdds;
        private double evenOdds;
        /// <summary>
        /// Cashout values from DRAROVOOrderManager for each side's position, copied into
        /// TradingManager when that side is chosen.
        /// </summary>
        private double oddCashoutAmount;
        private double evenCashoutAmount;

        /// <summary>
        /// Seconds an arrow stays visible after its tween completes before it is collapsed again.
        /// </summary>
        private float hideArrowDelayTime;

        /// <summary>
        /// Replaced on each refresh by the odd/even market held in TradingManager; the instance
        /// passed in only enables the refresh paths.
        /// </summary>
        private GameMarket curGameMarket;
        /// <summary>
        /// Positions for each selection, possibly null; a side counts as held only when its
        /// NetAmount truncated to int is above zero.
        /// </summary>
        private Position oddPos;
        private Position evenPos;

        /// <summary>
        /// Active and disabled backgrounds are toggled separately, so a suspended selection can
        /// lose its highlight while the disabled look appears.
        /// </summary>
        private GameObject suspendedBG;
        private GameObject oddActiveBG;
        private GameObject oddDisableBG;
        private GameObject evenActiveBG;
        private GameObject evenDisableBG;

        private GameObject oddHasPosition;
        private GameObject evenHasPosition;

        /// <summary>
        /// The disabled texts mirror the active ones, so both states show the same odds.
        /// </summary>
        private Text oddOddsText;
        private Text evenOddsText;
        private Text disableOddOddsText;
        private Text disableEvenOddsText;

        /// <summary>
        /// Button animations are restarted on tap; ClearData nulls all six, and InitAnimation
        /// rebinds them on the next onEnter.
        /// </summary>
        private DOTweenAnimation oddBtnAnimation;
        private DOTweenAnimation evenBtnAnimation;
        /// <summary>
        /// Arrow tweens are played by RefreshArrowAnimation and hidden by the onComplete listeners
        /// added in ObjectsAddListener.
        /// </summary>
        private DOTweenAnimation oddArrowUp;
        private DOTweenAnimation evenArrowUp;
        private DOTweenAnimation oddArrowDown;
        private DOTweenAnimation evenArrowDown;
        /// <summary>
        /// Used as a scale, not a position: its y component of 0 collapses the arrow vertically,
        /// which hides it.
        /// </summary>
        private Vector3 arrowDefaultPos;

        /// <summary>
        /// Keyed by SelectionID. Entries are overwritten on each refresh and never removed, so a
        /// missing ID 1 or -1 throws KeyNotFoundException at the indexer lookups.
        /// </summary>
        private Dictionary<int, GameSelection> curMarketSelectDataMap;

        /// <summary>
        /// Maps command tags, from onFunction or page-refresh messages, to the handlers registered
        /// in onInit.
        /// </summary>
        private Dictionary<string, Action> _onFunctionActions = new Dictionary<string, Action>();

        public OddEvenContent() { }

        /// <summary>
        /// The first registration of a tag wins; later duplicates are ignored, so repeated onInit
        /// calls neither throw nor rebind.
        /// </summary>
        private void _addFuncAction(string tag, Action funcCallback)
        {
            if (this._onFunctionActions.ContainsKey(tag))
            {
                return;
            }
            this._onFunctionActions.Add(tag, funcCallback);
        }

        /// <summary>
        /// Returns null for an unknown tag, which both dispatchers treat as "do nothing".
        /// </summary>
        private Action _getFuncAction(string tag)
        {
            Action result = null;
            bool flag = this._onFunctionActions.TryGetValue(tag, out result);
            return (!flag) ? null : result;
        }

        /// <summary>
        /// These six tags are the only commands the page reacts to.
        /// </summary>
        public override void onInit()
        {
            _addFuncAction("onOdd", OnOdd);
            _addFuncAction("onEven", OnEven);
            _addFuncAction("exit", ExitPage);
            _addFuncAction("refreshData", RefreshData);
            _addFuncAction("uncheckStatus", UncheckStatus);
            _addFuncAction("refreshPosition", RefreshPosition);
        }

        /// <summary>
        /// Must be called with a non-null market before onEnter, or InitOdds, RefreshData and
        /// RefreshPosition skip their bodies.
        /// </summary>
        public void SetCurrentGameMarket(GameMarket market)
        {
            curGameMarket = market;
        }

        /// <summary>
        /// State is reset before the nodes are bound, and the bindings come before RefreshData,
        /// because the refresh uses the bound texts, backgrounds and arrows.
        /// </summary>
        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            // Arrows stay visible one second after finishing.
            hideArrowDelayTime = 1f;
            choosenIndex = -100;
            defaultChoosen = -100;
            tournamentID = 0;
            // Scale of (0.6, 0, 1) after the arrow finishes; the zero y makes it invisible until
            // the next DORestart.
            arrowDefaultPos = new Vector3(0.6f, 0f, 1f);
            curMarketSelectDataMap = new Dictionary<int, GameSelection>();
            // Starts with no highlight, no disabled look and no position markers; RefreshUI turns
            // on only what the data calls for.
            common.setNodesVisible(this, new Dictionary<string, bool>()
            {
                { "OddActive", false },
                { "OddDisable", false },
                { "OddHasPosition", false },
                { "EvenActive", false },
                { "EvenDisable", false },
                { "EvenHasPosition", false }
            });

            // InitOdds fills oddOdds and evenOdds first, so the arrow comparison in RefreshData
            // sees equal values and plays no arrow on entry.
            InitObject();
            InitAnimation();
            InitOdds();
            ObjectsAddListener();
            RefreshData();
        }

        private void InitObject()
        {
            this.suspendedBG = getVarNode("SuspendedBG");
            this.oddActiveBG = getVarNode("OddActive");
            this.oddDisableBG = getVarNode("OddDisable");
            this.evenActiveBG = getVarNode("EvenActive");
            this.evenDisableBG = getVarNode("EvenDisable");

            this.oddHasPosition = getVarNode("OddHasPosition");
            this.evenHasPosition = getVarNode("EvenHasPosition");

            this.oddOddsText = getVar<Text>("OddOdds");
            this.evenOddsText = getVar<Text>("EvenOdds");
            this.disableOddOddsText = getVar<Text>("OddOdds_Disable");
            this.disableEvenOddsText = getVar<Text>("EvenOdds_Disable");
        }

        private void InitAnimation()
        {
            this.oddBtnAnimation = getVarNode("Odd").GetComponent<DOTweenAnimation>();
            this.evenBtnAnimation = getVarNode("Even").GetComponent<DOTweenAnimation>();
            this.oddArrowUp = getVarNode("OddArrowUp").GetComponent<DOTweenAnimation>();
            this.oddArrowDown = getVarNode("OddArrowDown").GetComponent<DOTweenAnimation>();
            this.evenArrowUp = getVarNode("EvenArrowUp").GetComponent<DOTweenAnimation>();
            this.evenArrowDown = getVarNode("EvenArrowDown").GetComponent<DOTweenAnimation>();
        }

        /// <summary>
        /// Loads the map and the baseline odds without comparing against previous values, so it
        /// starts no arrow animation.
        /// </summary>
        private void InitOdds()
        {
            if (this.curGameMarket != null)
            {
                // Selections are copied into the map by SelectionID; the odd/even lookups below
                // depend on IDs 1 and -1 being present.
                this.curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_OddEven];

                for (int i = 0; i < this.curGameMarket.Selections.Count; i++)
                {
                    curMarketSelectDataMap[curGameMarket.Selections[i].SelectionID] = curGameMarket.Selections[i];
                }
                this.oddOdds = this.curMarketSelectDataMap[1].BackOdds;
                this.evenOdds = this.curMarketSelectDataMap[-1].BackOdds;

                this.RefreshDisplayOdds();
            }
        }

        /// <summary>
        /// Each arrow, once its tween completes, is scaled to arrowDefaultPos with zero duration
        /// after hideArrowDelayTime, so it flashes for the tween plus one second.
        /// </summary>
        private void ObjectsAddListener()
        {
            if (this.oddArrowUp != null)
            {
                this.oddArrowUp.onComplete.AddListener(delegate
                {
                    // A zero-duration DOScale with SetDelay applies the collapse only after the
                    // delay.
                    oddArrowUp.transform.DOScale(arrowDefaultPos, 0f).SetDelay(this.hideArrowDelayTime);
                });
            }

            if (this.oddArrowDown != null)
            {
                this.oddArrowDown.onComplete.AddListener(delegate
                {
                    oddArrowDown.transform.DOScale(arrowDefaultPos, 0f).SetDelay(this.hideArrowDelayTime);
                });
            }

            if (this.evenArrowUp != null)
            {
                this.evenArrowUp.onComplete.AddListener(delegate
                {
                    evenArrowUp.transform.DOScale(arrowDefaultPos, 0f).SetDelay(this.hideArrowDelayTime);
                });
            }

            if (this.evenArrowDown != null)
            {
                this.evenArrowDown.onComplete.AddListener(delegate
                {
                    evenArrowDown.transform.DOScale(arrowDefaultPos, 0f).SetDelay(this.hideArrowDelayTime);
                });
            }
        }

        /// <summary>
        /// Removes every onComplete listener on the arrows, not only those added by
        /// ObjectsAddListener.
        /// </summary>
        private void ObjectsRemoveListener()
        {
            if(this.oddArrowUp != null)
            {
                this.oddArrowUp.onComplete.RemoveAllListeners();
            }

            if (this.oddArrowDown != null)
            {
                this.oddArrowDown.onComplete.RemoveAllListeners();
            }

            if (this.evenArrowUp != null)
            {
                this.evenArrowUp.onComplete.RemoveAllListeners();
            }

            if (this.evenArrowDown != null)
            {
                this.evenArrowDown.onComplete.RemoveAllListeners();
            }
        }

        /// <summary>
        /// Handlers and listeners are removed before ClearData nulls the animation references they
        /// point at.
        /// </summary>
        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            UnRegClickAllEvent();
            ObjectsRemoveListener();
            ClearData();
        }

        /// <summary>
        /// Dispatches a command tag directly; unknown tags are ignored.
        /// </summary>
        public override void onFunction(string name)
        {
            Action _action = this._getFuncAction(name);
            if (_action != null)
            {
                _action();
            }
        }

        /// <summary>
        /// Expects msgParams[0] to be the target page name and msgParams[1] the command tag; a
        /// message is handled only when the name matches this page.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg != eUIMessage.UMSG_PAGE_REFRESH)
                return;

            // Fewer than two parameters means there is no tag, so the message is dropped.
            if (msgParams == null || msgParams.Length <= 1)
                return;

            string name = msgParams[0] as string;
            string value = msgParams[1] as string;
            // Non-string parameters become null through "as" and are rejected here or by the tag
            // lookup.
            if (string.IsNullOrEmpty(name) || name != this.mPageName)
                return;

            Action action = this._getFuncAction(value);
            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// Only the animation references are cleared; cached odds, positions and the map are
        /// rebuilt by onEnter.
        /// </summary>
        private void ClearData()
        {
            this.oddBtnAnimation = null;
            this.evenBtnAnimation = null;
            this.oddArrowUp = null;
            this.oddArrowDown = null;
            this.evenArrowUp = null;
            this.evenArrowDown = null;
        }

        /// <summary>
        /// Same pipeline as RefreshPosition, but it asks TradingPage for "refreshData" instead of
        /// "refreshPosition".
        /// </summary>
        private void RefreshData()
        {
            CustomDebug.DebugLog(" ………… OddEvenContent RefreshData ………… ");
            if (this.curGameMarket != null)
            {
                this.curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_OddEven];

                for (int i = 0; i < this.curGameMarket.Selections.Count; i++)
                {
                    curMarketSelectDataMap[curGameMarket.Selections[i].SelectionID] = curGameMarket.Selections[i];
                }

                // Must run before oddOdds/evenOdds are overwritten, since the arrows compare old
                // shown odds with the new BackOdds.
                this.RefreshArrowAnimation();

                // The new odds become the baseline for the next refresh's arrow comparison.
                this.oddOdds = curMarketSelectDataMap[1].BackOdds;
                this.evenOdds = curMarketSelectDataMap[-1].BackOdds;

                this.tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                // Each position is looked up by match, tournament and a key built from tournament,
                // market and that side's selection.
                this.oddPos = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curMarketSelectDataMap[1]));
                this.evenPos = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curMarketSelectDataMap[-1]));

                // Cashout amounts are refreshed for both sides even if neither is chosen, so a
                // later tap can pass the current value straight to TradingManager.
                this.oddCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(oddPos, curMarketSelectDataMap[1]);
                this.evenCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(evenPos, curMarketSelectDataMap[-1]);

                // TradingManager is updated only while the odd/even rule is the active one, so a
                // refresh does not overwrite another market's selection.
                if(MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_OddEven)
                {
                    // With -100 still in choosenIndex, looking up the map would throw, so the
                    // selection is pushed only after a side is chosen.
                    if(this.choosenIndex != this.defaultChoosen)
                    {
                        MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[choosenIndex]);
                    }

                    if(this.choosenIndex == 1)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.oddPos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = this.oddCashoutAmount;
                    }
                    else if(this.choosenIndex == -1)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.evenPos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = this.evenCashoutAmount;
                    }

                    // TradingPage is told to refresh so it reads the updated selection, position
                    // and cashout.
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshData");
                }

                this.RefreshUI();
            }
        }

        /// <summary>
        /// Sets the position markers, the suspension overlay, the per-selection disabled states and
        /// the odds texts from the cached market data.
        /// </summary>
        private void RefreshUI()
        {
            // The odd marker is updated only when the trading type is neither IN_BETTING nor
            // IN_CASHOUT; the even marker below is updated in every case.
            if(MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_BETTING && MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_CASHOUT)
            {
                if (this.oddPos != null && (int)this.oddPos.NetAmount > 0)
                {
                    this.oddHasPosition.SetActive(true);
                }
                else
                {
                    this.oddHasPosition.SetActive(false);
                }
            }

            // The int cast truncates, so a NetAmount of 0.5 becomes 0 and shows no marker.
            if(this.evenPos != null && (int)this.evenPos.NetAmount > 0)
            {
                this.evenHasPosition.SetActive(true);
            }
            else
            {
                this.evenHasPosition.SetActive(false);
            }

            // With the market open, the overlay is hidden and each selection is checked on its
            // own; a suspended market shows the overlay and leaves the odds texts unchanged.
            if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(this.curGameMarket.State))
            {
                this.suspendedBG.SetActive(false);

                // A suspended selection loses its active highlight and shows the disabled
                // background instead.
                if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(this.curMarketSelectDataMap[1].Status))
                {
                    this.oddActiveBG.SetActive(false);
                    this.oddDisableBG.SetActive(true);
                }
                else
                {
                    // Only the disabled look is cleared; the active highlight is left as it was,
                    // so a chosen side stays highlighted.
                    this.oddDisableBG.SetActive(false);
                }

                if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(this.curMarketSelectDataMap[-1].Status))
                {
                    this.evenActiveBG.SetActive(false);
                    this.evenDisableBG.SetActive(true);
                }
                else
                {
                    this.evenDisableBG.SetActive(false);
                }
                
                this.RefreshDisplayOdds();
            }
            else
            {
                // TradingPage is told to suspend its current selection only when odd/even is the
                // active rule.
                this.suspendedBG.SetActive(true);
                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_OddEven)
                {
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "suspendedCurrentSelection");
                }
            }
        }

        /// <summary>
        /// Writes both odds to the active and the disabled texts so either background shows the
        /// same number.
        /// </summary>
        private void RefreshDisplayOdds()
        {
            this.oddOddsText.text = this.oddOdds.ToString();
            this.evenOddsText.text = this.evenOdds.ToString();
            this.disableOddOddsText.text = oddOdds.ToString();
            this.disableEvenOddsText.text = evenOdds.ToString();
        }

        /// <summary>
        /// Plays an arrow only when the market is open and the odds differ from the shown value;
        /// equal odds play nothing.
        /// </summary>
        private void RefreshArrowAnimation()
        {
            if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(this.curGameMarket.State))
            {
                // Example: shown odd odds 1.85 and incoming 1.90 plays the up arrow, while
                // incoming 1.80 plays the down arrow.
                if (oddOdds < this.curMarketSelectDataMap[1].BackOdds)
                {
                    // An arrow that is still playing is not restarted, so rapid updates do not
                    // reset it mid-flash.
                    if (!this.oddArrowUp.tween.IsPlaying())
                    {
                        this.oddArrowUp.DORestart();
                    }
                }
                else if (oddOdds > this.curMarketSelectDataMap[1].BackOdds)
                {
                    if (!this.oddArrowDown.tween.IsPlaying())
                    {
                        this.oddArrowDown.DORestart();
                    }
                }

                if (evenOdds < this.curMarketSelectDataMap[-1].BackOdds)
                {
                    if (!this.evenArrowUp.tween.IsPlaying())
                    {
                        this.evenArrowUp.DORestart();
                    }
                }
                else if (evenOdds > this.curMarketSelectDataMap[-1].BackOdds)
                {
                    if (!this.evenArrowDown.tween.IsPlaying())
                    {
                        this.evenArrowDown.DORestart();
                    }
                }
            }
        }

        /// <summary>
        /// Tapping odd selects it, unless odd is already chosen and the trading type is not NONE,
        /// in which case the tap clears the choice.
        /// </summary>
        private void OnOdd()
        {
            // Example: with odd chosen and type BUYAGAIN_SELL, the tap goes to the else branch;
            // with type NONE, it reselects odd.
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE || choosenIndex != 1)
            {
                this.oddBtnAnimation.DORestart();
                
                this.oddActiveBG.SetActive(true);
                this.evenActiveBG.SetActive(false);

                this.choosenIndex = 1;
                MgrSingleton<TradingManager>.instance.CashoutAmount = oddCashoutAmount;

                // An odd position held above zero opens the buy-again/sell mode; otherwise the
                // trade starts without a selected amount.
                if(this.oddPos != null && (int)this.oddPos.NetAmount > 0)
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }
                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.oddPos;
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@oddEvenName");
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@oddOption");
                // choosenIndex is already 1 here, so this passes the odd selection.
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(curMarketSelectDataMap[choosenIndex]);
                

                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
            }
            else
            {
                // The highlight is cleared and the trading type is reset to NONE, so the next tap
                // on either side selects it again.
                UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// Mirrors OnOdd for SelectionID -1, using the even position, cashout and option label.
        /// </summary>
        private void OnEven()
        {
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE || choosenIndex != -1)
            {
                this.evenBtnAnimation.DORestart();

                this.oddActiveBG.SetActive(false);
                this.evenActiveBG.SetActive(true);

                this.choosenIndex = -1;
                MgrSingleton<TradingManager>.instance.CashoutAmount = evenCashoutAmount;

                if (this.evenPos != null && (int)this.evenPos.NetAmount > 0)
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }
                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.evenPos;
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@oddEvenName");
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@evenOption");
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(curMarketSelectDataMap[choosenIndex]);
                

                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
            }
            else
            {
                UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// onExit unregisters and clears, then onDestroy runs; the order keeps handlers from firing
        /// during teardown.
        /// </summary>
        private void ExitPage()
        {
            onExit();
            onDestroy();
        }

        /// <summary>
        /// Resets to the sentinel and removes both highlights, leaving TradingManager's own state
        /// untouched.
        /// </summary>
        private void UncheckStatus()
        {
            this.choosenIndex = this.defaultChoosen;
            this.oddActiveBG.SetActive(false);
            this.evenActiveBG.SetActive(false);
        }

        /// <summary>
        /// Same steps as RefreshData, except that TradingPage receives "refreshPosition" so it
        /// updates position-related views.
        /// </summary>
        private void RefreshPosition()
        {
            if (this.curGameMarket != null)
            {
                this.curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_OddEven];

                for (int i = 0; i < this.curGameMarket.Selections.Count; i++)
                {
                    curMarketSelectDataMap[curGameMarket.Selections[i].SelectionID] = curGameMarket.Selections[i];
                }

                this.RefreshArrowAnimation();

                this.oddOdds = curMarketSelectDataMap[1].BackOdds;
                this.evenOdds = curMarketSelectDataMap[-1].BackOdds;

                this.tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                this.oddPos = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curMarketSelectDataMap[1]));
                this.evenPos = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curMarketSelectDataMap[-1]));

                this.oddCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(oddPos, curMarketSelectDataMap[1]);
                this.evenCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(evenPos, curMarketSelectDataMap[-1]);

                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_OddEven)
                {
                    if (this.choosenIndex != this.defaultChoosen)
                    {
                        MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[choosenIndex]);
                    }

                    if (this.choosenIndex == 1)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.oddPos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = this.oddCashoutAmount;
                    }
                    else if (this.choosenIndex == -1)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.evenPos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = this.evenCashoutAmount;
                    }

                    // Only this tag differs from RefreshData's notification.
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshPosition");
                }
                this.RefreshUI();
            }
        }
    }
}
