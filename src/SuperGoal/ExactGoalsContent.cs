/*
 * Drives the exact-goals market panel of a trading screen. It has eight buttons, one per outcome
 * from zero to six goals plus seven-or-more, and each shows its back odds, a marker when the user
 * holds a position, up or down arrows when the odds move, and suspended states. onEnter hides the
 * nodes, caches the UI objects into parallel eight-slot lists and loads odds, positions and
 * cashout amounts from the trading, position and order managers, then runs RefreshData. Button
 * presses and refresh requests arrive as string tags, either through onFunction or through a
 * UMSG_PAGE_REFRESH message addressed to this page, and one tag-to-action table dispatches them.
 * The chosen slot is pushed into the TradingManager singleton and TradingPage is told to redraw.
 * Every slot list shares one layout: slot 0 is seven-or-more (selection ID -1), and slot k from 1
 * to 7 is k-1 goals (selection ID k).
 */
namespace SuperGoal
{
    using DG.Tweening;
    using System;
    using System.Collections.Generic;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    /// <summary>
    /// Marked for XLua hotfix injection, so its methods can be patched from Lua at run time.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class ExactGoalsContent : BasePage
    {
        /// <summary>
        /// Read from MatchPageManager on each data load and combined with the market to build
        /// position keys.
        /// </summary>
        private long tournamentID;
        /// <summary>
        /// Slot currently chosen, from 0 to 7 in the shared slot layout, or the sentinel -100 when
        /// nothing is chosen. It indexes positionList, cashoutAmountList and the UI lists directly.
        /// </summary>
        private int choosenIndex;
        /// <summary>
        /// Sentinel for no chosen slot. Refreshes compare choosenIndex against it to decide whether
        /// to re-push the choice to TradingManager.
        /// </summary>
        private int defaultChoosen;
        /// <summary>
        /// Seconds an arrow stays visible after its tween completes, before its completion listener
        /// collapses it.
        /// </summary>
        private float hideArrowDelayTime;
        /// <summary>
        /// This list and the cashout and position lists below are filled in market Selections order
        /// but read by slot index, so slot i pairs with Selections[i].
        /// </summary>
        private List<double> oddsList;
        private List<double> cashoutAmountList;
        /// <summary>
        /// At entry this only serves as a non-null gate, because every load replaces it with the
        /// TradingManager's current exact-goals market.
        /// </summary>
        private GameMarket curGameMarket;
        private List<Position> positionList;
        /// <summary>
        /// Button tweens in slot order, restarted when that slot is chosen.
        /// </summary>
        private List<DOTweenAnimation> btnAniList;
        /// <summary>
        /// Up and down arrow tweens per slot. RefreshArrowAnimation starts them when odds rise or
        /// fall, and the completion listeners collapse them again.
        /// </summary>
        private List<DOTweenAnimation> arrowUpAniList;
        private List<DOTweenAnimation> arrowDownAniList;
        /// <summary>
        /// Per-slot position markers, highlighted and disabled backgrounds, and normal and disabled
        /// odds labels, all in the slot layout.
        /// </summary>
        private List<GameObject> hasPositionList;
        private List<GameObject> goalActiveBGList;
        private List<GameObject> goalDisableBGList;
        private List<Text> oddsTextList;
        private List<Text> disableOddsTextList;
        /// <summary>
        /// Tag-to-action table filled once in onInit. A repeated tag keeps its first action.
        /// </summary>
        private Dictionary<string, System.Action> _onFunctionActions = new Dictionary<string, System.Action>();
        /// <summary>
        /// Passed to DOScale as the scale an arrow snaps to after its delay. Its y of 0 collapses
        /// the arrow vertically.
        /// </summary>
        private Vector3 arrowDefaultPos;
        /// <summary>
        /// Selections keyed by SelectionID and rewritten on each load. Slot 0 is looked up with key
        /// -1 and slot k with key k, so an absent key makes the dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<int, GameSelection> curMarketSelectDataMap;

        /// <summary>
        /// Adds a tag only if it is absent, so a second onInit leaves the existing actions
        /// untouched.
        /// </summary>
        private void _addFuncAction(string tag, System.Action funcCallback)
        {
            if (this._onFunctionActions.ContainsKey(tag))
            {
                return;
            }
            this._onFunctionActions.Add(tag, funcCallback);
        }

        /// <summary>
        /// Returns null for an unknown tag, and both dispatchers then do nothing.
        /// </summary>
        private System.Action _getFuncAction(string tag)
        {
            System.Action action;
            return (!this._onFunctionActions.TryGetValue(tag, out action) ? null : action);
        }

        /// <summary>
        /// Maps each tag that onFunction or a refresh message can carry to its handler. The eight
        /// goal tags select slots, and the rest exit, reload data, clear the choice or reload
        /// positions.
        /// </summary>
        public override void onInit()
        {
            this._addFuncAction("onZeroGoals", new System.Action(this.OnZeroGoals));
            this._addFuncAction("onOneGoal", new System.Action(this.OnOneGoal));
            this._addFuncAction("onTwoGoals", new System.Action(this.OnTwoGoals));
            this._addFuncAction("onThreeGoals", new System.Action(this.OnThreeGoals));
            this._addFuncAction("onFourGoals", new System.Action(this.OnFourGoals));
            this._addFuncAction("onFiveGoals", new System.Action(this.OnFiveGoals));
            this._addFuncAction("onSixGoals", new System.Action(this.OnSixGoals));
            this._addFuncAction("onSevenGoals", new System.Action(this.OnSevenGoals));
            this._addFuncAction("exit", new System.Action(this.ExitPage));
            this._addFuncAction("refreshData", new System.Action(this.RefreshData));
            this._addFuncAction("uncheckStatus", new System.Action(this.UncheckStatus));
            this._addFuncAction("refreshPosition", new System.Action(this.RefreshPosition));
        }

        /// <summary>
        /// Needs a non-null market before onEnter, or InitData and every refresh skip their work
        /// and the slot lists stay empty.
        /// </summary>
        public void SetCurrentGameMarket(GameMarket market)
        {
            this.curGameMarket = market;
        }

        public override void onEnter()
        {
            // Subscribes to page-refresh messages. onExit removes the handler again with a new
            // delegate to the same method.
            base.registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, new System.Action<eUIMessage, object[]>(this.OnReceiveMessage));
            // The collapse scale and the one-second delay are read by the arrow completion
            // listeners each time they fire.
            this.arrowDefaultPos = new Vector3(0.2f, 0f, 0.6f);
            this.hideArrowDelayTime = 1f;
            // Both start at the same sentinel, so nothing is chosen on entry.
            this.choosenIndex = -100;
            this.defaultChoosen = -100;
            this.tournamentID = 0L;
            // A new map on each entry, so selections from an earlier visit are not reused.
            this.curMarketSelectDataMap = new Dictionary<int, GameSelection>();
            // Hides every highlight, disabled and position-marker node, so no slot shows old state
            // before the data load decides what to show.
            common.setNodesVisible(this, new Dictionary<string, bool>
            {
                {
                    "zeroGoalsActive",
                    false
                },
                {
                    "zeroGoalsDisable",
                    false
                },
                {
                    "zeroGoalsHasPosition",
                    false
                },
                {
                    "oneGoalActive",
                    false
                },
                {
                    "oneGoalDisable",
                    false
                },
                {
                    "oneGoalHasPosition",
                    false
                },
                {
                    "twoGoalsActive",
                    false
                },
                {
                    "twoGoalsDisable",
                    false
                },
                {
                    "twoGoalsHasPosition",
                    false
                },
                {
                    "threeGoalsActive",
                    false
                },
                {
                    "threeGoalsDisable",
                    false
                },
                {
                    "threeGoalsHasPosition",
                    false
                },
                {
                    "fourGoalsActive",
                    false
                },
                {
                    "fourGoalsDisable",
                    false
                },
                {
                    "fourGoalsHasPosition",
                    false
                },
                {
                    "fiveGoalsActive",
                    false
                },
                {
                    "fiveGoalsDisable",
                    false
                },
                {
                    "fiveGoalsHasPosition",
                    false
                },
                {
                    "sixGoalsActive",
                    false
                },
                {
                    "sixGoalsDisable",
                    false
                },
                {
                    "sixGoalsHasPosition",
                    false
                },
                {
                    "sevenGoalsActive",
                    false
                },
                {
                    "sevenGoalsDisable",
                    false
                },
                {
                    "sevenGoalsHasPosition",
                    false
                }
            });
            // Order matters here. InitData writes into the odds labels that InitObject cached, and
            // RefreshData calls RefreshArrowAnimation, which needs the arrow tweens from
            // InitAnimation. InitData's own RefreshUI call runs before InitAnimation but uses only
            // InitObject's lists.
            this.InitObject();
            this.InitData();
            this.InitAnimation();
            this.ObjectsAddListener();
            // Runs right after InitData has filled oddsList from the same market, so on entry the
            // arrow comparison normally finds no change.
            this.RefreshData();
        }

        /// <summary>
        /// Fetches the per-slot nodes and labels by name into five lists. Each list starts with the
        /// seven-goals node so that list index equals slot index.
        /// </summary>
        private void InitObject()
        {
            this.hasPositionList = new List<GameObject> { 
            { base.getVarNode("sevenGoalsHasPosition") },
            { base.getVarNode("zeroGoalsHasPosition") },
            { base.getVarNode("oneGoalHasPosition") },
            { base.getVarNode("twoGoalsHasPosition") },
            { base.getVarNode("threeGoalsHasPosition") },
            { base.getVarNode("fourGoalsHasPosition") },
            { base.getVarNode("fiveGoalsHasPosition") },
            { base.getVarNode("sixGoalsHasPosition") }
        };
            this.goalActiveBGList = new List<GameObject> { 
            { base.getVarNode("sevenGoalsActive") },
            { base.getVarNode("zeroGoalsActive") },
            { base.getVarNode("oneGoalActive") },
            { base.getVarNode("twoGoalsActive") },
            { base.getVarNode("threeGoalsActive") },
            { base.getVarNode("fourGoalsActive") },
            { base.getVarNode("fiveGoalsActive") },
            { base.getVarNode("sixGoalsActive") }
        };
            this.goalDisableBGList = new List<GameObject> { 
            { base.getVarNode("sevenGoalsDisable") },
            { base.getVarNode("zeroGoalsDisable") },
            { base.getVarNode("oneGoalDisable") },
            { base.getVarNode("twoGoalsDisable") },
            { base.getVarNode("threeGoalsDisable") },
            { base.getVarNode("fourGoalsDisable") },
            { base.getVarNode("fiveGoalsDisable") },
            { base.getVarNode("sixGoalsDisable") }
        };
            this.oddsTextList = new List<Text> { 
            { base.getVar<Text>("sevenGoalsOdds") },
            { base.getVar<Text>("zeroGoalsOdds") },
            { base.getVar<Text>("oneGoalOdds") },
            { base.getVar<Text>("twoGoalsOdds") },
            { base.getVar<Text>("threeGoalsOdds") },
            { base.getVar<Text>("fourGoalsOdds") },
            { base.getVar<Text>("fiveGoalsOdds") },
            { base.getVar<Text>("sixGoalsOdds") }
        };
            this.disableOddsTextList = new List<Text> { 
            { base.getVar<Text>("sevenGoalsOdds_Disable") },
            { base.getVar<Text>("zeroGoalsOdds_Disable") },
            { base.getVar<Text>("oneGoalOdds_Disable") },
            { base.getVar<Text>("twoGoalsOdds_Disable") },
            { base.getVar<Text>("threeGoalsOdds_Disable") },
            { base.getVar<Text>("fourGoalsOdds_Disable") },
            { base.getVar<Text>("fiveGoalsOdds_Disable") },
            { base.getVar<Text>("sixGoalsOdds_Disable") }
        };
        }

        /// <summary>
        /// Builds the odds, position and cashout lists from the current market, writes each odds
        /// value into its label and applies RefreshUI. With a null market all three lists stay
        /// empty.
        /// </summary>
        private void InitData()
        {
            this.oddsList = new List<double>();
            this.cashoutAmountList = new List<double>();
            this.positionList = new List<Position>();
            if (this.curGameMarket != null)
            {
                this.tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                // Replaces the market given to SetCurrentGameMarket with the TradingManager's
                // entry for the exact-goals rule.
                this.curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_ExactGoals];
                for (int i = 0; i < this.curGameMarket.Selections.Count; i++)
                {
                    this.curMarketSelectDataMap[this.curGameMarket.Selections[i].SelectionID] = this.curGameMarket.Selections[i];
                    this.oddsList.Add(this.curGameMarket.Selections[i].BackOdds);
                    // Builds a key from tournament, market and selection, then queries the
                    // position by match, tournament and that key. RefreshUI and ButtonClick treat
                    // a null result as no position.
                    this.positionList.Add(MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curGameMarket.Selections[i])));
                    // Cashout amount for this slot, derived from the position just fetched and its
                    // selection.
                    this.cashoutAmountList.Add(MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(this.positionList[i], this.curGameMarket.Selections[i]));
                }
                // Walks all eight labels, so the market needs at least eight selections or the
                // oddsList index goes out of range.
                for (int j = 0; j < this.oddsTextList.Count; j++)
                {
                    // Default double formatting, so 2.5 shows as "2.5".
                    this.oddsTextList[j].text = this.oddsList[j].ToString();
                }
                this.RefreshUI();
            }
        }

        /// <summary>
        /// Takes the DOTweenAnimation component from each button node and each up and down arrow
        /// node, in slot order.
        /// </summary>
        private void InitAnimation()
        {
            this.btnAniList = new List<DOTweenAnimation> { 
            { base.getVarNode("SevenGoals").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("ZeroGoals").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("OneGoal").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("TwoGoals").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("ThreeGoals").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("FourGoals").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("FiveGoals").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("SixGoals").GetComponent<DOTweenAnimation>() }
        };
            this.arrowUpAniList = new List<DOTweenAnimation> { 
            { base.getVarNode("sevenGoalsArrowUp").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("zeroGoalsArrowUp").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("oneGoalArrowUp").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("twoGoalsArrowUp").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("threeGoalsArrowUp").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("fourGoalsArrowUp").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("fiveGoalsArrowUp").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("sixGoalsArrowUp").GetComponent<DOTweenAnimation>() }
        };
            this.arrowDownAniList = new List<DOTweenAnimation> { 
            { base.getVarNode("sevenGoalsArrowDown").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("zeroGoalsArrowDown").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("oneGoalArrowDown").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("twoGoalsArrowDown").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("threeGoalsArrowDown").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("fourGoalsArrowDown").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("fiveGoalsArrowDown").GetComponent<DOTweenAnimation>() },
            { base.getVarNode("sixGoalsArrowDown").GetComponent<DOTweenAnimation>() }
        };
        }

        /// <summary>
        /// Adds one listener to each of the sixteen arrow tweens, each capturing its own list
        /// index. When a tween completes, the listener waits hideArrowDelayTime and then snaps that
        /// arrow's scale to arrowDefaultPos with a zero-length tween, so the arrow stays collapsed
        /// until the next odds change restarts it.
        /// </summary>
        private void ObjectsAddListener()
        {
            this.arrowUpAniList[0].onComplete.AddListener(delegate {
                this.arrowUpAniList[0].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowUpAniList[1].onComplete.AddListener(delegate {
                this.arrowUpAniList[1].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowUpAniList[2].onComplete.AddListener(delegate {
                this.arrowUpAniList[2].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowUpAniList[3].onComplete.AddListener(delegate {
                this.arrowUpAniList[3].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowUpAniList[4].onComplete.AddListener(delegate {
                this.arrowUpAniList[4].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowUpAniList[5].onComplete.AddListener(delegate {
                this.arrowUpAniList[5].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowUpAniList[6].onComplete.AddListener(delegate {
                this.arrowUpAniList[6].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowUpAniList[7].onComplete.AddListener(delegate {
                this.arrowUpAniList[7].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowDownAniList[0].onComplete.AddListener(delegate {
                this.arrowDownAniList[0].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowDownAniList[1].onComplete.AddListener(delegate {
                this.arrowDownAniList[1].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowDownAniList[2].onComplete.AddListener(delegate {
                this.arrowDownAniList[2].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowDownAniList[3].onComplete.AddListener(delegate {
                this.arrowDownAniList[3].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowDownAniList[4].onComplete.AddListener(delegate {
                this.arrowDownAniList[4].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowDownAniList[5].onComplete.AddListener(delegate {
                this.arrowDownAniList[5].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowDownAniList[6].onComplete.AddListener(delegate {
                this.arrowDownAniList[6].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
            this.arrowDownAniList[7].onComplete.AddListener(delegate {
                this.arrowDownAniList[7].transform.DOScale(this.arrowDefaultPos, 0f).SetDelay<Tweener>(this.hideArrowDelayTime);
            });
        }

        /// <summary>
        /// Clears every completion listener on the arrow tweens and skips null entries, so a later
        /// onEnter does not stack a second set.
        /// </summary>
        private void ObjectsRemoveListener()
        {
            for (int i = 0; i < this.arrowUpAniList.Count; i++)
            {
                if (this.arrowUpAniList[i] != null)
                {
                    this.arrowUpAniList[i].onComplete.RemoveAllListeners();
                }
            }
            for (int j = 0; j < this.arrowDownAniList.Count; j++)
            {
                if (this.arrowDownAniList[j] != null)
                {
                    this.arrowDownAniList[j].onComplete.RemoveAllListeners();
                }
            }
        }

        /// <summary>
        /// Undoes onEnter by removing the refresh-message handler, all click events and the arrow
        /// listeners.
        /// </summary>
        public override void onExit()
        {
            base.removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, new System.Action<eUIMessage, object[]>(this.OnReceiveMessage));
            base.UnRegClickAllEvent();
            this.ObjectsRemoveListener();
        }

        /// <summary>
        /// Expects msgParams as [target page name, tag]. Messages for other pages, messages with
        /// fewer than two parameters and unknown tags are ignored.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (((msg == eUIMessage.UMSG_PAGE_REFRESH) && (msgParams != null)) && (msgParams.Length > 1))
            {
                string item = msgParams[0] as string;
                string str2 = msgParams[1] as string;
                if (!string.IsNullOrEmpty(item) && (item == this.mPageName))
                {
                    System.Action action = this._getFuncAction(str2);
                    if (action != null)
                    {
                        action();
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches a tag directly by name, using the same table as OnReceiveMessage and skipping
        /// unknown tags the same way.
        /// </summary>
        public override void onFunction(string name)
        {
            System.Action action = this._getFuncAction(name);
            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// Reloads market data, plays arrows for odds that moved, refreshes the cached lists,
        /// re-syncs the chosen slot into TradingManager and redraws.
        /// </summary>
        private void RefreshData()
        {
            CustomDebug.DebugLog.Invoke(" ………… ExactGoalsContent RefreshData ………… ");
            if (this.curGameMarket != null)
            {
                this.tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                // The map is refreshed first because RefreshArrowAnimation compares against it.
                this.curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_ExactGoals];
                for (int i = 0; i < this.curGameMarket.Selections.Count; i++)
                {
                    this.curMarketSelectDataMap[this.curGameMarket.Selections[i].SelectionID] = this.curGameMarket.Selections[i];
                }
                // Must run before oddsList is overwritten below, since it compares the old odds in
                // oddsList with the new odds in the map. For example, if slot 3 held 2.5 and the
                // market now says 2.8, the up arrow restarts; oddsList[3] then becomes 2.8, and
                // the next refresh sees no change.
                this.RefreshArrowAnimation();
                for (int j = 0; j < this.curGameMarket.Selections.Count; j++)
                {
                    // Entries are updated in place and never added, and these length guards keep a
                    // refresh after an empty InitData from indexing past the end.
                    if (this.oddsList.Count > j)
                    {
                        this.oddsList[j] = this.curGameMarket.Selections[j].BackOdds;
                    }
                    if (this.positionList.Count > j)
                    {
                        this.positionList[j] = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curGameMarket.Selections[j]));
                    }
                    if (this.cashoutAmountList.Count > j)
                    {
                        this.cashoutAmountList[j] = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(this.positionList[j], this.curGameMarket.Selections[j]);
                    }
                }
                // This panel pushes data to TradingManager and redraws TradingPage only when exact
                // goals is the market being traded.
                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_ExactGoals)
                {
                    if (this.choosenIndex != this.defaultChoosen)
                    {
                        // Slot 0 maps to selection ID -1 and any other slot to its own index.
                        // Position and cashout come from the lists just updated, so TradingPage
                        // sees current values.
                        MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[(this.choosenIndex == 0) ? -1 : this.choosenIndex]);
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.positionList[this.choosenIndex];
                        MgrSingleton<TradingManager>.instance.CashoutAmount = this.cashoutAmountList[this.choosenIndex];
                    }
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshData");
                }
                this.RefreshUI();
            }
        }

        /// <summary>
        /// Redraws markers, odds labels and suspended states from the cached lists and the
        /// selection map, without fetching anything.
        /// </summary>
        private void RefreshUI()
        {
            // Position markers are left as they are while a bet or cashout is in progress, and are
            // recomputed otherwise.
            if ((MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_BETTING) && (MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_CASHOUT))
            {
                for (int i = 0; i < this.hasPositionList.Count; i++)
                {
                    // The cast to int truncates any fraction, so an amount such as 0.7 counts as
                    // no position and shows no marker.
                    if ((this.positionList[i] != null) && ((int)this.positionList[i].NetAmount > 0))
                    {
                        this.hasPositionList[i].SetActive(true);
                    }
                    else
                    {
                        this.hasPositionList[i].SetActive(false);
                    }
                }
            }
            // A suspended market shows the SuspendedBG cover instead of updating per-slot states.
            if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(this.curGameMarket.State))
            {
                base.getVarNode("SuspendedBG").SetActive(false);
                for (int j = 0; j < this.oddsTextList.Count; j++)
                {
                    this.oddsTextList[j].text = this.oddsList[j].ToString();
                }
                // Uses a fixed eight slots, so the map must hold keys -1 and 1 to 7.
                for (int k = 0; k < 8; k++)
                {
                    int num4 = -1;
                    if (k != 0)
                    {
                        num4 = k;
                    }
                    // A suspended selection loses its highlight and shows the disabled background
                    // with its current odds. An open selection only hides the disabled background,
                    // so any existing highlight stays.
                    if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(this.curMarketSelectDataMap[num4].Status))
                    {
                        this.goalActiveBGList[k].SetActive(false);
                        this.goalDisableBGList[k].SetActive(true);
                        this.disableOddsTextList[k].text = this.oddsList[k].ToString();
                    }
                    else
                    {
                        this.goalDisableBGList[k].SetActive(false);
                    }
                }
            }
            else
            {
                base.getVarNode("SuspendedBG").SetActive(true);
                // TradingPage is told to suspend its selection only when it is trading this
                // market.
                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_ExactGoals)
                {
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "suspendedCurrentSelection");
                }
            }
        }

        /// <summary>
        /// For each slot, restarts the up arrow if the cached odds are lower than the fresh odds in
        /// the map, or the down arrow if they are higher, unless that arrow is already playing.
        /// Equal odds or a suspended market start nothing.
        /// </summary>
        private void RefreshArrowAnimation()
        {
            if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(this.curGameMarket.State))
            {
                // The loop runs over the map size, which is eight when the market has exactly the
                // eight slot selections.
                for (int i = 0; i < this.curMarketSelectDataMap.Count; i++)
                {
                    int selectionID = -1;
                    if (i != 0)
                    {
                        selectionID = i;
                    }
                    // Slot 0 is compared against selection -1, the same layout used elsewhere.
                    if (this.oddsList[i] < this.curMarketSelectDataMap[selectionID].BackOdds)
                    {
                        // The IsPlaying check keeps a running arrow from jumping back to its start
                        // on back-to-back refreshes.
                        if (!this.arrowUpAniList[i].tween.IsPlaying())
                        {
                            this.arrowUpAniList[i].DORestart(false);
                        }
                    }
                    else if ((this.oddsList[i] > this.curMarketSelectDataMap[selectionID].BackOdds) && !this.arrowDownAniList[i].tween.IsPlaying())
                    {
                        this.arrowDownAniList[i].DORestart(false);
                    }
                }
            }
        }

        /// <summary>
        /// Selects slot 1 (zero goals, selection ID 1). Pressing it again while the trading type is
        /// not NONE clears the choice, sets the type to NONE and tells TradingPage to redraw. The
        /// other seven goal handlers follow this pattern with their own slot.
        /// </summary>
        private void OnZeroGoals()
        {
            if ((MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE) || (this.choosenIndex != 1))
            {
                this.choosenIndex = 1;
                this.ButtonClick();
            }
            else
            {
                this.UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// Slot 2, one goal, selection ID 2.
        /// </summary>
        private void OnOneGoal()
        {
            if ((MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE) || (this.choosenIndex != 2))
            {
                this.choosenIndex = 2;
                this.ButtonClick();
            }
            else
            {
                this.UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// Slot 3, two goals.
        /// </summary>
        private void OnTwoGoals()
        {
            if ((MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE) || (this.choosenIndex != 3))
            {
                this.choosenIndex = 3;
                this.ButtonClick();
            }
            else
            {
                this.UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// Slot 4, three goals.
        /// </summary>
        private void OnThreeGoals()
        {
            if ((MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE) || (this.choosenIndex != 4))
            {
                this.choosenIndex = 4;
                this.ButtonClick();
            }
            else
            {
                this.UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// Slot 5, four goals.
        /// </summary>
        private void OnFourGoals()
        {
            if ((MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE) || (this.choosenIndex != 5))
            {
                this.choosenIndex = 5;
                this.ButtonClick();
            }
            else
            {
                this.UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// Slot 6, five goals.
        /// </summary>
        private void OnFiveGoals()
        {
            if ((MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE) || (this.choosenIndex != 6))
            {
                this.choosenIndex = 6;
                this.ButtonClick();
            }
            else
            {
                this.UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// Slot 7, six goals.
        /// </summary>
        private void OnSixGoals()
        {
            if ((MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE) || (this.choosenIndex != 7))
            {
                this.choosenIndex = 7;
                this.ButtonClick();
            }
            else
            {
                this.UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// Slot 0, seven or more goals, selection ID -1.
        /// </summary>
        private void OnSevenGoals()
        {
            if ((MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE) || (this.choosenIndex != 0))
            {
                this.choosenIndex = 0;
                this.ButtonClick();
            }
            else
            {
                this.UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// Applies the slot in choosenIndex. It restarts that button's tween and highlights only
        /// its background, then sets the cashout amount, trading type, position, market name,
        /// selection name and selection in TradingManager before asking TradingPage to show its
        /// betting container.
        /// </summary>
        private void ButtonClick()
        {
            this.btnAniList[this.choosenIndex].DORestart(false);
            for (int i = 0; i < this.goalActiveBGList.Count; i++)
            {
                if (i == this.choosenIndex)
                {
                    this.goalActiveBGList[i].SetActive(true);
                }
                else
                {
                    this.goalActiveBGList[i].SetActive(false);
                }
            }
            MgrSingleton<TradingManager>.instance.CashoutAmount = this.cashoutAmountList[this.choosenIndex];
            // A position whose NetAmount truncates to a positive int selects BUYAGAIN_SELL. A null
            // or non-positive one selects NONE_SELECTEDAMOUNT.
            if ((this.positionList[this.choosenIndex] != null) && ((int)this.positionList[this.choosenIndex].NetAmount > 0))
            {
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
            }
            else
            {
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
            }
            MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.positionList[this.choosenIndex];
            MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@exactGoals");
            // The label number is choosenIndex - 1. Slot 0 formats "7+" into @goalsTxt, slot 2
            // formats 1 into the singular @goalTxt, and slot 5 formats 4 into @goalsTxt.
            if (this.choosenIndex == 0)
            {
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = string.Format(LanguageController.GetString("@goalsTxt"), "7+");
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[-1]);
            }
            else if (this.choosenIndex == 2)
            {
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = string.Format(LanguageController.GetString("@goalTxt"), this.choosenIndex - 1);
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[this.choosenIndex]);
            }
            else
            {
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = string.Format(LanguageController.GetString("@goalsTxt"), this.choosenIndex - 1);
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[this.choosenIndex]);
            }
            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
        }

        /// <summary>
        /// Resets to the sentinel and hides the eight highlight nodes by name, leaving disabled
        /// backgrounds and position markers as they are. TradingManager is not touched here; the
        /// goal handlers reset its trading type themselves.
        /// </summary>
        private void UncheckStatus()
        {
            this.choosenIndex = this.defaultChoosen;
            common.setNodesVisible(this, new Dictionary<string, bool>
            {
                {
                    "zeroGoalsActive",
                    false
                },
                {
                    "oneGoalActive",
                    false
                },
                {
                    "twoGoalsActive",
                    false
                },
                {
                    "threeGoalsActive",
                    false
                },
                {
                    "fourGoalsActive",
                    false
                },
                {
                    "fiveGoalsActive",
                    false
                },
                {
                    "sixGoalsActive",
                    false
                },
                {
                    "sevenGoalsActive",
                    false
                }
            });
        }

        /// <summary>
        /// Handler for the exit tag, which runs the onExit teardown and then onDestroy.
        /// </summary>
        private void ExitPage()
        {
            this.onExit();
            this.onDestroy();
        }

        /// <summary>
        /// Performs the same reload as RefreshData but tells TradingPage "refreshPosition". It
        /// writes the lists without length guards, so InitData must already have filled them to the
        /// market's selection count.
        /// </summary>
        private void RefreshPosition()
        {
            if (this.curGameMarket != null)
            {
                this.tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                this.curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_ExactGoals];
                for (int i = 0; i < this.curGameMarket.Selections.Count; i++)
                {
                    this.curMarketSelectDataMap[this.curGameMarket.Selections[i].SelectionID] = this.curGameMarket.Selections[i];
                }
                // Also runs before oddsList is overwritten, so movement is measured against the
                // last odds shown.
                this.RefreshArrowAnimation();
                for (int j = 0; j < this.curGameMarket.Selections.Count; j++)
                {
                    this.oddsList[j] = this.curGameMarket.Selections[j].BackOdds;
                    this.positionList[j] = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curGameMarket.Selections[j]));
                    this.cashoutAmountList[j] = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(this.positionList[j], this.curGameMarket.Selections[j]);
                }
                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_ExactGoals)
                {
                    if (this.choosenIndex != this.defaultChoosen)
                    {
                        MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[(this.choosenIndex == 0) ? -1 : this.choosenIndex]);
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.positionList[this.choosenIndex];
                        MgrSingleton<TradingManager>.instance.CashoutAmount = this.cashoutAmountList[this.choosenIndex];
                    }
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshPosition");
                }
                this.RefreshUI();
            }
        }
    }
}
