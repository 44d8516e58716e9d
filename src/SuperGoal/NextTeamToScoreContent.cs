/*
 * Shows the three selections of the next-team-to-score market (home, no goal, away) with their
 * odds, arrows for odds changes, markers for held positions and suspension states, and passes the
 * user's choice on to the trading manager and the TradingPage. The page lifecycle runs onInit
 * (registers named actions), then onEnter (resets state, binds UI nodes, loads odds, attaches
 * arrow listeners, runs a first refresh), then onExit (detaches everything). In between,
 * RefreshData and RefreshPosition are triggered by name through onFunction or a page-refresh
 * message. Both pull the market again from the trading manager, rebuild the selection map, compare
 * old odds with new ones to animate arrows, and redraw. Selection IDs 1, 0 and -1 stand for home,
 * no goal and away throughout, and choosenIndex holds one of them or the -100 sentinel.
 */
namespace SuperGoal
{
    using DG.Tweening;
    using System;
    using System.Collections.Generic;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using UnityEngine;
    using UnityEngine.UI;
    
    /// <summary>
    /// <para>hotfix</para>
    /// <para>stateless</para>
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class NextTeamToScoreContent : BasePage
    {
        
        /// <summary>
        /// Maps action tags such as "onHome" or "refreshData" to handlers; filled by onInit and
        /// read by both onFunction and OnReceiveMessage, so one tag table serves both entry points.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Action> _onFunctionActions = new System.Collections.Generic.Dictionary<string, System.Action>();
        
        /// <summary>
        /// Read from the match page manager on every refresh and used, with the market, to build
        /// the position lookup keys.
        /// </summary>
        private long tournamentID;
        
        /// <summary>
        /// Selection ID of the currently picked option: 1 home, 0 no goal, -1 away, or the -100
        /// sentinel when nothing is picked.
        /// </summary>
        private int choosenIndex;
        
        /// <summary>
        /// Sentinel value (-100) that UncheckStatus restores to choosenIndex; comparing against it
        /// tells the refresh methods whether a selection is active.
        /// </summary>
        private int defaultChoosen;
        
        /// <summary>
        /// The three odds fields hold the last seen back odds; RefreshArrowAnimation compares them
        /// against the fresh market values before they are overwritten, so they act as the baseline
        /// for up and down arrows.
        /// </summary>
        private double homeOdds;
        
        private double noGoalOdds;
        
        private double awayOdds;
        
        /// <summary>
        /// Cash-out amounts per selection, computed by the order manager from the held position;
        /// the one matching the picked selection is copied into the trading manager.
        /// </summary>
        private double homeCashoutAmount;
        
        private double noGoalCashoutAmount;
        
        private double awayCashoutAmount;
        
        /// <summary>
        /// Seconds to wait after an arrow animation completes before the arrow is collapsed; set to
        /// 1 in onEnter.
        /// </summary>
        private float hideArrowDelayTime;
        
        /// <summary>
        /// Must be non-null before onEnter for anything to load, since InitOdds and both refresh
        /// methods skip all work when it is null; once past that check, its value is replaced by
        /// the trading manager's next-team-to-score market.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.GameMarket curGameMarket;
        
        /// <summary>
        /// Positions held on each selection, looked up by key on every refresh; may be null, which
        /// every reader checks before reading NetAmount.
        /// </summary>
        private DRAROVO.GoalOn.Frontend.Protocol.Position homePos;
        
        private DRAROVO.GoalOn.Frontend.Protocol.Position noGoalPos;
        
        private DRAROVO.GoalOn.Frontend.Protocol.Position awayPos;
        
        /// <summary>
        /// Markers shown when the matching position has a positive net amount; RefreshUI toggles
        /// them only outside the betting and cash-out trading types.
        /// </summary>
        private UnityEngine.GameObject homeHasPosition;
        
        private UnityEngine.GameObject noGoalHasPosition;
        
        private UnityEngine.GameObject awayHasPosition;
        
        /// <summary>
        /// Overlay shown when the whole market is suspended.
        /// </summary>
        private UnityEngine.GameObject suspendedBG;
        
        /// <summary>
        /// Each selection has an active background (shown while picked) and a disabled background
        /// (shown while that selection is suspended).
        /// </summary>
        private UnityEngine.GameObject homeActiveBG;
        
        private UnityEngine.GameObject homeDisableBG;
        
        private UnityEngine.GameObject noGoalActiveBG;
        
        private UnityEngine.GameObject noGoalDisableBG;
        
        private UnityEngine.GameObject awayActiveBG;
        
        private UnityEngine.GameObject awayDisableBG;
        
        /// <summary>
        /// Odds labels on the active backgrounds; the disabled backgrounds have their own labels,
        /// filled with the same values.
        /// </summary>
        private UnityEngine.UI.Text homeOddsText;
        
        private UnityEngine.UI.Text noGoalOddsText;
        
        private UnityEngine.UI.Text awayOddsText;
        
        /// <summary>
        /// Odds labels on the disabled backgrounds, kept in step with the active labels so the
        /// visible background always shows current odds.
        /// </summary>
        private UnityEngine.UI.Text disableHomeOddsText;
        
        private UnityEngine.UI.Text disableNoGoalOddsText;
        
        private UnityEngine.UI.Text disableAwayOddsText;
        
        /// <summary>
        /// Press animations for the three buttons, restarted when a selection is picked; the middle
        /// one belongs to the no-goal button.
        /// </summary>
        private DG.Tweening.DOTweenAnimation homeBtnAnimation;
        
        private DG.Tweening.DOTweenAnimation drawBtnAnimation;
        
        private DG.Tweening.DOTweenAnimation awayBtnAnimation;
        
        /// <summary>
        /// Up and down arrow tweens per selection, restarted when odds rise or fall; their
        /// completion listeners collapse the arrow again, and ClearData sets these references to
        /// null on exit.
        /// </summary>
        private DG.Tweening.DOTweenAnimation homeArrowUp;
        
        private DG.Tweening.DOTweenAnimation noGoalArrowUp;
        
        private DG.Tweening.DOTweenAnimation awayArrowUp;
        
        private DG.Tweening.DOTweenAnimation homeArrowDown;
        
        private DG.Tweening.DOTweenAnimation noGoalArrowDown;
        
        private DG.Tweening.DOTweenAnimation awayArrowDown;
        
        /// <summary>
        /// Used as a scale, not a position: (0.6, 0, 1) has zero height, so applying it flattens an
        /// arrow after its animation ends.
        /// </summary>
        private UnityEngine.Vector3 arrowDefaultPos;
        
        /// <summary>
        /// Selections of the current market keyed by SelectionID; created fresh in onEnter and only
        /// overwritten per ID afterwards, so entries for IDs later missing from the market stay in
        /// it. Reads of keys 1, 0 and -1 throw if those IDs were never present.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, DRAROVO.GoalOn.Frontend.Protocol.GameSelection> curMarketSelectDataMap;
        
        /// <summary>
        /// Static hotfix slots, one per method; when a slot is non-null the matching method
        /// forwards its call to it and skips the C# body.
        /// </summary>
        private static XLua.DelegateBridge _c__Hotfix0_ctor;
        
        private static XLua.DelegateBridge __Hotfix0__addFuncAction;
        
        private static XLua.DelegateBridge __Hotfix0__getFuncAction;
        
        private static XLua.DelegateBridge __Hotfix0_onInit;
        
        private static XLua.DelegateBridge __Hotfix0_SetCurrentGameMarket;
        
        private static XLua.DelegateBridge __Hotfix0_onEnter;
        
        private static XLua.DelegateBridge __Hotfix0_InitObject;
        
        private static XLua.DelegateBridge __Hotfix0_InitAnimation;
        
        private static XLua.DelegateBridge __Hotfix0_InitOdds;
        
        private static XLua.DelegateBridge __Hotfix0_ObjectsAddListener;
        
        private static XLua.DelegateBridge __Hotfix0_ObjectsRemoveListener;
        
        private static XLua.DelegateBridge __Hotfix0_onExit;
        
        private static XLua.DelegateBridge __Hotfix0_OnReceiveMessage;
        
        private static XLua.DelegateBridge __Hotfix0_onFunction;
        
        private static XLua.DelegateBridge __Hotfix0_ClearData;
        
        private static XLua.DelegateBridge __Hotfix0_RefreshData;
        
        private static XLua.DelegateBridge __Hotfix0_RefreshUI;
        
        private static XLua.DelegateBridge __Hotfix0_RefreshDisplayOdds;
        
        private static XLua.DelegateBridge __Hotfix0_RefreshArrowAnimation;
        
        private static XLua.DelegateBridge __Hotfix0_OnHome;
        
        private static XLua.DelegateBridge __Hotfix0_OnNoGoal;
        
        private static XLua.DelegateBridge __Hotfix0_OnAway;
        
        private static XLua.DelegateBridge __Hotfix0_UncheckStatus;
        
        private static XLua.DelegateBridge __Hotfix0_ExitPage;
        
        private static XLua.DelegateBridge __Hotfix0_RefreshPosition;
        
        /// <summary>
        /// Holds no C# logic of its own; only the hotfix slot, if set, runs on construction.
        /// </summary>
        public NextTeamToScoreContent() {
            XLua.DelegateBridge _c__Hotfix0_ctor = NextTeamToScoreContent._c__Hotfix0_ctor;
            if ((_c__Hotfix0_ctor != null)) {
                _c__Hotfix0_ctor.__Gen_Delegate_Imp13(this);
                return;
            }
        }
        
        /// <summary>
        /// Registers a handler under a tag; if the tag is already present the call returns without
        /// change, so the first registration wins and repeated onInit calls add nothing.
        /// </summary>
        private void _addFuncAction(string tag, System.Action funcCallback) {
            XLua.DelegateBridge __Hotfix0__addFuncAction = NextTeamToScoreContent.__Hotfix0__addFuncAction;
            if ((__Hotfix0__addFuncAction != null)) {
                __Hotfix0__addFuncAction.__Gen_Delegate_Imp56(this, tag, funcCallback);
                return;
            }
            // A duplicate tag is ignored here rather than passed to Add, which would throw on an
            // existing key.
            if (this._onFunctionActions.ContainsKey(tag)) {
                return;
            }
            this._onFunctionActions.Add(tag, funcCallback);
        }
        
        /// <summary>
        /// Returns the handler for a tag, or null when the tag was never registered, so callers
        /// only need a null check.
        /// </summary>
        private System.Action _getFuncAction(string tag) {
            XLua.DelegateBridge __Hotfix0__getFuncAction = NextTeamToScoreContent.__Hotfix0__getFuncAction;
            if ((__Hotfix0__getFuncAction != null)) {
                return __Hotfix0__getFuncAction.__Gen_Delegate_Imp347(this, tag);
            }
            System.Action cb = default(System.Action);
            bool isRegGFunc = this._onFunctionActions.TryGetValue(tag, out cb);
            return (isRegGFunc) ? cb : null;
        }
        
        /// <summary>
        /// Registers every named action that onFunction and OnReceiveMessage can trigger; a tag not
        /// in this list does nothing when requested.
        /// </summary>
        public override void onInit() {
            XLua.DelegateBridge __Hotfix0_onInit = NextTeamToScoreContent.__Hotfix0_onInit;
            if ((__Hotfix0_onInit != null)) {
                __Hotfix0_onInit.__Gen_Delegate_Imp13(this);
                return;
            }
            // Tags are matched exactly, so "refreshData" and "refreshPosition" must match the
            // strings other pages send.
            this._addFuncAction("onHome", new System.Action(this.OnHome));
            this._addFuncAction("onNoGoal", new System.Action(this.OnNoGoal));
            this._addFuncAction("onAway", new System.Action(this.OnAway));
            this._addFuncAction("exit", new System.Action(this.ExitPage));
            this._addFuncAction("refreshData", new System.Action(this.RefreshData));
            this._addFuncAction("uncheckStatus", new System.Action(this.UncheckStatus));
            this._addFuncAction("refreshPosition", new System.Action(this.RefreshPosition));
        }
        
        /// <summary>
        /// Stores the market only; its main effect is to make later loads run, because InitOdds,
        /// RefreshData and RefreshPosition check it for null before fetching the market again.
        /// </summary>
        public void SetCurrentGameMarket(DRAROVO.GoalOn.Frontend.Protocol.GameMarket market) {
            XLua.DelegateBridge __Hotfix0_SetCurrentGameMarket = NextTeamToScoreContent.__Hotfix0_SetCurrentGameMarket;
            if ((__Hotfix0_SetCurrentGameMarket != null)) {
                __Hotfix0_SetCurrentGameMarket.__Gen_Delegate_Imp31(this, market);
                return;
            }
            this.curGameMarket = market;
        }
        
        /// <summary>
        /// Resets per-visit state and builds the page; because choosenIndex goes back to the
        /// sentinel here, a pick never survives leaving and entering the page again.
        /// </summary>
        public override void onEnter() {
            XLua.DelegateBridge __Hotfix0_onEnter = NextTeamToScoreContent.__Hotfix0_onEnter;
            if ((__Hotfix0_onEnter != null)) {
                __Hotfix0_onEnter.__Gen_Delegate_Imp13(this);
                return;
            }
            // Subscribes to page-refresh messages; onExit removes the same handler, so each enter
            // must be paired with an exit to avoid duplicate subscriptions.
            this.registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, new System.Action<eUIMessage, object[]>(this.OnReceiveMessage));
            // Collapsed arrow scale and hide delay are set before ObjectsAddListener, whose
            // listeners read these fields when an arrow finishes.
            this.arrowDefaultPos = new Vector3(0.6f, 0F, 1F);
            this.hideArrowDelayTime = 1F;
            // Both fields start at -100, so choosenIndex != defaultChoosen is false until a
            // selection is picked.
            this.choosenIndex = -100;
            this.defaultChoosen = -100;
            this.tournamentID = 0;
            this.curMarketSelectDataMap = new System.Collections.Generic.Dictionary<int, DRAROVO.GoalOn.Frontend.Protocol.GameSelection>();
            // Hides every active, disabled and has-position node so nothing from an earlier visit
            // is shown before the first refresh decides what to show.
            common.setNodesVisible(this, new System.Collections.Generic.Dictionary<string, bool> {
                    {
                        "HomeActive",
                        false},
                    {
                        "HomeDisable",
                        false},
                    {
                        "HomeHasPosition",
                        false},
                    {
                        "NoGoalActive",
                        false},
                    {
                        "NoGoalDisable",
                        false},
                    {
                        "NoGoalHasPosition",
                        false},
                    {
                        "AwayActive",
                        false},
                    {
                        "AwayDisable",
                        false},
                    {
                        "AwayHasPosition",
                        false}});
            // Order matters: nodes and tweens must be bound before InitOdds writes labels and
            // before ObjectsAddListener attaches to the arrows, and InitOdds sets the odds
            // baseline so the first RefreshData finds no change and plays no arrow.
            this.InitObject();
            this.InitAnimation();
            this.InitOdds();
            this.ObjectsAddListener();
            this.RefreshData();
        }
        
        /// <summary>
        /// Binds the background, marker and label nodes by their variable names; RefreshUI and
        /// RefreshDisplayOdds use these without null checks, so every named node must exist.
        /// </summary>
        private void InitObject() {
            XLua.DelegateBridge __Hotfix0_InitObject = NextTeamToScoreContent.__Hotfix0_InitObject;
            if ((__Hotfix0_InitObject != null)) {
                __Hotfix0_InitObject.__Gen_Delegate_Imp13(this);
                return;
            }
            this.homeHasPosition = this.getVarNode("HomeHasPosition");
            this.noGoalHasPosition = this.getVarNode("NoGoalHasPosition");
            this.awayHasPosition = this.getVarNode("AwayHasPosition");
            this.suspendedBG = this.getVarNode("SuspendedBG");
            this.homeActiveBG = this.getVarNode("HomeActive");
            this.homeDisableBG = this.getVarNode("HomeDisable");
            this.noGoalActiveBG = this.getVarNode("NoGoalActive");
            this.noGoalDisableBG = this.getVarNode("NoGoalDisable");
            this.awayActiveBG = this.getVarNode("AwayActive");
            this.awayDisableBG = this.getVarNode("AwayDisable");
            this.homeOddsText = this.getVar<Text>("HomeOdds");
            this.noGoalOddsText = this.getVar<Text>("NoGoalOdds");
            this.awayOddsText = this.getVar<Text>("AwayOdds");
            this.disableHomeOddsText = this.getVar<Text>("HomeOdds_Disable");
            this.disableNoGoalOddsText = this.getVar<Text>("NoGoalOdds_Disable");
            this.disableAwayOddsText = this.getVar<Text>("AwayOdds_Disable");
        }
        
        /// <summary>
        /// Fetches the DOTweenAnimation component from each button and arrow node; a node without
        /// the component leaves the field null, which the listener methods check for but the
        /// restart calls do not.
        /// </summary>
        private void InitAnimation() {
            XLua.DelegateBridge __Hotfix0_InitAnimation = NextTeamToScoreContent.__Hotfix0_InitAnimation;
            if ((__Hotfix0_InitAnimation != null)) {
                __Hotfix0_InitAnimation.__Gen_Delegate_Imp13(this);
                return;
            }
            this.homeBtnAnimation = this.getVarNode("Home").GetComponent<DOTweenAnimation>();
            this.drawBtnAnimation = this.getVarNode("NoGoal").GetComponent<DOTweenAnimation>();
            this.awayBtnAnimation = this.getVarNode("Away").GetComponent<DOTweenAnimation>();
            this.homeArrowUp = this.getVarNode("HomeArrowUp").GetComponent<DOTweenAnimation>();
            this.homeArrowDown = this.getVarNode("HomeArrowDown").GetComponent<DOTweenAnimation>();
            this.noGoalArrowUp = this.getVarNode("NoGoalArrowUp").GetComponent<DOTweenAnimation>();
            this.noGoalArrowDown = this.getVarNode("NoGoalArrowDown").GetComponent<DOTweenAnimation>();
            this.awayArrowUp = this.getVarNode("AwayArrowUp").GetComponent<DOTweenAnimation>();
            this.awayArrowDown = this.getVarNode("AwayArrowDown").GetComponent<DOTweenAnimation>();
        }
        
        /// <summary>
        /// Loads the first odds snapshot into the odds fields and labels without playing arrows or
        /// touching positions.
        /// </summary>
        private void InitOdds() {
            XLua.DelegateBridge __Hotfix0_InitOdds = NextTeamToScoreContent.__Hotfix0_InitOdds;
            if ((__Hotfix0_InitOdds != null)) {
                __Hotfix0_InitOdds.__Gen_Delegate_Imp13(this);
                return;
            }
            // With no market set through SetCurrentGameMarket, odds stay at their previous values
            // and the labels are left as they are.
            if ((this.curGameMarket != null)) {
                // The dictionary indexer throws if the trading manager holds no next-team-to-score
                // market.
                this.curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[DRAROVO.GoalOn.Frontend.Protocol.GameRuleType.RuleType_NextTeamToScore];
                for (int i = 0; (i < this.curGameMarket.Selections.Count); i++) {
                    this.curMarketSelectDataMap[this.curGameMarket.Selections[i].SelectionID] = this.curGameMarket.Selections[i];
                }
                // Fixed IDs are read: 1 home, 0 no goal, -1 away; for example, back odds 2.1, 3.4
                // and 4.0 become the three baseline values.
                this.homeOdds = this.curMarketSelectDataMap[1].BackOdds;
                this.noGoalOdds = this.curMarketSelectDataMap[0].BackOdds;
                this.awayOdds = this.curMarketSelectDataMap[-1].BackOdds;
                this.RefreshDisplayOdds();
            }
        }
        
        /// <summary>
        /// Adds one completion listener per arrow tween, each of which collapses its own arrow
        /// after the hide delay; each listener is attached once per onEnter and removed by
        /// ObjectsRemoveListener in onExit.
        /// </summary>
        private void ObjectsAddListener() {
            XLua.DelegateBridge __Hotfix0_ObjectsAddListener = NextTeamToScoreContent.__Hotfix0_ObjectsAddListener;
            if ((__Hotfix0_ObjectsAddListener != null)) {
                __Hotfix0_ObjectsAddListener.__Gen_Delegate_Imp13(this);
                return;
            }
            if ((this.homeArrowUp != null)) {
                this.homeArrowUp.onComplete.AddListener(() => {
                    // A zero-duration scale tween with a delay acts as a timed jump: one second
                    // after the arrow animation completes, its scale snaps to (0.6, 0, 1).
                    this.homeArrowUp.transform.DOScale(this.arrowDefaultPos, 0).SetDelay(this.hideArrowDelayTime);
                });
            }
            if ((this.homeArrowDown != null)) {
                this.homeArrowDown.onComplete.AddListener(() => {
                    this.homeArrowDown.transform.DOScale(this.arrowDefaultPos, 0).SetDelay(this.hideArrowDelayTime);
                });
            }
            if ((this.noGoalArrowUp != null)) {
                this.noGoalArrowUp.onComplete.AddListener(() => {
                    this.noGoalArrowUp.transform.DOScale(this.arrowDefaultPos, 0).SetDelay(this.hideArrowDelayTime);
                });
            }
            if ((this.noGoalArrowDown != null)) {
                this.noGoalArrowDown.onComplete.AddListener(() => {
                    this.noGoalArrowDown.transform.DOScale(this.arrowDefaultPos, 0).SetDelay(this.hideArrowDelayTime);
                });
            }
            if ((this.awayArrowUp != null)) {
                this.awayArrowUp.onComplete.AddListener(() => {
                    this.awayArrowUp.transform.DOScale(this.arrowDefaultPos, 0).SetDelay(this.hideArrowDelayTime);
                });
            }
            if ((this.awayArrowDown != null)) {
                this.awayArrowDown.onComplete.AddListener(() => {
                    this.awayArrowDown.transform.DOScale(this.arrowDefaultPos, 0).SetDelay(this.hideArrowDelayTime);
                });
            }
        }
        
        /// <summary>
        /// Removes every listener from each arrow's completion event, including any attached
        /// elsewhere, so onEnter can attach fresh ones without stacking them.
        /// </summary>
        private void ObjectsRemoveListener() {
            XLua.DelegateBridge __Hotfix0_ObjectsRemoveListener = NextTeamToScoreContent.__Hotfix0_ObjectsRemoveListener;
            if ((__Hotfix0_ObjectsRemoveListener != null)) {
                __Hotfix0_ObjectsRemoveListener.__Gen_Delegate_Imp13(this);
                return;
            }
            if ((this.homeArrowUp != null)) {
                this.homeArrowUp.onComplete.RemoveAllListeners();
            }
            if ((this.homeArrowDown != null)) {
                this.homeArrowDown.onComplete.RemoveAllListeners();
            }
            if ((this.noGoalArrowUp != null)) {
                this.noGoalArrowUp.onComplete.RemoveAllListeners();
            }
            if ((this.noGoalArrowDown != null)) {
                this.noGoalArrowDown.onComplete.RemoveAllListeners();
            }
            if ((this.awayArrowUp != null)) {
                this.awayArrowUp.onComplete.RemoveAllListeners();
            }
            if ((this.awayArrowDown != null)) {
                this.awayArrowDown.onComplete.RemoveAllListeners();
            }
        }
        
        /// <summary>
        /// Tears down in reverse of onEnter; ClearData runs last because ObjectsRemoveListener
        /// still needs the arrow references it sets to null.
        /// </summary>
        public override void onExit() {
            XLua.DelegateBridge __Hotfix0_onExit = NextTeamToScoreContent.__Hotfix0_onExit;
            if ((__Hotfix0_onExit != null)) {
                __Hotfix0_onExit.__Gen_Delegate_Imp13(this);
                return;
            }
            // A new delegate for the same method and target compares equal to the one registered
            // in onEnter, so this removes that subscription.
            this.removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, new System.Action<eUIMessage, object[]>(this.OnReceiveMessage));
            base.UnRegClickAllEvent();
            this.ObjectsRemoveListener();
            // Only the tween references are cleared; odds, positions and the selection map keep
            // their values until the next onEnter resets them.
            this.ClearData();
        }
        
        /// <summary>
        /// Handles a refresh request sent to this page by name: the first parameter must equal this
        /// page's name, and the second is the action tag to run.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, object[] msgParams) {
            XLua.DelegateBridge __Hotfix0_OnReceiveMessage = NextTeamToScoreContent.__Hotfix0_OnReceiveMessage;
            if ((__Hotfix0_OnReceiveMessage != null)) {
                __Hotfix0_OnReceiveMessage.__Gen_Delegate_Imp287(this, msg, msgParams);
                return;
            }
            // Guards against a missing or short parameter array before indexing; parameters that
            // are not strings become null through the as cast.
            if (((msg == eUIMessage.UMSG_PAGE_REFRESH) 
                        && ((msgParams != null) 
                        && (2 <= msgParams.Length)))) {
                string page = (msgParams[0] as string);
                string key = (msgParams[1] as string);
                // Messages for other pages, or without a page name, are ignored; for
                // ("NextTeamToScore page name", "refreshPosition") RefreshPosition runs, while an
                // unknown tag does nothing.
                if ((!string.IsNullOrEmpty(page) && (page == this.mPageName))) {
                    System.Action action = this._getFuncAction(key);
                    if ((action != null)) {
                        action();
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs the action registered under the given name; names that were never registered are
        /// ignored.
        /// </summary>
        public override void onFunction(string name) {
            XLua.DelegateBridge __Hotfix0_onFunction = NextTeamToScoreContent.__Hotfix0_onFunction;
            if ((__Hotfix0_onFunction != null)) {
                __Hotfix0_onFunction.__Gen_Delegate_Imp31(this, name);
                return;
            }
            System.Action action = this._getFuncAction(name);
            if ((action != null)) {
                action();
                return;
            }
        }
        
        /// <summary>
        /// Drops the references to the button and arrow tweens; InitAnimation fetches them again on
        /// the next onEnter.
        /// </summary>
        private void ClearData() {
            XLua.DelegateBridge __Hotfix0_ClearData = NextTeamToScoreContent.__Hotfix0_ClearData;
            if ((__Hotfix0_ClearData != null)) {
                __Hotfix0_ClearData.__Gen_Delegate_Imp13(this);
                return;
            }
            this.homeBtnAnimation = null;
            this.drawBtnAnimation = null;
            this.awayBtnAnimation = null;
            this.homeArrowUp = null;
            this.homeArrowDown = null;
            this.noGoalArrowUp = null;
            this.noGoalArrowDown = null;
            this.awayArrowUp = null;
            this.awayArrowDown = null;
        }
        
        /// <summary>
        /// Full refresh: fetches the market again, animates odds changes, updates odds, positions
        /// and cash-out amounts, syncs the trading manager when this market is the active one, and
        /// redraws the page. RefreshPosition repeats the same steps and differs only in the key it
        /// sends to TradingPage.
        /// </summary>
        private void RefreshData() {
            XLua.DelegateBridge __Hotfix0_RefreshData = NextTeamToScoreContent.__Hotfix0_RefreshData;
            if ((__Hotfix0_RefreshData != null)) {
                __Hotfix0_RefreshData.__Gen_Delegate_Imp13(this);
                return;
            }
            CustomDebug.DebugLog(" ………… NextTeamToScoreContent RefreshData ………… ");
            // Nothing is refreshed until SetCurrentGameMarket has supplied a non-null market.
            if ((this.curGameMarket != null)) {
                this.curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[DRAROVO.GoalOn.Frontend.Protocol.GameRuleType.RuleType_NextTeamToScore];
                for (int i = 0; (i < this.curGameMarket.Selections.Count); i++) {
                    this.curMarketSelectDataMap[this.curGameMarket.Selections[i].SelectionID] = this.curGameMarket.Selections[i];
                }
                // Must run after the map is rebuilt and before the odds fields are overwritten,
                // since it compares the stored odds with the new ones.
                this.RefreshArrowAnimation();
                this.homeOdds = this.curMarketSelectDataMap[1].BackOdds;
                this.noGoalOdds = this.curMarketSelectDataMap[0].BackOdds;
                this.awayOdds = this.curMarketSelectDataMap[-1].BackOdds;
                // The tournament is read again each time, so position keys follow whatever
                // tournament the match page currently has.
                this.tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                // Each selection's position is found in two steps: build a key from tournament,
                // market and selection, then look it up with the match ID; a position that is not
                // found can come back as null, which later checks handle.
                string key = MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curMarketSelectDataMap[1]);
                this.homePos = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, key);
                key = MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curMarketSelectDataMap[0]);
                this.noGoalPos = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, key);
                key = MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curMarketSelectDataMap[-1]);
                this.awayPos = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, key);
                // Cash-out amounts are recomputed for all three selections, not just the picked
                // one, so switching selections later can copy the amount without another lookup.
                this.homeCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(this.homePos, this.curMarketSelectDataMap[1]);
                this.noGoalCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(this.noGoalPos, this.curMarketSelectDataMap[0]);
                this.awayCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(this.awayPos, this.curMarketSelectDataMap[-1]);
                // The trading manager is only updated when the next-team-to-score market is the
                // active rule type, so refreshing this page never overwrites another market's
                // selection.
                if ((MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_NextTeamToScore)) {
                    // With the -100 sentinel no selection is pushed, since the map has no entry
                    // for that key.
                    if ((this.choosenIndex != this.defaultChoosen)) {
                        MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[this.choosenIndex]);
                    }
                    // Copies the position and cash-out amount matching the pick; with the sentinel
                    // none of the three branches match and both values are left unchanged.
                    if ((this.choosenIndex == 1)) {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.homePos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = this.homeCashoutAmount;
                    }
                    else {
                        if ((this.choosenIndex == 0)) {
                            MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.noGoalPos;
                            MgrSingleton<TradingManager>.instance.CashoutAmount = this.noGoalCashoutAmount;
                        }
                        else {
                            if ((this.choosenIndex == -1)) {
                                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.awayPos;
                                MgrSingleton<TradingManager>.instance.CashoutAmount = this.awayCashoutAmount;
                            }
                        }
                    }
                    // The TradingPage is told to refresh even when nothing is picked, so it
                    // reflects the new odds and positions.
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshData");
                }
                // Redraw happens for any rule type, so the page stays current even when another
                // market is active.
                this.RefreshUI();
            }
        }
        
        /// <summary>
        /// Redraws position markers, suspension overlays and odds labels from the current fields;
        /// reads curGameMarket and the selection map without checks, so it is only called after a
        /// successful refresh.
        /// </summary>
        private void RefreshUI() {
            XLua.DelegateBridge __Hotfix0_RefreshUI = NextTeamToScoreContent.__Hotfix0_RefreshUI;
            if ((__Hotfix0_RefreshUI != null)) {
                __Hotfix0_RefreshUI.__Gen_Delegate_Imp13(this);
                return;
            }
            // While a bet or cash-out is in progress the markers keep their current state.
            if (((MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_BETTING) 
                        && (MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_CASHOUT))) {
                // NetAmount is cast to int before the comparison, so only values that convert to a
                // positive int show the marker.
                if (((this.homePos != null) 
                            && (0 < (int)this.homePos.NetAmount))) {
                    this.homeHasPosition.SetActive(true);
                }
                else {
                    this.homeHasPosition.SetActive(false);
                }
                if (((this.noGoalPos != null) 
                            && (0 < (int)this.noGoalPos.NetAmount))) {
                    this.noGoalHasPosition.SetActive(true);
                }
                else {
                    this.noGoalHasPosition.SetActive(false);
                }
                if (((this.awayPos != null) 
                            && (0 < (int)this.awayPos.NetAmount))) {
                    this.awayHasPosition.SetActive(true);
                }
                else {
                    this.awayHasPosition.SetActive(false);
                }
            }
            // Market open: each selection is checked on its own; market suspended: only the
            // overlay is shown and the odds labels are not rewritten.
            if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(this.curGameMarket.State)) {
                this.suspendedBG.SetActive(false);
                // A suspended selection loses its picked highlight and shows the disabled
                // background; this does not change choosenIndex.
                if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(this.curMarketSelectDataMap[1].Status)) {
                    this.homeActiveBG.SetActive(false);
                    this.homeDisableBG.SetActive(true);
                }
                else {
                    // An open selection only hides the disabled background; the active background
                    // is left as the current pick set it.
                    this.homeDisableBG.SetActive(false);
                }
                if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(this.curMarketSelectDataMap[0].Status)) {
                    this.noGoalActiveBG.SetActive(false);
                    this.noGoalDisableBG.SetActive(true);
                }
                else {
                    this.noGoalDisableBG.SetActive(false);
                }
                if (MgrSingleton<TradingManager>.instance.IsSelectionSuspended(this.curMarketSelectDataMap[-1].Status)) {
                    this.awayActiveBG.SetActive(false);
                    this.awayDisableBG.SetActive(true);
                }
                else {
                    this.awayDisableBG.SetActive(false);
                }
                // Labels are refreshed only while the market is open.
                this.RefreshDisplayOdds();
            }
            else {
                // When the whole market is suspended and it is the active market, the TradingPage
                // is asked to suspend the current selection as well.
                this.suspendedBG.SetActive(true);
                if ((MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_NextTeamToScore)) {
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "suspendedCurrentSelection");
                }
            }
        }
        
        /// <summary>
        /// Writes the three stored odds to both the active and the disabled labels, formatted with
        /// the default double ToString.
        /// </summary>
        private void RefreshDisplayOdds() {
            XLua.DelegateBridge __Hotfix0_RefreshDisplayOdds = NextTeamToScoreContent.__Hotfix0_RefreshDisplayOdds;
            if ((__Hotfix0_RefreshDisplayOdds != null)) {
                __Hotfix0_RefreshDisplayOdds.__Gen_Delegate_Imp13(this);
                return;
            }
            this.homeOddsText.text = this.homeOdds.ToString();
            this.noGoalOddsText.text = this.noGoalOdds.ToString();
            this.awayOddsText.text = this.awayOdds.ToString();
            this.disableHomeOddsText.text = this.homeOdds.ToString();
            this.disableNoGoalOddsText.text = this.noGoalOdds.ToString();
            this.disableAwayOddsText.text = this.awayOdds.ToString();
        }
        
        /// <summary>
        /// Plays an up or down arrow for each selection whose back odds moved since the stored
        /// baseline; equal odds play nothing, and nothing plays while the market is suspended.
        /// </summary>
        private void RefreshArrowAnimation() {
            XLua.DelegateBridge __Hotfix0_RefreshArrowAnimation = NextTeamToScoreContent.__Hotfix0_RefreshArrowAnimation;
            if ((__Hotfix0_RefreshArrowAnimation != null)) {
                __Hotfix0_RefreshArrowAnimation.__Gen_Delegate_Imp13(this);
                return;
            }
            // During suspension no arrows are played; the baseline is still overwritten by the
            // caller afterwards, so a change that happens while suspended is never animated.
            if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(this.curGameMarket.State)) {
                // Example: stored home odds 2.5 and new back odds 2.8 restart the up arrow; new
                // odds 2.2 restart the down arrow instead.
                if ((this.homeOdds < this.curMarketSelectDataMap[1].BackOdds)) {
                    // An arrow that is already playing is not restarted, so rapid updates do not
                    // cut its animation short.
                    if ((DG.Tweening.TweenExtensions.IsPlaying(this.homeArrowUp.tween) == false)) {
                        this.homeArrowUp.DORestart();
                    }
                }
                else {
                    if ((this.homeOdds > this.curMarketSelectDataMap[1].BackOdds)) {
                        if ((DG.Tweening.TweenExtensions.IsPlaying(this.homeArrowDown.tween) == false)) {
                            this.homeArrowDown.DORestart();
                        }
                    }
                }
                if ((this.noGoalOdds < this.curMarketSelectDataMap[0].BackOdds)) {
                    if ((DG.Tweening.TweenExtensions.IsPlaying(this.noGoalArrowUp.tween) == false)) {
                        this.noGoalArrowUp.DORestart();
                    }
                }
                else {
                    if ((this.noGoalOdds > this.curMarketSelectDataMap[0].BackOdds)) {
                        if ((DG.Tweening.TweenExtensions.IsPlaying(this.noGoalArrowDown.tween) == false)) {
                            this.noGoalArrowDown.DORestart();
                        }
                    }
                }
                if ((this.awayOdds < this.curMarketSelectDataMap[-1].BackOdds)) {
                    if ((DG.Tweening.TweenExtensions.IsPlaying(this.awayArrowUp.tween) == false)) {
                        this.awayArrowUp.DORestart();
                    }
                }
                else {
                    if ((this.awayOdds > this.curMarketSelectDataMap[-1].BackOdds)) {
                        if ((DG.Tweening.TweenExtensions.IsPlaying(this.awayArrowDown.tween) == false)) {
                            this.awayArrowDown.DORestart();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Picks the home selection, or removes the pick when home is already picked and a trading
        /// type is set. Picking updates the highlight, choosenIndex and the trading manager's
        /// selection state, then asks the TradingPage to show its betting container.
        /// </summary>
        private void OnHome() {
            XLua.DelegateBridge __Hotfix0_OnHome = NextTeamToScoreContent.__Hotfix0_OnHome;
            if ((__Hotfix0_OnHome != null)) {
                __Hotfix0_OnHome.__Gen_Delegate_Imp13(this);
                return;
            }
            // The second tap on an already picked selection falls through to the else branch; when
            // the trading type is NONE, the tap always picks, even if home was already picked.
            if (((MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE) 
                        || (this.choosenIndex != 1))) {
                this.homeBtnAnimation.DORestart();
                this.homeActiveBG.SetActive(true);
                this.noGoalActiveBG.SetActive(false);
                this.awayActiveBG.SetActive(false);
                this.choosenIndex = 1;
                MgrSingleton<TradingManager>.instance.CashoutAmount = this.homeCashoutAmount;
                // Holding a position opens the buy-again or sell mode; otherwise a fresh bet with
                // no amount selected.
                if (((this.homePos != null) 
                            && (0 < (int)this.homePos.NetAmount))) {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }
                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.homePos;
                // Market and selection names come from localized strings and are what the trading
                // page displays for the pick.
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@nextTeamToScoreName");
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@homeGoalTxt");
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[this.choosenIndex]);
                // Sent last, after all trading manager fields are set, so the TradingPage reads a
                // complete selection.
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
            }
            else {
                // Removing the pick clears the highlight and sentinel first, then resets the
                // trading type so the TradingPage redraws without a selection.
                this.UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }
        
        /// <summary>
        /// Same pick or remove logic as OnHome, applied to the no-goal selection (ID 0) and its own
        /// position, cash-out amount and localized name.
        /// </summary>
        private void OnNoGoal() {
            XLua.DelegateBridge __Hotfix0_OnNoGoal = NextTeamToScoreContent.__Hotfix0_OnNoGoal;
            if ((__Hotfix0_OnNoGoal != null)) {
                __Hotfix0_OnNoGoal.__Gen_Delegate_Imp13(this);
                return;
            }
            if (((MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE) 
                        || (this.choosenIndex != 0))) {
                this.drawBtnAnimation.DORestart();
                this.homeActiveBG.SetActive(false);
                this.noGoalActiveBG.SetActive(true);
                this.awayActiveBG.SetActive(false);
                this.choosenIndex = 0;
                MgrSingleton<TradingManager>.instance.CashoutAmount = this.noGoalCashoutAmount;
                if (((this.noGoalPos != null) 
                            && (0 < (int)this.noGoalPos.NetAmount))) {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }
                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.noGoalPos;
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@nextTeamToScoreName");
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@noGoalTxt");
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[this.choosenIndex]);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
            }
            else {
                this.UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }
        
        /// <summary>
        /// Same pick or remove logic as OnHome, applied to the away selection (ID -1) and its own
        /// position, cash-out amount and localized name.
        /// </summary>
        private void OnAway() {
            XLua.DelegateBridge __Hotfix0_OnAway = NextTeamToScoreContent.__Hotfix0_OnAway;
            if ((__Hotfix0_OnAway != null)) {
                __Hotfix0_OnAway.__Gen_Delegate_Imp13(this);
                return;
            }
            if (((MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE) 
                        || (this.choosenIndex != -1))) {
                this.awayBtnAnimation.DORestart();
                this.homeActiveBG.SetActive(false);
                this.noGoalActiveBG.SetActive(false);
                this.awayActiveBG.SetActive(true);
                this.choosenIndex = -1;
                MgrSingleton<TradingManager>.instance.CashoutAmount = this.awayCashoutAmount;
                if (((this.awayPos != null) 
                            && (0 < (int)this.awayPos.NetAmount))) {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }
                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.awayPos;
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@nextTeamToScoreName");
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@awayGoalTxt");
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[this.choosenIndex]);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
            }
            else {
                this.UncheckStatus();
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }
        }
        
        /// <summary>
        /// Returns to the no-pick state: restores the sentinel and hides all three active
        /// backgrounds; the trading manager's state is left for the caller to reset.
        /// </summary>
        private void UncheckStatus() {
            XLua.DelegateBridge __Hotfix0_UncheckStatus = NextTeamToScoreContent.__Hotfix0_UncheckStatus;
            if ((__Hotfix0_UncheckStatus != null)) {
                __Hotfix0_UncheckStatus.__Gen_Delegate_Imp13(this);
                return;
            }
            this.choosenIndex = this.defaultChoosen;
            this.homeActiveBG.SetActive(false);
            this.noGoalActiveBG.SetActive(false);
            this.awayActiveBG.SetActive(false);
        }
        
        /// <summary>
        /// Runs the normal exit teardown and then destroys the page, so it must not be used again
        /// afterwards.
        /// </summary>
        private void ExitPage() {
            XLua.DelegateBridge __Hotfix0_ExitPage = NextTeamToScoreContent.__Hotfix0_ExitPage;
            if ((__Hotfix0_ExitPage != null)) {
                __Hotfix0_ExitPage.__Gen_Delegate_Imp13(this);
                return;
            }
            this.onExit();
            this.onDestroy();
        }
        
        /// <summary>
        /// Same refresh as RefreshData, triggered when positions change; differs only in telling
        /// the TradingPage to run "refreshPosition" instead of "refreshData".
        /// </summary>
        private void RefreshPosition() {
            XLua.DelegateBridge __Hotfix0_RefreshPosition = NextTeamToScoreContent.__Hotfix0_RefreshPosition;
            if ((__Hotfix0_RefreshPosition != null)) {
                __Hotfix0_RefreshPosition.__Gen_Delegate_Imp13(this);
                return;
            }
            if ((this.curGameMarket != null)) {
                this.curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[DRAROVO.GoalOn.Frontend.Protocol.GameRuleType.RuleType_NextTeamToScore];
                for (int i = 0; (i < this.curGameMarket.Selections.Count); i++) {
                    this.curMarketSelectDataMap[this.curGameMarket.Selections[i].SelectionID] = this.curGameMarket.Selections[i];
                }
                this.RefreshArrowAnimation();
                this.homeOdds = this.curMarketSelectDataMap[1].BackOdds;
                this.noGoalOdds = this.curMarketSelectDataMap[0].BackOdds;
                this.awayOdds = this.curMarketSelectDataMap[-1].BackOdds;
                this.tournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId();
                string key = MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curMarketSelectDataMap[1]);
                this.homePos = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, key);
                key = MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curMarketSelectDataMap[0]);
                this.noGoalPos = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, key);
                key = MgrSingleton<PositionManager>.instance.GetPositionKey(this.tournamentID, this.curGameMarket, this.curMarketSelectDataMap[-1]);
                this.awayPos = MgrSingleton<PositionManager>.instance.GetPosition(this.curGameMarket.MatchID, this.tournamentID, key);
                this.homeCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(this.homePos, this.curMarketSelectDataMap[1]);
                this.noGoalCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(this.noGoalPos, this.curMarketSelectDataMap[0]);
                this.awayCashoutAmount = MgrSingleton<DRAROVOOrderManager>.instance.GetCashoutAmount(this.awayPos, this.curMarketSelectDataMap[-1]);
                if ((MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_NextTeamToScore)) {
                    if ((this.choosenIndex != this.defaultChoosen)) {
                        MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(this.curMarketSelectDataMap[this.choosenIndex]);
                    }
                    if ((this.choosenIndex == 1)) {
                        MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.homePos;
                        MgrSingleton<TradingManager>.instance.CashoutAmount = this.homeCashoutAmount;
                    }
                    else {
                        if ((this.choosenIndex == 0)) {
                            MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.noGoalPos;
                            MgrSingleton<TradingManager>.instance.CashoutAmount = this.noGoalCashoutAmount;
                        }
                        else {
                            if ((this.choosenIndex == -1)) {
                                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = this.awayPos;
                                MgrSingleton<TradingManager>.instance.CashoutAmount = this.awayCashoutAmount;
                            }
                        }
                    }
                    // Sent only when this market is the active rule type, after the trading
                    // manager already holds the updated position and cash-out amount.
                    MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshPosition");
                }
                this.RefreshUI();
            }
        }
    }
}
