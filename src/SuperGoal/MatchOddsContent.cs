/*
 * Drives the three-way match-odds panel. It shows back odds for the selections with IDs 1, 0 and
 * -1 (home, draw, away), marks the ones holding a position, and pushes the tapped selection into
 * TradingManager. onEnter resets state, looks up UI nodes and tweens, seeds the odds from the
 * market given to SetCurrentGameMarket, then runs RefreshData. RefreshData and RefreshPosition
 * re-read the current match-odds market, play up or down arrows by comparing the stored odds with
 * the new ones, reload positions and cashout amounts, and tell TradingPage to refresh. Taps and
 * refresh requests arrive as string tags, from onFunction or UMSG_PAGE_REFRESH messages, and go
 * through one tag-to-action table.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Marked for XLua hotfixing with the Stateless flag, so its methods can be patched from Lua at
    /// run time.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class MatchOddsContent : BasePage
    {
        private long tournamentID;
        /// <summary>
        /// Selected outcome: 1 for home, 0 for draw, -1 for away, or the -100 sentinel held in
        /// defaultChoosen when nothing is selected; the same values are the keys into
        /// curMarketSelectDataMap.
        /// </summary>
        private int choosenIndex;
        private int defaultChoosen;

        /// <summary>
        /// Last shown back odds per outcome; RefreshArrowAnimation compares them against the fresh
        /// market before they are overwritten, so they act as the baseline for the up and down
        /// arrows.
        /// </summary>
        private double homeOdds;
        private double drawOdds;
        private double awayOdds;

        private float hideArrowDelayTime;

        /// <summary>
        /// Cashout amounts from DRAROVOOrderManager, recomputed on each refresh and copied into
        /// TradingManager when the matching outcome is selected or reselected.
        /// </summary>
        private double homeCashoutAmount;
        private double drawCashoutAmount;
        private double awayCashoutAmount;

        private GameObject homeHasPosition;
        private GameObject drawHasPosition;
        private GameObject awayHasPosition;

        private GameObject suspendedBG;

        private GameObject homeActiveBG;
        private GameObject homeDisableBG;

        private GameObject drawActiveBG;
        private GameObject drawDisableBG;

        private GameObject awayActiveBG;
        private GameObject awayDisableBG;

        private Text homeOddsText;
        private Text drawOddsText;
        private Text awayOddsText;

        private Text disableHomeOddsText;
        private Text disableDrawOddsText;
        private Text disableAwayOddsText;

        /// <summary>
        /// Must be set through SetCurrentGameMarket before onEnter; while it is null, InitOdds,
        /// RefreshData and RefreshPosition do nothing.
        /// </summary>
        private GameMarket curGameMarket;
        private Position homePos = null;
        private Position drawPos = null;
        private Position awayPos = null;

        private DOTweenAnimation homeBtnAnimation;
        private DOTweenAnimation drawBtnAnimation;
        private DOTweenAnimation awayBtnAnimation;

        /// <summary>
        /// SelectionID to selection lookup, filled by overwriting entries, so a repeated ID keeps
        /// the last selection in the list; the code expects IDs 1, 0 and -1 to be present, and a
        /// missing one makes the indexer throw.
        /// </summary>
        private Dictionary<int, GameSelection> curMarketSelectDataMap;

        private DOTweenAnimation homeArrowUp;
        private DOTweenAnimation drawArrowUp;
        private DOTweenAnimation awayArrowUp;
        private DOTweenAnimation homeArrowDown;
        private DOTweenAnimation drawArrowDown;
        private DOTweenAnimation awayArrowDown;

        /// <summary>
        /// Used as a scale rather than a position: its y of zero flattens an arrow once its tween
        /// finishes.
        /// </summary>
        private Vector3 arrowDefaultPos;

        /// <summary>
        /// Tag-to-method table shared by onFunction and OnReceiveMessage, filled once in onInit.
        /// </summary>
        private Dictionary<String, Action> _onFunctionActions = new Dictionary<string, Action>();
        /// <summary>
        /// First registration wins: a tag already present is ignored, so calling onInit again
        /// neither throws nor replaces the handler.
        /// </summary>
        private void _addFuncAction(string tag, Action funcCallback)
        {
            if (_onFunctionActions.ContainsKey(tag))
                return;
            _onFunctionActions.Add(tag, funcCallback);
        }

        /// <summary>
        /// Returns null for an unknown tag, which both callers treat as nothing to run.
        /// </summary>
        private Action _getFuncAction(string tag)
        {
            Action action = null;
            if (!_onFunctionActions.TryGetValue(tag, out action))
                return null;
            return action;
        }

        /// <summary>
        /// Registers every tag that other pages or UI events may send; any tag not listed here is
        /// ignored.
        /// </summary>
        public override void onInit()
        {
            this._addFuncAction("onHome", this.OnHome);
            this._addFuncAction("onDraw", this.OnDraw);
            this._addFuncAction("onAway", this.OnAway);
            this._addFuncAction("exit", this.ExitPage);
            this._addFuncAction("refreshData", this.RefreshData);
            this._addFuncAction("uncheckStatus", this.UncheckStatus);
            this._addFuncAction("refreshPosition", this.RefreshPosition);
        }

        public void SetCurrentGameMarket(GameMarket market)
        {
            this.curGameMarket = market;
        }

        /// <summary>
        /// Called on each entry to the page, so the selection and the odds shown are reset every
        /// time.
        /// </summary>
        public override void onEnter()
        {
            // Registered first so refresh messages sent while the page is open reach
            // OnReceiveMessage; onExit removes the same handler.
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            arrowDefaultPos = new Vector3(0.6f, 0, 1);
            // Both set to -100 so choosenIndex == defaultChoosen means no selection; RefreshData
            // skips SetCurrentGameSelection in that state.
            choosenIndex = -100;
            defaultChoosen = -100;
            tournamentID = 0;
            hideArrowDelayTime = 1;

            curMarketSelectDataMap = new Dictionary<int, GameSelection>();

            // Hides highlights, disabled backgrounds and position markers before anything is
            // looked up, so nothing from a previous visit stays on screen until RefreshUI decides.
            common.setNodesVisible(this, new Dictionary<string, bool> {
                {"HomeActive",  false},
                {"HomeDisable", false},
                {"HomeHasPosition", false},

                {"DrawActive",  false},
                {"DrawDisable", false},
                {"DrawHasPosition", false},

                {"AwayActive",  false},
                {"AwayDisable", false},
                {"AwayHasPosition", false}
            });

            // Order matters: ObjectsAddListener skips null tweens, so it must follow
            // InitAnimation, and InitOdds must set the baseline odds before RefreshData compares
            // them for the arrows.
            InitObject();
            InitAnimation();
            InitOdds();
            ObjectsAddListener();

            RefreshData();
        }

        /// <summary>
        /// Caches the nodes and texts by the same names used in onEnter's visibility table;
        /// RefreshUI and the tap handlers assume these lookups succeeded.
        /// </summary>
        private void InitObject()
        {
            suspendedBG = this.getVarNode("SuspendedBG");
            homeHasPosition = this.getVarNode("HomeHasPosition");
            drawHasPosition = this.getVarNode("DrawHasPosition");
            awayHasPosition = this.getVarNode("AwayHasPosition");

            homeActiveBG = this.getVarNode("HomeActive");
            homeDisableBG = this.getVarNode("HomeDisable");

            drawActiveBG = this.getVarNode("DrawActive");
            drawDisableBG = this.getVarNode("DrawDisable");

            awayActiveBG = this.getVarNode("AwayActive");
            awayDisableBG = this.getVarNode("AwayDisable");

            homeOddsText = this.getVar<Text>("HomeOdds");
            drawOddsText = this.getVar<Text>("DrawOdds");
            awayOddsText = this.getVar<Text>("AwayOdds");

            disableHomeOddsText = this.getVar<Text>("HomeOdds_Disable");
            disableDrawOddsText = this.getVar<Text>("DrawOdds_Disable");
            disableAwayOddsText = this.getVar<Text>("AwayOdds_Disable");
        }

        // 绑定监听事件
        private void ObjectsAddListener()
        {

            if (homeArrowUp != null)
            {
                homeArrowUp.onComplete.AddListener(() =>
                {
                    homeArrowUp.transform.DOScale(arrowDefaultPos, 0).SetDelay(hideArrowDelayTime);
                });
            }

            if (homeArrowDown != null)
            {
                homeArrowDown.onComplete.AddListener(() =>
                {
                    homeArrowDown.transform.DOScale(arrowDefaultPos, 0).SetDelay(hideArrowDelayTime);
                });
            }

            if (drawArrowUp != null)
            {
                drawArrowUp.onComplete.AddListener(() =>
                {
                    drawArrowUp.transform.DOScale(arrowDefaultPos, 0).SetDelay(hideArrowDelayTime);
                });
            }

            if (drawArrowDown != null)
            {
                drawArrowDown.onComplete.AddListener(() =>
                {
                    drawArrowDown.transform.DOScale(arrowDefaultPos, 0).SetDelay(hideArrowDelayTime);
                });
            }

            if (awayArrowUp != null)
            {
                awayArrowUp.onComplete.AddListener(() =>
                {
                    awayArrowUp.transform.DOScale(arrowDefaultPos, 0).SetDelay(hideArrowDelayTime);
                });
            }

            if (awayArrowDown != null)
            {
                awayArrowDown.onComplete.AddListener(() =>
                {
                    awayArrowDown.transform.DOScale(arrowDefaultPos, 0).SetDelay(hideArrowDelayTime);
                });
            }

        }

        // 移除监听事件
        private void ObjectsRemoveListener()
        {
            if (homeArrowUp != null)
                homeArrowUp.onComplete.RemoveAllListeners();

            if (homeArrowDown != null)
                homeArrowDown.onComplete.RemoveAllListeners();

            if (drawArrowUp != null)
                drawArrowUp.onComplete.RemoveAllListeners();

            if (drawArrowDown != null)
                drawArrowDown.onComplete.RemoveAllListeners();

            if (awayArrowUp != null)
                awayArrowUp.onComplete.RemoveAllListeners();

            if (awayArrowDown != null)
                awayArrowDown.onComplete.RemoveAllListeners();
        }

        /// <summary>
        /// Unregisters the message handler, click events and tween listeners before ClearData drops
        /// the tween references.
        /// </summary>
        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            UnRegClickAllEvent();
            ObjectsRemoveListener();
            ClearData();
        }

        /// <summary>
        /// Expects msgParams[0] to be the target page name and msgParams[1] the function tag;
        /// anything with fewer than two entries, a non-string page, an empty page name, another
        /// page's name or an unknown tag is ignored.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                if (msgParams != null && msgParams.Length > 1)
                {
                    string page = msgParams[0] as string;
                    string function = msgParams[1] as string;
                    if (!String.IsNullOrEmpty(page))
                    {
                        // 判断是不是本界面
                        if (page == mPageName)
                        {
                            // 执行相应方法
                            Action action = _getFuncAction(function);
                            if (action != null)
                            {
                                action();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the action registered for the given tag, the same dispatch as a UMSG_PAGE_REFRESH
        /// message aimed at this page.
        /// </summary>
        public override void onFunction(string name)
        {
            var action = _getFuncAction(name);
            if (action != null)
            {
                action();
            }
        }

        // 初始化动画
        private void InitAnimation()
        {
            homeBtnAnimation = this.getVarNode("Home").GetComponent<DOTweenAnimation>();
            drawBtnAnimation = this.getVarNode("Draw").GetComponent<DOTweenAnimation>();
            awayBtnAnimation = this.getVarNode("Away").GetComponent<DOTweenAnimation>();

            homeArrowUp = this.getVarNode("HomeArrowUp").GetComponent<DOTweenAnimation>();
            drawArrowUp = this.getVarNode("DrawArrowUp").GetComponent<DOTweenAnimation>();
            awayArrowUp = this.getVarNode("AwayArrowUp").GetComponent<DOTweenAnimation>();
            homeArrowDown = this.getVarNode("HomeArrowDown").GetComponent<DOTweenAnimation>();
            drawArrowDown = this.getVarNode("DrawArrowDown").GetComponent<DOTweenAnimation>();
            awayArrowDown = this.getVarNode("AwayArrowDown").GetComponent<DOTweenAnimation>();

        }

        // 赔率初始化
        private void InitOdds()
        {
            if (curGameMarket != null)
            {
                for (int i = 0; i < curGameMarket.Selections.Count; i++)
                {
                    curMarketSelectDataMap[curGameMarket.Selections[i].SelectionID] =
                        curGameMarket.Selections[i];
                }

                homeOdds = curMarketSelectDataMap[1].BackOdds;
                drawOdds = curMarketSelectDataMap[0].BackOdds;
                awayOdds = curMarketSelectDataMap[-1].BackOdds;

                RefreshDisplayOdds();
            }
        }

        // 刷新数据
        private void RefreshData()
        {
            CustomDebug.DebugLog(" ………… MatchOddsContent RefreshData ………… ");

            if (curGameMarket != null)
            {
                // Only the entry for RuleType_MatchOdds is read; the market given to
                // SetCurrentGameMarket serves only as the non-null gate for this refresh.
                curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_MatchOdds];

                for (int i = 0; i < curGameMarket.Selections.Count; i++)
                {
                    curMarketSelectDataMap[curGameMarket.Selections[i].SelectionID] =
                    curGameMarket.Selections[i];
                }

                // Must run before the odds fields are overwritten: it compares the old stored odds
                // against the new selection data.
                RefreshArrowAnimation();
                homeOdds = curMarketSelectDataMap[1].BackOdds;
                drawOdds = curMarketSelectDataMap[0].BackOdds;
                awayOdds = curMarketSelectDataMap[-1].BackOdds;

                this.tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                // Each position is looked up by match ID, tournament and a key built from the
                // tournament, market and that outcome's selection.
                homePos = MgrSingleton<PositionManager>.instance.GetPosition(curGameMarket.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID,
                    curGameMarket, curMarketSelectDataMap[1]));
                drawPos = MgrSingleton<PositionManager>.instance.GetPosition(curGameMarket.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID,
                    curGameMarket, curMarketSelectDataMap[0]));
                awayPos = MgrSingleton<PositionManager>.instance.GetPosition(curGameMarket.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID,
                    curGameMarket, curMarketSelectDataMap[-1]));
                homeCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(homePos, curMarketSelectDataMap[1]);
                drawCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(drawPos, curMarketSelectDataMap[0]);
                awayCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(awayPos, curMarketSelectDataMap[-1]);

                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_MatchOdds)
                {
                    // With no selection (-100) the chain below matches nothing, so TradingManager
                    // keeps its current selection, position and cashout amount.
                    if (choosenIndex != defaultChoosen)
                    {
                        MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(curMarketSelectDataMap[choosenIndex]);
                    }

                    if (choosenIndex == 1)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = homePos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = homeCashoutAmount;
                    }
                    else if (choosenIndex == 0)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = drawPos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = drawCashoutAmount;
                    }
                    else if (choosenIndex == -1)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = awayPos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = awayCashoutAmount;
                    }

                    // Sent only when match odds is the active rule, so a TradingPage showing
                    // another market is not refreshed from here.
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshData");
                }
                RefreshUI();
            }
        }

        /// <summary>
        /// Plays an arrow only while the market is not suspended and only if that arrow's tween is
        /// not already playing. For example, stored homeOdds 2.1 and new BackOdds 2.3 restart the
        /// home up arrow; 2.1 to 1.9 restarts the home down arrow; equal odds play neither.
        /// </summary>
        private void RefreshArrowAnimation()
        {
            if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(curGameMarket.State))
            {
                // Reads tween.IsPlaying on each arrow, so this depends on InitAnimation having run
                // and on ClearData not having nulled the fields.
                if (homeOdds < curMarketSelectDataMap[1].BackOdds)
                {
                    if (!homeArrowUp.tween.IsPlaying())
                    {
                        homeArrowUp.DORestart();
                    }
                }
                else if (homeOdds > curMarketSelectDataMap[1].BackOdds && !homeArrowDown.tween.IsPlaying())
                {
                    homeArrowDown.DORestart();
                }

                if (drawOdds < curMarketSelectDataMap[0].BackOdds)
                {
                    if (!drawArrowUp.tween.IsPlaying())
                    {
                        drawArrowUp.DORestart();
                    }
                }
                else if (drawOdds > curMarketSelectDataMap[0].BackOdds && !drawArrowDown.tween.IsPlaying())
                {
                    drawArrowDown.DORestart();
                }

                if (awayOdds < curMarketSelectDataMap[-1].BackOdds)
                {
                    if (!awayArrowUp.tween.IsPlaying())
                    {
                        awayArrowUp.DORestart();
                    }
                }
                else if (awayOdds > curMarketSelectDataMap[-1].BackOdds && !awayArrowDown.tween.IsPlaying())
                {
                    awayArrowDown.DORestart();
                }
            }
        }

        /// <summary>
        /// Updates position markers, suspension backgrounds and odds text from the state
        /// RefreshData or RefreshPosition just loaded.
        /// </summary>
        private void RefreshUI()
        {
            // 是否已下注
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_BETTING
                && MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_CASHOUT)
            {
                // NetAmount is truncated to int before the test, so only a whole amount of at
                // least 1 shows the marker; for example 1.2 passes and 0.7 does not.
                if ((homePos != null) && (int)homePos.NetAmount > 0)
                {
                    homeHasPosition.SetActive(true);
                }
                else
                {
                    homeHasPosition.SetActive(false);
                }

                if ((drawPos != null) && (int)drawPos.NetAmount > 0)
                {
                    drawHasPosition.SetActive(true);
                }
                else
                {
                    drawHasPosition.SetActive(false);
                }

                if ((awayPos != null) && (int)awayPos.NetAmount > 0)
                {
                    awayHasPosition.SetActive(true);
                }
                else
                {
                    awayHasPosition.SetActive(false);
                }
            }

            // 是否开盘
            if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(curGameMarket.State))
            {
                // A suspended selection loses its highlight and shows its disabled background; a
                // live one only hides the disabled background, so an existing highlight stays.
                suspendedBG.SetActive(false);
                if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(curMarketSelectDataMap[1].Status))
                {
                    homeActiveBG.SetActive(false);
                    homeDisableBG.SetActive(true);
                }
                else
                {
                    homeDisableBG.SetActive(false);
                }

                if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(curMarketSelectDataMap[0].Status))
                {
                    drawActiveBG.SetActive(false);
                    drawDisableBG.SetActive(true);
                }
                else
                {
                    drawDisableBG.SetActive(false);
                }

                if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(curMarketSelectDataMap[-1].Status))
                {
                    awayActiveBG.SetActive(false);
                    awayDisableBG.SetActive(true);
                }
                else
                {
                    awayDisableBG.SetActive(false);
                }

                // Odds text is updated only while the market is open; when it is suspended the
                // last odds stay on screen.
                RefreshDisplayOdds();
            }
            else
            {
                suspendedBG.SetActive(true);
                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_MatchOdds)
                {
                    // Tells TradingPage to suspend the current selection only when match odds is
                    // the active rule.
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "suspendedCurrentSelection");
                }
            }
        }

        /// <summary>
        /// Writes the same value to the active and disabled labels, so whichever background is
        /// visible shows the current odds. double.ToString uses the current culture, so 2.5 may
        /// appear as "2.5" or "2,5".
        /// </summary>
        private void RefreshDisplayOdds()
        {
            homeOddsText.text = homeOdds.ToString();
            drawOddsText.text = drawOdds.ToString();
            awayOddsText.text = awayOdds.ToString();

            disableHomeOddsText.text = homeOdds.ToString();
            disableDrawOddsText.text = drawOdds.ToString();
            disableAwayOddsText.text = awayOdds.ToString();
        }

        /// <summary>
        /// Drops the tween references after ObjectsRemoveListener has detached their listeners;
        /// onEnter looks them up again on the next entry.
        /// </summary>
        private void ClearData()
        {
            homeBtnAnimation = null;
            drawBtnAnimation = null;
            awayBtnAnimation = null;

            homeArrowUp = null;
            drawArrowUp = null;
            awayArrowUp = null;
            homeArrowDown = null;
            drawArrowDown = null;
            awayArrowDown = null;
        }

        /// <summary>
        /// Toggles home. A tap selects it when no trading type is active or another outcome is
        /// selected; a tap on home while it is already selected with an active trading type clears
        /// the selection. For example, with choosenIndex 1 and type NONE_SELECTEDAMOUNT a second
        /// tap goes to the else branch.
        /// </summary>
        private void OnHome()
        {
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE
                || choosenIndex != 1)
            {
                homeBtnAnimation.DORestart();
                homeActiveBG.SetActive(true);
                drawActiveBG.SetActive(false);
                awayActiveBG.SetActive(false);
                choosenIndex = 1;

                // TradingManager state is set before TradingPage is told to display the betting
                // container, so that page reads the home data.
                MgrSingleton<TradingManager>.instance.CashoutAmount = homeCashoutAmount;
                // Holding a position (whole NetAmount at least 1) offers buy-again-or-sell;
                // otherwise the type asks for an amount.
                if ((homePos != null) && (int)homePos.NetAmount > 0)
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }
                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = homePos;
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@matchOddsName");
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@homeOption");
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(curMarketSelectDataMap[choosenIndex]);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
            }
            else
            {
                // Clears the highlight and resets choosenIndex to -100, then returns TradingPage
                // to its no-trade view.
                UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }

        /// <summary>
        /// Same toggle as OnHome for the draw outcome, keyed by choosenIndex 0 and the draw
        /// position and cashout amount.
        /// </summary>
        private void OnDraw()
        {
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE
                || choosenIndex != 0)
            {
                drawBtnAnimation.DORestart();
                homeActiveBG.SetActive(false);
                drawActiveBG.SetActive(true);
                awayActiveBG.SetActive(false);
                choosenIndex = 0;

                MgrSingleton<TradingManager>.instance.CashoutAmount = drawCashoutAmount;
                if ((drawPos != null) && (int)drawPos.NetAmount > 0)
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }
                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = drawPos;
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@matchOddsName");
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@drawOption");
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
        /// Same toggle as OnHome for the away outcome, keyed by choosenIndex -1 and the away
        /// position and cashout amount.
        /// </summary>
        private void OnAway()
        {
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE
                || choosenIndex != -1)
            {
                awayBtnAnimation.DORestart();
                homeActiveBG.SetActive(false);
                drawActiveBG.SetActive(false);
                awayActiveBG.SetActive(true);
                choosenIndex = -1;

                MgrSingleton<TradingManager>.instance.CashoutAmount = awayCashoutAmount;
                if ((awayPos != null) && (int)awayPos.NetAmount > 0)
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }
                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = awayPos;
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@matchOddsName");
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@awayOption");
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
        /// Resets only this panel's selection and highlights; callers set TradingManager's trading
        /// type and refresh TradingPage themselves.
        /// </summary>
        private void UncheckStatus()
        {
            choosenIndex = defaultChoosen;
            homeActiveBG.SetActive(false);
            drawActiveBG.SetActive(false);
            awayActiveBG.SetActive(false);
        }

        /// <summary>
        /// Runs the full exit cleanup before onDestroy, so handlers and listeners are detached
        /// first.
        /// </summary>
        private void ExitPage()
        {
            this.onExit();
            this.onDestroy();
        }

        /// <summary>
        /// Same reload as RefreshData, but without the debug log and asking TradingPage to run
        /// refreshPosition instead of refreshData.
        /// </summary>
        private void RefreshPosition()
        {
            if (curGameMarket != null)
            {
                // Again re-reads the match-odds market, so changes made there since the last
                // refresh drive the arrows and position markers.
                curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_MatchOdds];

                for (int i = 0; i < curGameMarket.Selections.Count; i++)
                {
                    curMarketSelectDataMap[curGameMarket.Selections[i].SelectionID] =
                    curGameMarket.Selections[i];
                }

                RefreshArrowAnimation();
                homeOdds = curMarketSelectDataMap[1].BackOdds;
                drawOdds = curMarketSelectDataMap[0].BackOdds;
                awayOdds = curMarketSelectDataMap[-1].BackOdds;

                this.tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                homePos = MgrSingleton<PositionManager>.instance.GetPosition(curGameMarket.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID,
                    curGameMarket, curMarketSelectDataMap[1]));
                drawPos = MgrSingleton<PositionManager>.instance.GetPosition(curGameMarket.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID,
                    curGameMarket, curMarketSelectDataMap[0]));
                awayPos = MgrSingleton<PositionManager>.instance.GetPosition(curGameMarket.MatchID, tournamentID, MgrSingleton<PositionManager>.instance.GetPositionKey(tournamentID,
                    curGameMarket, curMarketSelectDataMap[-1]));
                homeCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(homePos, curMarketSelectDataMap[1]);
                drawCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(drawPos, curMarketSelectDataMap[0]);
                awayCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(awayPos, curMarketSelectDataMap[-1]);

                if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_MatchOdds)
                {
                    // With no selection (-100) TradingManager's selection, position and cashout
                    // amount are left as they are.
                    if (choosenIndex != defaultChoosen)
                    {
                        MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(curMarketSelectDataMap[choosenIndex]);
                    }

                    if (choosenIndex == 1)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = homePos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = homeCashoutAmount;
                    }
                    else if (choosenIndex == 0)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = drawPos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = drawCashoutAmount;
                    }
                    else if (choosenIndex == -1)
                    {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = awayPos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = awayCashoutAmount;
                    }

                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshPosition");
                }
                RefreshUI();
            }
        }
    }
}
