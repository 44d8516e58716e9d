/*
 * Runs the in-match trading panel. It builds one content page per available market type into a
 * horizontal carousel, lets the user swipe or tap between those pages, and walks a bet or a
 * cash-out through the trading states held on the trading manager singleton. Button tags and
 * page-refresh messages resolve through one tag-to-action table, so onInit must fill that table
 * before any tag arrives. onEnter wires the timers, UI references, animations and carousel, and
 * onExecute advances the timers each frame. Most handlers first set a trading type on the manager,
 * then call RefreshData for text and RefreshUI for visibility and animation.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using DRAROVO.GoalOn.Frontend.Protocol;
using System.Linq;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// The page keeps only transient bet state in its fields: the stake, the odds baseline and the
    /// pending client order ID. The trading state, current market, selection and position live on
    /// the trading manager singleton, and every refresh reads them again from there.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class TradingPage : BasePage
    {
        //點選交易顯示資訊
        private Text betAmountTxt; //點選交易金額
        private Text betButtonTxt; //下注時顯示可贏得多少的按鈕
        private Text maxAmountTxt; //max按鈕顯示金額
        private Text selectionNameTxt; //下注時右上角顯示玩法對應選項
        private Text selectionOddsTxt; //下注時右上角顯示該玩法對應賠率
        private Text selectionDescriptionTxt; //下注時右上角顯示玩法
        private Text matchDescriptionTxt; //下注時顯示比賽時間比分
        private Text theBetAmountOfSuccessTxt; //下注成功後顯示下注金額
        private Text expectedToWinAmountTxt; //下注成功後顯示預期贏取金額
        private Text cannotBetTxt; //未下注的文字替換
        private Text sellBtnTxt; //s賣出按鈕
        /// <summary>
        /// Label on the disabled-state sell button. Every assignment in this class sets it to the
        /// sell-unavailable string, while sellBtnTxt carries the truncated cash-out amount.
        /// </summary>
        private Text sellBtnTxtDisable; //s賣出按鈕
        private Text totalBuyAmountTxt; //下注成功"總購買"
        /// <summary>
        /// Filled only by OnBet, and only for the next-period-to-goal rule type. It shows the
        /// amount just requested, not a position total.
        /// </summary>
        private Text nextFiveMinutesBuyAmountTxt; //下注成功"總購買"
        private Text expectedWinAmountTxt; //下注成功"預計贏取"
        /// <summary>
        /// Filled by OnBet with betAmount times the back odds, not rounded. For example, 1000 at
        /// 1.85 shows 1850.
        /// </summary>
        private Text nextFiveMinutesExpectedWinAmountTxt; //下注成功"預計贏取"
        private Text cashoutPromptTitleTxt;
        private Text cashoutPromptTxt;
        /// <summary>
        /// Labels on the three quick-add buttons. ChangeDefaultAdditionalAmount rewrites them
        /// together with the matching integer fields, so each label always shows its increment.
        /// </summary>
        private Text addFirstAmount;
        private Text addSecondAmount;
        private Text addThirdAmount;

        /// <summary>
        /// Parent of the swipeable content pages. Its anchored X is tweened to dragNum * 720, one
        /// page width per step.
        /// </summary>
        private RectTransform tradingContentParentRT;
        /// <summary>
        /// Parent of the type bars above the pages. Its anchored X follows (dragNum + 1) * 169, so
        /// both strips move one item per step together.
        /// </summary>
        private RectTransform tradingTypeParentRT;
        /// <summary>
        /// Dropdown list of market types, toggled by OnUnfold. AddTradingTypeBar places each entry
        /// under its second child.
        /// </summary>
        private RectTransform gameplayListRT;
        /// <summary>
        /// Banner shown when the selected odds differ from the currentOdds baseline. It pops in by
        /// snapping scale Y to 0 and then tweening it to 1 over 0.4 s.
        /// </summary>
        private RectTransform orderChangedContentRT;

        /// <summary>
        /// Kept in carousel order, not creation order. When two or more pages exist, index 1 is
        /// treated as the centred page, and the rotations in ResetTradingTypeAndContentLocation
        /// shift entries so that holds after each move.
        /// </summary>
        private List<RectTransform> tradingContentList; //合併榜內一級頁面
        /// <summary>
        /// Rotated in step with tradingContentList, so the type bar at each index belongs to the
        /// page at the same index.
        /// </summary>
        private List<RectTransform> tradingTypeList; //合併榜內一級頁面按鈕
        /// <summary>
        /// Scratch buffer for the list rotations. It is cleared after each list is rebuilt, and it
        /// must be empty when a rotation starts, because the rebuild copies it from index 0.
        /// </summary>
        private List<RectTransform> emptyList; //切換一級頁面時，暫存頁面

        /// <summary>
        /// Pointer screen position and container anchored position captured at drag start. OnDrag
        /// offsets from both, and OnEndDrag measures the swipe distance from the pointer start.
        /// </summary>
        private Vector2 beginDragPosition;
        private Vector2 beginDragGameObjectPosition;

        private DOTweenAnimation leftTradingTypeAni;
        private DOTweenAnimation centerTradingTypeAni;
        private DOTweenAnimation rightTradingTypeAni;
        private DOTweenAnimation displayBettingContainerAni;
        private DOTweenAnimation displayBettingBG1Ani;
        private DOTweenAnimation hideBettingBG2Ani;
        private DOTweenAnimation betButtonAni;
        private DOTweenAnimation placeOrderSuccessAni;
        private DOTweenAnimation bettedContainerAni;
        private DOTweenAnimation cashoutSuccessAni;
        private DOTweenAnimation cashoutFailedAni;
        private DOTweenAnimation cashoutCoinsSuccessAni;
        private DOTweenAnimation cashoutChipsSuccessAni;

        private GameObject loadingObj;
        private GameObject cancelObj;
        private GameObject successObj;
        private GameObject successObj2;
        private GameObject tradingContainerBG;
        private GameObject cashoutCoinsAni;
        private GameObject cashoutChipsAni;

        private Button sellBtn;

        /// <summary>
        /// Seconds since the carousel came to rest. Once it reaches one second, onExecute hides the
        /// off-centre pages.
        /// </summary>
        private float timer;
        /// <summary>
        /// Grows every frame whatever the trading state is. Each time it passes 10 seconds, the
        /// match page is sent enableInteractive and the count restarts.
        /// </summary>
        private float maskTimer;
        private float dragDistance; //拖拽距離
        /// <summary>
        /// Signed page offset of the carousel. It starts at -1, so the page at index 1 sits at X =
        /// -720. A left swipe lowers it and a right swipe raises it with no bound, because the
        /// lists rotate instead of clamping.
        /// </summary>
        private float dragNum; //拖拽距離轉換值
        /// <summary>
        /// Baseline odds the user last saw. Any refresh where the trading manager reports different
        /// odds highlights the price, and some states also show the order-changed banner.
        /// </summary>
        private double currentOdds; //當前下注賠率
        private double betAmount; //當前下注金額
        private double toWinAmount; //當前下注預期贏取金額
        /// <summary>
        /// Set to the truncated cash-out amount when a sale is confirmed, so the success text shows
        /// the amount that was requested.
        /// </summary>
        private int cashoutSuccessAmount; //全倉成功後顯示金額

        // 追加資金
        private int firstAdditionalAmount;
        /// <summary>
        /// Increments used by the three quick-add buttons. They stay zero until
        /// ChangeDefaultAdditionalAmount runs on a NONE or NONE_SELECTEDAMOUNT UI refresh.
        /// </summary>
        private int secondAdditionalAmount;
        private int thirdAdditionalAmount;

        /// <summary>
        /// Content pages created in InitTradingContents. Each stays null when its market is absent,
        /// and ClearTradingData exits and nulls every one that exists.
        /// </summary>
        private NextTeamToScoreContent nextTeamToScore;
        private MatchOddsContent matchOdds;
        private OddEvenContent oddEven;
        private CorrectScoreContent correctScore;
        private ExactGoalsContent exactGoals;
        private AsianHandicapContent asianHandicap;
        private OverUnderContent overUnder;
        /// <summary>
        /// Unlike the other pages, this one is created through the page manager's
        /// CreatePageByPrefab. Elsewhere in this class it is addressed with sendPageMessage instead
        /// of refreshPage.
        /// </summary>
        private NextFiveMinutesToGoalContent nextFiveMinutesToGoal;

        /// <summary>
        /// True from the start of a swipe or tap move until the container tween completes. While it
        /// is set, the auto-hide timer in onExecute does not advance and ResetTradingContent does
        /// nothing.
        /// </summary>
        private bool isPageMoving;
        /// <summary>
        /// True once the off-centre pages have been hidden. Any move clears it so the one-second
        /// hide countdown can run again.
        /// </summary>
        private bool isHideTradingContent;
        /// <summary>
        /// Guards OnBeginDrag, so a second begin-drag before OnEndDrag does not capture the start
        /// positions again.
        /// </summary>
        private bool isSliding;
        /// <summary>
        /// Number of status polls sent for the pending order. onEnter and OnCancel reset it to
        /// zero, and AutoGetOrder stops polling once it reaches three.
        /// </summary>
        private int autoGetOrderCount;
        /// <summary>
        /// GUID of the order awaiting a result, or empty when nothing is pending. AutoGetOrder
        /// stops its timer as soon as it finds this empty.
        /// </summary>
        private string currentClientOrderID;
        /// <summary>
        /// Name of the centred page with the "(Clone)" suffix removed, e.g.
        /// "MatchOddsContent(Clone)" becomes "MatchOddsContent". It picks the manager's rule type
        /// and the page that receives refresh requests.
        /// </summary>
        private string currentChooseContentName;

        /// <summary> 賣出超時器 </summary>
        private SimpleTimer sellTimer;
        /// <summary> 下注超時器 </summary>
        private SimpleTimer placeOrderTimer;

        /// <summary>
        /// Highlight colour for changed odds. defaultSelectionOddsColor is the normal colour,
        /// restored by DisplayBettingContainer and by IN_PREPARATION refreshes that find no change.
        /// </summary>
        private Color yellowColor;
        private Color defaultSelectionOddsColor;
        /// <summary>
        /// Markets keyed by display type. Sorting by this key sets both the carousel order and the
        /// order in which the first open market is chosen.
        /// </summary>
        private Dictionary<FrontGameRuleType, GameMarket> gameMarketList;
        /// <summary>
        /// Tag-to-handler table shared by onFunction for button tags and OnReceiveMessage for
        /// refresh messages.
        /// </summary>
        private readonly Dictionary<string, System.Action> functionActions = new Dictionary<string, System.Action>();

        public TradingPage()
        {
            
        }
           
        /// <summary>
        /// Adds a handler under a tag. The first registration for a tag wins, and a later one with
        /// the same tag is dropped without notice, so running onInit again leaves the table
        /// unchanged.
        /// </summary>
        void RegisterFuncAction(string tag, System.Action funcCallback)
        {
            if (functionActions.ContainsKey(tag))
            {
                return;
            }

            functionActions.Add(tag, funcCallback);
        }
        
        /// <summary>
        /// Returns the handler registered for the tag, or null for an unknown tag, so every caller
        /// checks for null before invoking.
        /// </summary>
        System.Action GetFuncAction(string tag)
        {
            System.Action tempAction = null;
            bool bSucceed = functionActions.TryGetValue(tag, out tempAction);

            return bSucceed ? tempAction : null;
        }

        // PageBase Start //
        public override void onInit()
        {
            // Tags are the names that buttons report to onFunction and the function names other
            // pages send in refresh messages. Renaming a tag here breaks whichever side sends it.
            RegisterFuncAction("onLeft", OnLeft);
            RegisterFuncAction("onCenter", OnCenter);
            RegisterFuncAction("onRight", OnRight);
            RegisterFuncAction("onUnfold", OnUnfold);
            RegisterFuncAction("onCancel", OnCancel);
            RegisterFuncAction("onAddFirst", OnAddFirst);
            RegisterFuncAction("onAddSecond", OnAddSecond);
            RegisterFuncAction("onAddThird", OnAddThird);
            RegisterFuncAction("onMax", OnMax);
            RegisterFuncAction("onBet", OnBet);
            RegisterFuncAction("onRemoveAmount", OnRemoveAmount);
            RegisterFuncAction("onBuyAgain", OnBuyAgain);
            RegisterFuncAction("onSell", OnSell);
            RegisterFuncAction("onConfirmSell", OnConfirmSell);
            RegisterFuncAction("onBack", OnClose);
            RegisterFuncAction("onCloseBettedContainer", OnCloseBettedContainer);
            // This tag and onUnfold both map to OnUnfold, which toggles the list, so either tag
            // opens or closes it depending on its current state.
            RegisterFuncAction("onClosstGamePlayList", OnUnfold);
            RegisterFuncAction("exitPage", ExitPage);
            RegisterFuncAction("refreshUI", RefreshUI);
            RegisterFuncAction("refreshPosition", RefreshPosition);
            RegisterFuncAction("refreshData", RefreshCurrentMarketData);
            RegisterFuncAction("refreshMarketData", RefreshMarketData);
            RegisterFuncAction("displayBettingContainer", DisplayBettingContainer);
            RegisterFuncAction("betSuccess", BetSuccess);
            RegisterFuncAction("cashoutSuccess", CashoutSuccess);
            RegisterFuncAction("placeOrderFailed", PlaceOrderFailed);
            RegisterFuncAction("placeOrderCanceled", PlaceOrderCanceled);
            RegisterFuncAction("suspendedCurrentSelection", SuspendedCurrentSelection);
            RegisterFuncAction("restartPlaceOrderTimer", RestartPlaceOrderTimer);
            RegisterFuncAction("stopPlaceOrderTimer", StopPlaceOrderTimer);
            RegisterFuncAction("displayAllCorrectScore", DisplayAllCorrectScore);
        }

        /// <summary>
        /// Hooks onExecute into the page manager's per-frame update only when bAttachUpdate is set.
        /// Without it, the auto-hide, both timers and the periodic interaction reset never run.
        /// </summary>
        public override void RegUpdate()
        {
            if(bAttachUpdate)
            {
                MgrSingleton<PageMonoMgr>.instance.RegUpdate(onExecute);
            }
        }

        /// <summary>
        /// Order matters here. The component lookups must come before InitDOTweenAnimations, which
        /// reads successObj, and before InitTradingContents, which parents pages under the cached
        /// container references.
        /// </summary>
        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);

            // 隱藏賽事資料頁關閉按鈕
            MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "hideCloseBtn");

            // These collections are created anew on every entry, so nothing from a previous match
            // carries over.
            emptyList = new List<RectTransform>();
            gameMarketList = new Dictionary<FrontGameRuleType, GameMarket>();

            // The sell confirmation reverts when the timer built with 3 ticks, and a pending order
            // is polled each time the timer built with 10 ticks.
            sellTimer = new SimpleTimer(3f);
            sellTimer.TickEvent += this.AutoCancelSell;

            placeOrderTimer = new SimpleTimer(10f);
            placeOrderTimer.TickEvent += this.AutoGetOrder;

            nextTeamToScore = null;
            // Each two-digit hex channel is parsed to 0–255 and divided by 255. For example, "FF"
            // gives 255 / 255 = 1.0 and "00" gives 0.
            yellowColor = new Color(Convert.ToInt16("FF", 16) / 255.0f, Convert.ToInt16("EA", 16) / 255.0f, Convert.ToInt16("00", 16) / 255.0f, 1);
            defaultSelectionOddsColor = new Color(Convert.ToInt16("DE", 16) / 255.0f, Convert.ToInt16("C8", 16) / 255.0f, Convert.ToInt16("FF", 16) / 255.0f, 1);

            currentClientOrderID = string.Empty;
            InitPageComponent();
            InitTradingContainerSlider();
            InitDOTweenAnimations();
            InitTradingContents();

            // The page starts with the hide already done, so the auto-hide countdown does not run
            // before the first move.
            isSliding = false;
            isPageMoving = false;
            isHideTradingContent = true;

            // Overlays start closed, and RefreshUI opens them according to the trading type.
            getVarNode("onConfirmSell").SetActive(false);
            getVarNode("cashoutContainer").SetActive(false);
            loadingObj.SetActive(false);
            successObj.SetActive(false);
            successObj2.SetActive(false);
            tradingContainerBG.SetActive(false);
            orderChangedContentRT.gameObject.SetActive(false);
            cashoutCoinsAni.SetActive(false);
            cashoutChipsAni.SetActive(false);
            gameplayListRT.gameObject.SetActive(false);
            autoGetOrderCount = 0;

            // Requests the orders for the current match ID from the match page manager and the
            // current tournament ID from the tournament manager.
            MgrSingleton<OrderManager>.instance.RequestGetMatchOrders(
                MgrSingleton<MatchPageManager>.instance.MatchID,
                MgrSingleton<DRAROVOTournamentManager>.instance.TournamentID,
                0,
                0);
        }

        /// <summary>
        /// Caches the text, button and node references that later handlers use many times. Several
        /// nodes that RefreshUI toggles are still fetched by name on each call through getVarNode.
        /// </summary>
        private void InitPageComponent()
        {
            sellBtn = this.getVar<Button>("onSell");

            betAmountTxt = this.getVar<Text>("BetValue");
            betButtonTxt = this.getVar<Text>("BetButtonTxt");
            maxAmountTxt = this.getVar<Text>("maxAmountTxt");
            selectionNameTxt = this.getVar<Text>("selectionNameTxt");
            selectionOddsTxt = this.getVar<Text>("selectionOddsTxt");
            selectionDescriptionTxt = this.getVar<Text>("selectionDescriptionTxt");
            matchDescriptionTxt = this.getVar<Text>("matchDescription");
            theBetAmountOfSuccessTxt = this.getVar<Text>("betAmountOfSuccessTxt");
            expectedToWinAmountTxt = this.getVar<Text>("expectedToWinAmountTxt");
            cannotBetTxt = this.getVar<Text>("unBetTxt");
            sellBtnTxt = this.getVar<Text>("sellAmountBtn");
            sellBtnTxtDisable = this.getVar<Text>("sellAmountBtnDisable");
            totalBuyAmountTxt = this.getVar<Text>("totalBuyAmount");
            nextFiveMinutesBuyAmountTxt = this.getVar<Text>("nextFiveMinutesTotalBuyAmount");
            expectedWinAmountTxt = this.getVar<Text>("expectedWinAmount");
            nextFiveMinutesExpectedWinAmountTxt = this.getVar<Text>("nextFiveMinutesExpectedWinAmount");
            cashoutPromptTitleTxt = this.getVar<Text>("cashoutPromptTitleTxt");
            cashoutPromptTxt = this.getVar<Text>("cashoutPromptTxt");
            addFirstAmount = this.getVar<Text>("addFirstText");
            addSecondAmount = this.getVar<Text>("addSecondText");
            addThirdAmount = this.getVar<Text>("addThirdText");

            loadingObj = getVarNode("loadingObj");
            cancelObj = getVarNode("CancelBtn");
            successObj = getVarNode("placeOrderSuccessObj");
            successObj2 = getVarNode("placeOrderSuccessObj2");
            tradingContainerBG = getVarNode("tradingContainerBG");
            cashoutCoinsAni = getVarNode("CashoutcoinsEffect");
            cashoutChipsAni = getVarNode("CashoutchipsEffect");

            // These four nodes are read through GetComponent<RectTransform>, so each must carry a
            // RectTransform.
            orderChangedContentRT = getVarNode("orderChangedContent").GetComponent<RectTransform>();
            tradingContentParentRT = getVarNode("TradingContentContainer").GetComponent<RectTransform>();
            tradingTypeParentRT = getVarNode("TradingTypeContainer").GetComponent<RectTransform>();
            gameplayListRT = getVarNode("GamePlayListContainer").GetComponent<RectTransform>();
        }

        /// <summary>
        /// Per-frame work. For example, after a swipe tween completes, isPageMoving and
        /// isHideTradingContent are both false, so timer grows. On the first frame it reaches 1.0
        /// s, the off-centre pages are deactivated and the flag stops the counting.
        /// </summary>
        public override void onExecute()
        {
            if (!isPageMoving && !isHideTradingContent)
            {
                timer = timer + Time.deltaTime;
                if (timer >= 1.0f)
                {
                    ResetTradingContent();
                    timer = 0;
                    isHideTradingContent = true;
                }
            }

            // Both timers advance by frame delta time, so they run only while this page receives
            // updates.
            if (sellTimer != null)
            {
                sellTimer.UpdateTimer(Time.deltaTime);
            }

            if (placeOrderTimer != null)
            {
                placeOrderTimer.UpdateTimer(Time.deltaTime);
            }
            
            // Runs whatever the trading state is. Each time the total passes 10 seconds, the match
            // page receives enableInteractive.
            maskTimer = maskTimer + Time.deltaTime;
            if (maskTimer > 10f)
            {
                MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "enableInteractive");
                maskTimer = 0;
            }
        }

        /// <summary>
        /// Removes the refresh handler and the frame update before destroying the page, so no
        /// message or frame callback reaches it afterwards. Content pages are torn down separately
        /// by ExitPage.
        /// </summary>
        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            UnRegUpdate();
            this.onDestroy();
        }

        /// <summary>
        /// Entry point for button tags. An unknown tag is ignored.
        /// </summary>
        public override void onFunction(string name)
        {
            var action = this.GetFuncAction(name);
            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// Handles page-refresh broadcasts shaped as [pageName, functionTag, ...]. A message is
        /// ignored when it has fewer than two parameters or when its first entry does not equal
        /// mPageName. Otherwise the second entry is looked up in the tag table and run.
        /// </summary>
        public void OnReceiveMessage(eUIMessage msg, params object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH && msgParams != null && msgParams.Length > 1)
            {
                string pName = msgParams[0] as string;
                string funcName = msgParams[1] as string;
                if (!string.IsNullOrEmpty(pName) && pName == mPageName)
                {
                    var action = GetFuncAction(funcName);
                    if (action != null)
                    {
                        action();
                    }
                }
            }
        }
        
        // PageBase End //

        //滑桿initialize
        void InitTradingContainerSlider()
        {
            // The starting offset -1 matches the centred index 1. dragNum * 720 = -720 brings the
            // second page into view, and (dragNum + 1) * 169 = 0 leaves the type bar strip at its
            // origin.
            dragNum = -1;
            // All three drag callbacks are attached to the content container itself, so obj in the
            // handlers is that container.
            EventTriggerListener.Get(tradingContentParentRT.gameObject).onBeginDrag = OnBeginDrag;
            EventTriggerListener.Get(tradingContentParentRT.gameObject).onDrag = OnDrag;
            EventTriggerListener.Get(tradingContentParentRT.gameObject).onEndDrag = OnEndDrag;
        }

        //滑桿EventListener
        void OnBeginDrag(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            // Turns on every page so the neighbours are visible while dragging, and pauses the
            // auto-hide by setting isPageMoving.
            if (!isSliding)
            {
                isSliding = true;
                ActiveTradingContent();
                beginDragPosition = eventData.position;
                timer = 0;
                isPageMoving = true;
                isHideTradingContent = false;
                beginDragGameObjectPosition = obj.GetComponent<RectTransform>().anchoredPosition;
            }
        }

        //滑桿EventListener
        void OnDrag(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            // Follows the pointer with a 0.5 s tween toward the start position plus the horizontal
            // pointer travel. Each drag event starts a new tween toward the latest target.
            RectTransform rt = obj.GetComponent<RectTransform>();
            float posX = beginDragGameObjectPosition.x;
            rt.DOAnchorPosX(posX + (eventData.position - beginDragPosition).x, 0.5f);
        }

        //滑桿EventListener
        void OnEndDrag(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            isSliding = false;
            // A swipe within ±150 pixels changes nothing, but the container still snaps back to
            // dragNum * 720 below. For example, a drag from x = 600 to x = 400 gives -200, so
            // dragNum drops by one and the lists rotate left.
            dragDistance = eventData.position.x - beginDragPosition.x;
            if (dragDistance < -150) //往左
            {
                dragNum--;

                //一級以下頁面換位
                ResetTradingTypeAndContentLocation(true);
            }
            else if (dragDistance > 150) //往右
            {
                dragNum++;

                //一級以下頁面換位
                ResetTradingTypeAndContentLocation(false);
            }

            // Snap tween. isPageMoving is released only when this content tween finishes, which
            // restarts the one-second auto-hide countdown.
            tradingContentParentRT.DOAnchorPosX(dragNum * 720.0f, 0.5f).SetEase(Ease.OutCubic).OnComplete(() =>
            {
                isPageMoving = false;
            });

            // The type strip moves 169 per page, one bar width for each content page.
            tradingTypeParentRT.DOAnchorPosX((dragNum + 1) * 169.0f, 0.5f).SetEase(Ease.OutCubic);
        }

        //打開交易頁面內容物件
        void ActiveTradingContent()
        {
            // Shows every page so the neighbours stay visible while a tween runs.
            // ResetTradingContent hides them again later.
            for (int i = 0; i < tradingContentList.Count; i++)
            {
                tradingContentList[i].gameObject.SetActive(true);
            }
        }

        //關閉交易頁面內容物件
        void ResetTradingContent()
        {
            // Does nothing while a move is in progress. With two or more pages, only index 1 (the
            // centred page) stays active. A single page stays active and becomes current. With no
            // pages, currentChooseContentName keeps its old value.
            if (!isPageMoving)
            {
                if (tradingContentList == null)
                {
                    return;
                }

                if (tradingContentList.Count > 1)
                {
                    for (int i = 0; i < tradingContentList.Count; i++)
                    {
                        if (i != 1)
                        {
                            tradingContentList[i].gameObject.SetActive(false);
                        }
                        else
                        {
                            tradingContentList[i].gameObject.SetActive(true);
                            // The current name is recorded here as well, so it follows the centred
                            // page after each settle.
                            currentChooseContentName = tradingContentList[i].name.Replace("(Clone)", string.Empty);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < tradingContentList.Count; i++)
                    {
                        tradingContentList[i].gameObject.SetActive(true);
                        currentChooseContentName = tradingContentList[i].name.Replace("(Clone)", string.Empty);
                    }
                }
            }
        }

        //位置交換
        void ResetTradingTypeAndContentLocation(bool isLeft, int num = 1)
        {
            // Rotates both lists one step per pass, num passes in total, so that index 1 names the
            // centred page. Left rotation moves the first entry one width past the last and to the
            // end: [A,B,C,D], centred B, becomes [B,C,D,A], centred C. Right rotation places the
            // last entry one width before the first and moves it to the front: [A,B,C,D] becomes
            // [D,A,B,C], centred A. Page width is 720 and bar width is 169.
            int _rangeNum = 1;

            for (int j = 0; j < num; j++)
            {
                if (isLeft)
                {
                    for (int i = _rangeNum; i < tradingContentList.Count; i++)
                    {
                        emptyList.Add(tradingContentList[i]);
                    }

                    for (int i = 0; i < _rangeNum; i++)
                    {
                        emptyList.Add(tradingContentList[i]);
                        // The page is positioned before the list is rebuilt, so Count - 1 still
                        // names the current last page and the moved page lands 720 to its right.
                        tradingContentList[i].localPosition = new Vector2(tradingContentList[tradingContentList.Count - 1].localPosition.x + 720.0f, tradingContentList[i].localPosition.y);
                    }

                    for (int i = 0; i < tradingContentList.Count; i++)
                    {
                        // Copies the rotated order back in place. At this point emptyList holds
                        // exactly Count entries.
                        tradingContentList[i] = emptyList[i];
                    }

                    emptyList.Clear();

                    for (int i = _rangeNum; i < tradingTypeList.Count; i++)
                    {
                        emptyList.Add(tradingTypeList[i]);
                    }

                    for (int i = 0; i < _rangeNum; i++)
                    {
                        emptyList.Add(tradingTypeList[i]);
                        tradingTypeList[i].localPosition = new Vector2(tradingTypeList[tradingTypeList.Count - 1].localPosition.x + 169.0f, tradingTypeList[i].localPosition.y);
                    }

                    for (int i = 0; i < tradingTypeList.Count; i++)
                    {
                        tradingTypeList[i] = emptyList[i];
                    }

                    emptyList.Clear();
                }
                else
                {
                    emptyList.Add(tradingContentList[tradingContentList.Count - 1]);

                    for (int i = 0; i < tradingContentList.Count - 1; i++)
                    {
                        emptyList.Add(tradingContentList[i]);
                    }

                    // Placed 720 to the left of the current first page before the rotated order is
                    // copied back.
                    tradingContentList[tradingContentList.Count - 1].localPosition = new Vector2(tradingContentList[0].localPosition.x - 720.0f, tradingContentList[0].localPosition.y);

                    for (int i = 0; i < tradingContentList.Count; i++)
                    {
                        tradingContentList[i] = emptyList[i];
                    }

                    emptyList.Clear();

                    emptyList.Add(tradingTypeList[tradingTypeList.Count - 1]);

                    for (int i = 0; i < tradingTypeList.Count - 1; i++)
                    {
                        emptyList.Add(tradingTypeList[i]);
                    }

                    tradingTypeList[tradingTypeList.Count - 1].localPosition = new Vector2(tradingTypeList[0].localPosition.x - 169.0f, tradingTypeList[0].localPosition.y);

                    for (int i = 0; i < tradingTypeList.Count; i++)
                    {
                        tradingTypeList[i] = emptyList[i];
                    }

                    emptyList.Clear();
                }
            }

            // After any rotation, the centred page's rule type becomes current, any bet in
            // progress is cancelled and the position panel is played closed.
            ResetContentData();
            OnCancel();
            bettedContainerAni.DOPlayBackwards();
        }

        //更改交易頁面內容資料
        void ResetContentData()
        {
            // Reads index 1 directly, so at least two pages must exist when this runs.
            currentChooseContentName = tradingContentList[1].name.Replace("(Clone)", string.Empty);

            // Maps the page name to the manager's rule type. An unknown name leaves the previous
            // rule type in place.
            if (currentChooseContentName.Equals("MatchOddsContent"))
            {
                MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_MatchOdds;
            }
            else if (currentChooseContentName.Equals("CorrectScoreContent"))
            {
                MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_CorrectScore;
            }
            else if (currentChooseContentName.Equals("ExactGoalsContent"))
            {
                MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_ExactGoals;
            }
            else if (currentChooseContentName.Equals("NextTeamToScoreContent"))
            {
                MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_NextTeamToScore;
            }
            else if (currentChooseContentName.Equals("OddEvenContent"))
            {
                MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_OddEven;
            }
            else if (currentChooseContentName.Equals("AsianHandicapContent"))
            {
                MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_AsianHandicap;
            }
            else if (currentChooseContentName.Equals("OverUnderContent"))
            {
                MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_OverUnder;
            }
            else if (currentChooseContentName.Equals("NextFiveMinutesToGoalContent"))
            {
                MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_NextPeriodToGoal;
                // The next-five-minutes page gets an extra sendPageMessage refresh on top of the
                // refreshPage call below.
                MgrSingleton<PageManager>.instance.sendPageMessage(currentChooseContentName, "refreshData");
            }

            // Every branch, unknown names included, ends with a refreshData request to the page
            // named after the centred page.
            MgrSingleton<PageManager>.instance.refreshPage(currentChooseContentName, "refreshData");
        }

        //初始化dotween動畫
        void InitDOTweenAnimations()
        {
            // Two tweens, on the content container and on the top content, start immediately. The
            // rest are cached for RefreshUI and the listeners.
            leftTradingTypeAni = getVarNode("LeftImage").GetComponent<DOTweenAnimation>();
            centerTradingTypeAni = getVarNode("CenterImage").GetComponent<DOTweenAnimation>();
            rightTradingTypeAni = getVarNode("RightImage").GetComponent<DOTweenAnimation>();
            betButtonAni = getVarNode("onBet").GetComponent<DOTweenAnimation>();
            DOTweenAnimation tradingContentParentAni = tradingContentParentRT.GetComponent<DOTweenAnimation>(); //連接頁面DOTween
            tradingContentParentAni.DOPlay();
            DOTweenAnimation contentParentAni = getVarNode("TopContent").GetComponent<DOTweenAnimation>();
            contentParentAni.DOPlay();
            cashoutSuccessAni = getVarNode("cashoutSuccessAni").GetComponent<DOTweenAnimation>();
            cashoutFailedAni = getVarNode("cashoutFailedAni").GetComponent<DOTweenAnimation>();
            displayBettingContainerAni = getVarNode("bettingContainer").GetComponent<DOTweenAnimation>();
            displayBettingBG1Ani = getVarNode("bettingBG1").GetComponent<DOTweenAnimation>();
            hideBettingBG2Ani = getVarNode("bettingBG2").GetComponent<DOTweenAnimation>();
            placeOrderSuccessAni = successObj.GetComponent<DOTweenAnimation>();
            bettedContainerAni = getVarNode("bettedContainer").GetComponent<DOTweenAnimation>();
            // A node can carry several DOTweenAnimation components. Only the one whose id is
            // "finished" is kept, and if several match, the last one wins.
            DOTweenAnimation[] cashoutCoins = getVarNode("Coins_move_effect2").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < cashoutCoins.Length; i++)
            {
                if (cashoutCoins[i].id == "finished")
                {
                    cashoutCoinsSuccessAni = cashoutCoins[i];
                }
            }

            DOTweenAnimation[] cashoutChips = getVarNode("Chips_move_effect2").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < cashoutChips.Length; i++)
            {
                if (cashoutChips[i].id == "finished")
                {
                    cashoutChipsSuccessAni = cashoutChips[i];
                }
            }

            AddDOTweenListener();
        }

        /// <summary>
        /// Wires the bet success chain. When placeOrderSuccessAni completes, the second success
        /// object restarts, and when that one completes, the position panel opens and the betting
        /// panel collapses.
        /// </summary>
        void AddDOTweenListener()
        {
            // bettedContainerAni gets two completion listeners, this one and the one further down,
            // and both run each time it completes.
            bettedContainerAni.onComplete.AddListener(() => 
            {
                MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "enableInteractive");
            });

            // Each type bar arrow pulses: every completed forward play is immediately played
            // backwards.
            leftTradingTypeAni.onComplete.AddListener(() =>
            {
                leftTradingTypeAni.DOPlayBackwards();
            });

            centerTradingTypeAni.onComplete.AddListener(() =>
            {
                centerTradingTypeAni.DOPlayBackwards();
            });

            rightTradingTypeAni.onComplete.AddListener(() =>
            {
                rightTradingTypeAni.DOPlayBackwards();
            });

            placeOrderSuccessAni.onComplete.AddListener(PlaceOrderSuccessListener);

            getVarNode("placeOrderSuccessObj2").GetComponent<DOTweenAnimation>().onComplete.AddListener(PlaceOrderSuccessListener2);

            bettedContainerAni.onComplete.AddListener(() =>
            {
                getVarNode("bettedContent_all").SetActive(true);
                getVarNode("cashoutContainer").SetActive(false);
            });

            // The coin and chip effects hide themselves when their "finished" tween completes, so
            // RefreshUI only has to turn them on.
            cashoutCoinsSuccessAni.onComplete.AddListener(() =>
            {
                cashoutCoinsAni.SetActive(false);
            });

            cashoutChipsSuccessAni.onComplete.AddListener(() =>
            {
                cashoutChipsAni.SetActive(false);
            });
        }

        /// <summary>
        /// Second stage of the bet success sequence, run when the first success tween completes. It
        /// looks the nodes up by name each time instead of using the cached fields.
        /// </summary>
        void PlaceOrderSuccessListener()
        {
            getVarNode("placeOrderSuccessObj2").GetComponent<DOTweenAnimation>().DORestart();
            getVarNode("placeOrderSuccessObj2").transform.GetChild(0).GetComponent<DOTweenAnimation>().DORestart();
            getVarNode("bettingBG2").GetComponent<DOTweenAnimation>().DORestart();
        }

        /// <summary>
        /// Final stage of the sequence: opens the position panel and collapses the betting panel,
        /// its background and the trading container backdrop.
        /// </summary>
        void PlaceOrderSuccessListener2()
        {
            getVarNode("bettedContainer").GetComponent<DOTweenAnimation>().DORestart();
            getVarNode("bettingContainer").GetComponent<DOTweenAnimation>().DOPlayBackwards();
            getVarNode("tradingContainerBG").SetActive(false);
            getVarNode("bettingBG1").GetComponent<DOTweenAnimation>().DOPlayBackwards();
        }

        /// <summary>
        /// Clears the completion listeners on the position panel and the three type bar tweens.
        /// Each reference is null-checked first.
        /// </summary>
        void RemoveDOTweenListener()
        {
            if (bettedContainerAni != null)
            {
                bettedContainerAni.onComplete.RemoveAllListeners();
            }

            if (leftTradingTypeAni != null)
            {
                leftTradingTypeAni.onComplete.RemoveAllListeners();
            }

            if (centerTradingTypeAni != null)
            {
                centerTradingTypeAni.onComplete.RemoveAllListeners();
            }

            if (rightTradingTypeAni != null)
            {
                rightTradingTypeAni.onComplete.RemoveAllListeners();
            }
        }

        //初始化交易內容
        void InitTradingContents()
        {
            tradingContentList = new List<RectTransform>();
            tradingTypeList = new List<RectTransform>();
            
            // When different rule types map to the same display type, the later one overwrites the
            // earlier. A rule type that GetFrontGameRuleType does not list is stored under
            // OddEven.
            foreach (KeyValuePair<GameRuleType, GameMarket> market in MgrSingleton<TradingManager>.instance.CurrentGameMarkets)
            {
                gameMarketList[GetFrontGameRuleType(market.Key)] = market.Value;
            }

            // Iterating in display-type order sets the carousel order. Each case creates the page,
            // gives it its market, parents it to the content container, enters it, and registers
            // both its RectTransform and a matching type bar, so the two lists always grow
            // together.
            foreach (var i in gameMarketList.OrderBy(t => t.Key).ToDictionary(t => t.Key, t => t.Value))
            {
                switch (i.Key)
                {
                    case FrontGameRuleType.OddEven:
                        oddEven = new OddEvenContent();
                        oddEven.loadPrefabs("OddEvenContent", true, true);
                        oddEven.SetCurrentGameMarket(i.Value);
                        oddEven.setParent(tradingContentParentRT);
                        oddEven.onEnter();
                        tradingContentList.Add(oddEven.getContainer().GetComponent<RectTransform>());
                        AddTradingTypeBar("@oddEvenName", "OddEvenContent");
                        break;
                    case FrontGameRuleType.MatchOdds:
                        matchOdds = new MatchOddsContent();
                        matchOdds.loadPrefabs("MatchOddsContent", true, true);
                        matchOdds.SetCurrentGameMarket(i.Value);
                        matchOdds.setParent(tradingContentParentRT);
                        matchOdds.onEnter();
                        tradingContentList.Add(matchOdds.getContainer().GetComponent<RectTransform>());
                        AddTradingTypeBar("@matchOddsName", "MatchOddsContent");
                        break;
                    case FrontGameRuleType.NextFiveMinutesToGoal:
                        // This page is created through the page manager, not with new plus
                        // loadPrefabs.
                        nextFiveMinutesToGoal = MgrSingleton<PageManager>.instance.CreatePageByPrefab<NextFiveMinutesToGoalContent>("NextFiveMinutesToGoalContent", true, true);
                        nextFiveMinutesToGoal.SetCurrentGameMarket(i.Value);
                        nextFiveMinutesToGoal.setParent(tradingContentParentRT);
                        nextFiveMinutesToGoal.onEnter();
                        tradingContentList.Add(nextFiveMinutesToGoal.getContainer().GetComponent<RectTransform>());
                        AddTradingTypeBar("@nextFiveMinutesToGoalName", "NextFiveMinutesToGoalContent");
                        break;
                    case FrontGameRuleType.NextTeamToScore:
                        nextTeamToScore = new NextTeamToScoreContent();
                        nextTeamToScore.loadPrefabs("NextTeamToScoreContent", true, true);
                        nextTeamToScore.SetCurrentGameMarket(i.Value);
                        nextTeamToScore.setParent(tradingContentParentRT);
                        nextTeamToScore.onEnter();
                        tradingContentList.Add(nextTeamToScore.getContainer().GetComponent<RectTransform>());
                        AddTradingTypeBar("@nextTeamToScoreName", "NextTeamToScoreContent");
                        break;
                    case FrontGameRuleType.AsianHandicap:
                        asianHandicap = new AsianHandicapContent();
                        asianHandicap.loadPrefabs("AsianHandicapContent", true, true);
                        asianHandicap.SetCurrentGameMarket(i.Value);
                        asianHandicap.setParent(tradingContentParentRT);
                        asianHandicap.onEnter();
                        tradingContentList.Add(asianHandicap.getContainer().GetComponent<RectTransform>());
                        AddTradingTypeBar("@asianHandicapTxt", "AsianHandicapContent");
                        break;
                    case FrontGameRuleType.OverUnder:
                        overUnder = new OverUnderContent();
                        overUnder.loadPrefabs("OverUnderContent", true, true);
                        overUnder.SetCurrentGameMarket(i.Value);
                        overUnder.setParent(tradingContentParentRT);
                        overUnder.onEnter();
                        tradingContentList.Add(overUnder.getContainer().GetComponent<RectTransform>());
                        AddTradingTypeBar("@overUnderTxt", "OverUnderContent");
                        break;
                    case FrontGameRuleType.CorrectScore:
                        correctScore = new CorrectScoreContent();
                        correctScore.loadPrefabs("CorrectScoreContent", true, true);
                        correctScore.SetCurrentGameMarket(i.Value);
                        correctScore.setParent(tradingContentParentRT);
                        correctScore.onEnter();
                        tradingContentList.Add(correctScore.getContainer().GetComponent<RectTransform>());
                        AddTradingTypeBar("@correctScoreName", "CorrectScoreContent");
                        break;
                    case FrontGameRuleType.ExactGoals:
                        exactGoals = new ExactGoalsContent();
                        exactGoals.loadPrefabs("ExactGoalsContent", true, true);
                        exactGoals.SetCurrentGameMarket(i.Value);
                        exactGoals.setParent(tradingContentParentRT);
                        exactGoals.onEnter();
                        tradingContentList.Add(exactGoals.getContainer().GetComponent<RectTransform>());
                        AddTradingTypeBar("@exactGoals", "ExactGoalsContent");
                        break;
                    default: break;
                }
            }

            // With several pages, the second one is the centred page at dragNum -1. With one page,
            // that page is the only choice. With none, no rule type is set.
            if (tradingContentList.Count > 0)
            {
                if (tradingContentList.Count > 1)
                {
                    currentChooseContentName = tradingContentList[1].name.Replace("(Clone)", string.Empty);
                }
                else
                {
                    currentChooseContentName = tradingContentList[0].name.Replace("(Clone)", string.Empty);
                }

                if (currentChooseContentName.Equals("MatchOddsContent"))
                {
                    MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_MatchOdds;
                }
                else if (currentChooseContentName.Equals("CorrectScoreContent"))
                {
                    MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_CorrectScore;
                }
                else if (currentChooseContentName.Equals("ExactGoalsContent"))
                {
                    MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_ExactGoals;
                }
                else if (currentChooseContentName.Equals("NextTeamToScoreContent"))
                {
                    MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_NextTeamToScore;
                }
                else if (currentChooseContentName.Equals("OddEvenContent"))
                {
                    MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_OddEven;
                }
                else if (currentChooseContentName.Equals("AsianHandicapContent"))
                {
                    MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_AsianHandicap;
                }
                else if (currentChooseContentName.Equals("OverUnderContent"))
                {
                    MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_OverUnder;
                }
                else if (currentChooseContentName.Equals("NextFiveMinutesToGoalContent"))
                {
                    MgrSingleton<TradingManager>.instance.CurrentRuleType = GameRuleType.RuleType_NextPeriodToGoal;
                }
            }

            // Deferred so the layout group can place the pages before their positions are frozen.
            StartCoroutine(ResetTradingContentParentComponent());
        }

        /// <summary>
        /// After 0.2 s, the HorizontalLayoutGroup is disabled so that the localPosition changes
        /// made by rotation are not overwritten by layout. Then the off-centre pages are hidden and
        /// the move to an open market is scheduled.
        /// </summary>
        IEnumerator ResetTradingContentParentComponent()
        {
            yield return new WaitForSeconds(0.2f);
            tradingContentParentRT.GetComponent<HorizontalLayoutGroup>().enabled = false;
            ResetTradingContent();
            StartCoroutine(ResetTradingContentLocation());
                
        }

        /// <summary>
        /// One second later, moves the carousel to the first market, in display-type order, whose
        /// state is Open or OnlyBuyAvailable, skipping the odd/even rule type. If no market
        /// qualifies, nothing moves.
        /// </summary>
        IEnumerator ResetTradingContentLocation()
        {
            yield return new WaitForSeconds(1f);
            string chooseTypeBarName = string.Empty;
            foreach (var item in gameMarketList.OrderBy(t => t.Key).ToDictionary(t => t.Key, t => t.Value))
            {
                if (item.Value.RuleType == GameRuleType.RuleType_OddEven)
                {
                    continue;
                }

                if (item.Value.State == GameMarketState.MarketState_Open || item.Value.State == GameMarketState.MarketState_OnlyBuyAvailable)
                {
                    switch (item.Key)
                    {
                        case FrontGameRuleType.OddEven:
                            chooseTypeBarName = "OddEvenContent";
                            break;
                        case FrontGameRuleType.MatchOdds:
                            chooseTypeBarName = "MatchOddsContent";
                            break;
                        case FrontGameRuleType.NextTeamToScore:
                            chooseTypeBarName = "NextTeamToScoreContent";
                            break;
                        case FrontGameRuleType.AsianHandicap:
                            chooseTypeBarName = "AsianHandicapContent";
                            break;
                        case FrontGameRuleType.OverUnder:
                            chooseTypeBarName = "OverUnderContent";
                            break;
                        case FrontGameRuleType.CorrectScore:
                            chooseTypeBarName = "CorrectScoreContent";
                            break;
                        case FrontGameRuleType.ExactGoals:
                            chooseTypeBarName = "ExactGoalsContent";
                            break;
                        case FrontGameRuleType.NextFiveMinutesToGoal:
                            chooseTypeBarName = "NextFiveMinutesToGoalContent";
                            break;
                        default: break;
                    }
                    
                    // Only the first qualifying market is used; the break ends the loop.
                    MoveTradingContent(chooseTypeBarName);
                    break;
                }
            }
        }

        /// <summary>
        /// Translates the protocol rule type into the local display enum, which also sets the sort
        /// order. Any unlisted value falls back to OddEven.
        /// </summary>
        FrontGameRuleType GetFrontGameRuleType(GameRuleType ruleType)
        {
            FrontGameRuleType frontType = FrontGameRuleType.OddEven;

            switch (ruleType)
            {
                case GameRuleType.RuleType_MatchOdds:
                    frontType = FrontGameRuleType.MatchOdds;
                    break;
                case GameRuleType.RuleType_AsianHandicap:
                    frontType = FrontGameRuleType.AsianHandicap;
                    break;
                case GameRuleType.RuleType_OverUnder:
                    frontType = FrontGameRuleType.OverUnder;
                    break;
                case GameRuleType.RuleType_OddEven:
                    frontType = FrontGameRuleType.OddEven;
                    break;
                case GameRuleType.RuleType_CorrectScore:
                    frontType = FrontGameRuleType.CorrectScore;
                    break;
                case GameRuleType.RuleType_NextTeamToScore:
                    frontType = FrontGameRuleType.NextTeamToScore;
                    break;
                case GameRuleType.RuleType_ExactGoals:
                    frontType = FrontGameRuleType.ExactGoals;
                    break;
                case GameRuleType.RuleType_NextPeriodToGoal:
                    frontType = FrontGameRuleType.NextFiveMinutesToGoal;
                    break;
            }

            return frontType;
        }

        /// <summary>
        /// Creates the bar over the carousel and the matching entry in the dropdown list. The
        /// localisation key doubles as the bar's page name, and the entry stores both that key and
        /// the content page name for MoveTradingContent to use later.
        /// </summary>
        void AddTradingTypeBar(string typeName, string contentName)
        {
            TradingTypeBar trading = new TradingTypeBar(typeName);
            trading.mPageName = typeName;
            TradingTypeBar tradingTypeBar = trading;
            tradingTypeBar.loadPrefabs("TradingTypeBar", false, true);
            tradingTypeBar.setParent(tradingTypeParentRT);
            tradingTypeBar.onEnter();
            tradingTypeList.Add(tradingTypeBar.getContainer().GetComponent<RectTransform>());

            GameplayContent gameplay = new GameplayContent();
            gameplay.gameplay = typeName;
            gameplay.contentName = contentName;
            GameplayContent gameplayContent = gameplay;
            gameplayContent.loadPrefabs("GameplayContent", false, true);
            gameplayContent.setParent(gameplayListRT.GetChild(1));
            gameplayContent.onEnter();
        }

        //更新資料
        void RefreshData()
        {
            // Refreshes text for the current trading type, and returns with nothing updated when
            // no match data is loaded. RefreshUI handles visibility and animation for the same
            // states.
            if (MgrSingleton<MatchPageManager>.instance.CurrentMatchData == null)
            {
                return;
            }

            TradingType currentType = MgrSingleton<TradingManager>.instance.CurrentTradingType;
            switch (currentType)
            {
                // Idle state: clears the stake and drops any pending order ID.
                case TradingType.NONE: //初始狀態
                    betAmount = 0;
                    betAmountTxt.text = LanguageController.GetString("@defalutBetAmout");
                    currentClientOrderID = string.Empty;
                    break;

                case TradingType.NONE_SELECTEDAMOUNT: //選金額
                    betAmount = 0;
                    currentClientOrderID = string.Empty;
                    betAmountTxt.text = LanguageController.GetString("@defalutBetAmout");
                    cannotBetTxt.text = LanguageController.GetString("@defalutBetBtnTxt1");
                    // The max label formats GetMaxBetAmount into the localised template.
                    maxAmountTxt.text = string.Format(LanguageController.GetString("@maxBtnTxt"), 
                        MgrSingleton<TradingManager>.instance.GetMaxBetAmount());
                    selectionNameTxt.text = MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName;
                    selectionDescriptionTxt.text = MgrSingleton<TradingManager>.instance.CurrentChooseMarketName;
                    matchDescriptionTxt.text = MgrSingleton<TradingManager>.instance.GetCurrentMarketDescription();
                    // When the odds changed since the baseline, the price is enlarged and coloured
                    // and the banner pops in. For example, a baseline of 1.85 against a current
                    // 1.90 triggers this; equal values do not.
                    if (currentOdds != MgrSingleton<TradingManager>.instance.GetCurrentSelectOdds())
                    {
                        selectionOddsTxt.fontSize = 24;
                        selectionOddsTxt.color = yellowColor;
                        orderChangedContentRT.gameObject.SetActive(true);
                        orderChangedContentRT.DOScaleY(0, 0.0f).OnComplete(() =>
                        {
                            orderChangedContentRT.DOScaleY(1, 0.4f);
                        });
                    }
                    currentOdds = MgrSingleton<TradingManager>.instance.GetCurrentSelectOdds();
                    
                    // Next-period-to-goal shows the bare number. Other types show the localised
                    // price label, two spaces and the odds, e.g. label + "  1.85".
                    if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_NextPeriodToGoal)
                    {
                        selectionOddsTxt.text = currentOdds.ToString();
                    }
                    else
                    {
                        selectionOddsTxt.text = LanguageController.GetString("@priceTxt") + "  " + currentOdds;
                    }
                    // The potential return is truncated to an integer: back odds 1.85 on a 333
                    // stake gives 616.05, shown as 616. betAmount was reset to 0 earlier in this
                    // case, so here the value is 0.
                    betButtonTxt.text = string.Format(LanguageController.GetString("@defalutBetBtnTxt2"), 
                        ((int)(MgrSingleton<TradingManager>.instance.CurrentGameSelection.BackOdds * betAmount)).ToString());
                    break;

                case TradingType.BUYAGAIN_SELL: //買/賣訂單
                    currentClientOrderID = string.Empty;
                    // Position summary showing net amount, net value and cash-out amount, each
                    // truncated to int. This state reads CurrentChoosePosition directly, so a
                    // position must be chosen.
                    totalBuyAmountTxt.text = string.Format(
                        LanguageController.GetString("@cashoutContentTxt1"),
                        (int)MgrSingleton<TradingManager>.instance.CurrentChoosePosition.NetAmount);

                    expectedWinAmountTxt.text = string.Format(
                        LanguageController.GetString("@cashoutContentTxt2"),
                        (int)MgrSingleton<TradingManager>.instance.CurrentChoosePosition.NetValue);

                    sellBtnTxt.text = string.Format(
                        LanguageController.GetString("@cashoutContentTxt3"),
                        (int)MgrSingleton<TradingManager>.instance.CashoutAmount);

                    sellBtnTxtDisable.text = LanguageController.GetString("@sellUnavailable");
                    break;

                case TradingType.IN_PREPARATION: //準備下注
                    currentClientOrderID = string.Empty;
                    // Runs the UI half first, because RefreshUI compares the odds against the
                    // baseline before the baseline is updated below.
                    RefreshUI();
                    // Unlike NONE_SELECTEDAMOUNT, equal odds here restore the normal size 22 and
                    // colour, so a highlight clears on the next unchanged refresh.
                    if (currentOdds != MgrSingleton<TradingManager>.instance.GetCurrentSelectOdds())
                    {
                        selectionOddsTxt.fontSize = 24;
                        selectionOddsTxt.color = yellowColor;
                    }
                    else
                    {
                        selectionOddsTxt.color = defaultSelectionOddsColor;
                        selectionOddsTxt.fontSize = 22;
                    }

                    currentOdds = MgrSingleton<TradingManager>.instance.GetCurrentSelectOdds();

                    if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_NextPeriodToGoal)
                    {
                        selectionOddsTxt.text = currentOdds.ToString();
                    }
                    else
                    {
                        selectionOddsTxt.text = LanguageController.GetString("@priceTxt") + "  " + currentOdds;
                    }
                    betButtonTxt.text = string.Format(LanguageController.GetString("@defalutBetBtnTxt2"), 
                        ((int)(MgrSingleton<TradingManager>.instance.CurrentGameSelection.BackOdds * betAmount)).ToString());
                    break;

                case TradingType.IN_BETTING: //下注中
                    cannotBetTxt.text = LanguageController.GetString("@ProcessingTxt");
                    break;

                // Only the title text changes while a sale is in flight.
                case TradingType.IN_CASHOUT: //賣出中
                    cashoutPromptTitleTxt.text = LanguageController.GetString("@ProcessingTxt");

                    break;

                case TradingType.BETSUCCESS: //下注成功
                    currentClientOrderID = string.Empty;
                    // Shows the stake and the toWinAmount computed in OnBet, truncated. For
                    // example, 1000 at 1.855 shows 1855.
                    theBetAmountOfSuccessTxt.text = betAmount.ToString();
                    expectedToWinAmountTxt.text = ((int)toWinAmount).ToString();

                    if (MgrSingleton<TradingManager>.instance.CurrentChoosePosition != null)
                    {
                        totalBuyAmountTxt.text = string.Format(
                            LanguageController.GetString("@cashoutContentTxt1"),
                            (int)MgrSingleton<TradingManager>.instance.CurrentChoosePosition.NetAmount);

                        expectedWinAmountTxt.text = string.Format(
                            LanguageController.GetString("@cashoutContentTxt2"),
                            (int)MgrSingleton<TradingManager>.instance.CurrentChoosePosition.NetValue);

                        sellBtnTxt.text = string.Format(
                            LanguageController.GetString("@cashoutContentTxt3"),
                            (int)MgrSingleton<TradingManager>.instance.CashoutAmount);
                        sellBtnTxtDisable.text = LanguageController.GetString("@sellUnavailable");
                    }
                    break;

                case TradingType.CASHOUTSUCCESS: //賣出成功
                    currentClientOrderID = string.Empty;
                    // Clears the selection highlight on the content page for the current rule
                    // type.
                    UnCheckMarketStatus();
                    cashoutPromptTitleTxt.text = LanguageController.GetString("@doneTxt");

                    // A tournament ID of 0 selects the non-tournament wording, and any other ID
                    // uses the tournament template. Both are formatted with cashoutSuccessAmount.
                    if (MgrSingleton<MatchPageManager>.instance.getCurTournamentId() == 0)
                    {
                        cashoutPromptTxt.text = string.Format(LanguageController.GetString("@transactionSellTxt3"), cashoutSuccessAmount);
                    }
                    else
                    {
                        cashoutPromptTxt.text = string.Format(LanguageController.GetString("@transactionSellTxt6"), cashoutSuccessAmount);
                    }

                    break;
                // Suspension changes no text; RefreshUI collapses the panels for this state.
                case TradingType.SUSPENDED:
                    break;
            }
        }

        //根據下注階段更新UI
        void RefreshUI()
        {
            // Sets panel visibility and plays animations for the current trading type. Text for
            // the same state is set in RefreshData.
            TradingType currentType = MgrSingleton<TradingManager>.instance.CurrentTradingType;
            switch (currentType)
            {
                // Idle: recalculates the quick-add increments and collapses every panel.
                case TradingType.NONE: //初始狀態，自動點選非玩法選項
                    ChangeDefaultAdditionalAmount();
                    displayBettingContainerAni.DOPlayBackwards();
                    displayBettingBG1Ani.DOPlayBackwards();
                    bettedContainerAni.DOPlayBackwards();
                    tradingContainerBG.SetActive(false);
                    break;

                // Amount not chosen yet: the bet button is hidden behind the disabled placeholder,
                // the betting panel plays from the start, and leftovers from a previous bet are
                // hidden.
                case TradingType.NONE_SELECTEDAMOUNT: //選金額
                    ChangeDefaultAdditionalAmount();
                    common.setNodesVisible(this, new Dictionary<string, bool>()
                    {
                        {"onBet", false},
                        {"unBet", true},
                        {"RemoveAmount", false}
                    });
                    displayBettingContainerAni.DORestart();
                    displayBettingBG1Ani.DORestart();
                    bettedContainerAni.DOPlayBackwards();
                    hideBettingBG2Ani.DOPlayBackwards();
                    loadingObj.SetActive(false);
                    cancelObj.SetActive(true);
                    successObj.SetActive(false);
                    successObj2.SetActive(false);
                    tradingContainerBG.SetActive(false);
                    orderChangedContentRT.gameObject.SetActive(false);
                    break;

                // Position view: opens the position panel and sets the sell button state. Without
                // a position, any cash-out above 0 enables selling; otherwise it must exceed the
                // position's CashoutLimit, so 500 against a limit of 500 stays disabled.
                case TradingType.BUYAGAIN_SELL: //買訂單賣訂單
                    displayBettingContainerAni.DOPlayBackwards();
                    displayBettingBG1Ani.DOPlayBackwards();
                    bettedContainerAni.DORestart();
                    getVarNode("onSell").SetActive(true);
                    getVarNode("onConfirmSell").SetActive(false);
                    getVarNode("cashoutContainer").SetActive(false);
                    if (MgrSingleton<TradingManager>.instance.CurrentChoosePosition == null)
                    {
                        RefreshCashoutBtnStatus((int)MgrSingleton<TradingManager>.instance.CashoutAmount > 0);
                    }
                    else
                    {
                        RefreshCashoutBtnStatus((int)MgrSingleton<TradingManager>.instance.CashoutAmount > (int)MgrSingleton<TradingManager>.instance.CurrentChoosePosition.CashoutLimit);
                    }

                    // The next-period market has its own summary layout, and exactly one of the
                    // two content nodes is shown.
                    if (MgrSingleton<TradingManager>.instance.CurrentGameMarket.RuleType == GameRuleType.RuleType_NextPeriodToGoal)
                    {
                        getVarNode("defaultContent").SetActive(false);
                        getVarNode("nextFiveMinutesToGoalContent").SetActive(true);
                    }
                    else
                    {
                        getVarNode("defaultContent").SetActive(true);
                        getVarNode("nextFiveMinutesToGoalContent").SetActive(false);
                    }
                    break;

                // Only shows the banner here. The price text and colour are set in RefreshData.
                case TradingType.IN_PREPARATION: //準備下注
                    if (currentOdds != MgrSingleton<TradingManager>.instance.GetCurrentSelectOdds())
                    {
                        orderChangedContentRT.gameObject.SetActive(true);
                        orderChangedContentRT.DOScaleY(0, 0.0f).OnComplete(() =>
                        {
                            orderChangedContentRT.DOScaleY(1, 0.4f);
                        });
                    }
                    break;

                // Waiting for the order result: the spinner is shown and the cancel control is
                // hidden.
                case TradingType.IN_BETTING: //下注中
                    common.setNodesVisible(this, new Dictionary<string, bool>()
                    {
                        {"onBet", false},
                        {"unBet", true},
                        {"RemoveAmount", false}
                    });
                    loadingObj.SetActive(true);
                    cancelObj.SetActive(false);
                    break;

                // Cash-out in flight: the position content is swapped for the cash-out panel with
                // its spinner, and both result animations stay hidden until a result arrives.
                case TradingType.IN_CASHOUT: //賣出中
                    getVarNode("onCloseBettedContainer").SetActive(false);
                    getVarNode("cashoutLoadingObj").SetActive(true);
                    getVarNode("bettedContent_all").SetActive(false);
                    getVarNode("cashoutContainer").SetActive(true);
                    cashoutSuccessAni.gameObject.SetActive(false); 
                    cashoutFailedAni.gameObject.SetActive(false);
                    break;

                // Starts the success chain wired in AddDOTweenListener and sets the sell button
                // and layout nodes the way BUYAGAIN_SELL does. It then applies the centred page's
                // rule type again and refreshes that page.
                case TradingType.BETSUCCESS:
                    placeOrderSuccessAni.DORestart();
                    loadingObj.SetActive(false);
                    successObj.SetActive(true);
                    successObj2.SetActive(true);
                    getVarNode("onSell").SetActive(true);
                    getVarNode("onConfirmSell").SetActive(false);
                    getVarNode("cashoutContainer").SetActive(false);
                    if (MgrSingleton<TradingManager>.instance.CurrentChoosePosition == null)
                    {
                        RefreshCashoutBtnStatus((int)MgrSingleton<TradingManager>.instance.CashoutAmount > 0);
                    }
                    else
                    {
                        RefreshCashoutBtnStatus((int)MgrSingleton<TradingManager>.instance.CashoutAmount > (int)MgrSingleton<TradingManager>.instance.CurrentChoosePosition.CashoutLimit);
                    }

                    if (MgrSingleton<TradingManager>.instance.CurrentGameMarket.RuleType == GameRuleType.RuleType_NextPeriodToGoal)
                    {
                        getVarNode("defaultContent").SetActive(false);
                        getVarNode("nextFiveMinutesToGoalContent").SetActive(true);
                    }
                    else
                    {
                        getVarNode("defaultContent").SetActive(true);
                        getVarNode("nextFiveMinutesToGoalContent").SetActive(false);
                    }

                    ResetContentData();
                    break;

                case TradingType.CASHOUTSUCCESS:
                    // The playing check stops a repeated success message from restarting the
                    // animation, the effect and the 2 s auto-close.
                    if (!cashoutSuccessAni.tween.IsPlaying())
                    {
                        getVarNode("cashoutLoadingObj").SetActive(false);
                        cashoutFailedAni.gameObject.SetActive(false);
                        cashoutSuccessAni.gameObject.SetActive(true);
                        cashoutSuccessAni.DORestart();
                        // Single player shows the coin effect and the two tournament types show
                        // the chip effect; other match types get neither.
                        if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
                        {
                            cashoutCoinsAni.SetActive(true);
                            AudioController.Instance.SoundPlay("getCoins", 0.8f);
                        }
                        else if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                        {
                            cashoutChipsAni.SetActive(true);
                            AudioController.Instance.SoundPlay("tournamentGetChips", 0.8f);
                        }

                        // The trading type drops to NONE right away, while the result stays on
                        // screen until HideTradingContainer runs.
                        MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                        StartCoroutine(HideTradingContainer(true));
                    }
                    ResetContentData();
                    break;

                // Suspension collapses the betting panel and cancels, which also resets the
                // trading type to NONE.
                case TradingType.SUSPENDED:
                    displayBettingContainerAni.DOPlayBackwards();
                    displayBettingBG1Ani.DOPlayBackwards();
                    OnCancel();
                    break;
            }
        }

        /// <summary>
        /// Waits 2 s so the cash-out result can be seen, then shows the close button again. On
        /// success it collapses the position panel; on failure it runs the failed-order reset.
        /// </summary>
        IEnumerator HideTradingContainer(bool success)
        {
            yield return new WaitForSeconds(2);
            if (success)
            {
                getVarNode("onCloseBettedContainer").SetActive(true);
                bettedContainerAni.DOPlayBackwards();
            }
            else
            {
                getVarNode("onCloseBettedContainer").SetActive(true);
                PlaceOrderFailed();
            }
        }

        /// <summary>
        /// Tick handler that polls the pending order. For example, with an order pending in game
        /// status, the first three ticks each send a request and raise the count to 3, and the
        /// fourth tick shows the timeout prompt, stops the timer and cancels. Outside game status a
        /// tick sends nothing and counts nothing.
        /// </summary>
        void AutoGetOrder()
        {
            if (!string.IsNullOrEmpty(currentClientOrderID))
            {
                if (Game.status == eGameStatus.GS_GAME)
                {
                    if (autoGetOrderCount < 3)
                    {
                        MgrSingleton<OrderManager>.instance.RequestGetOrder(
                            currentClientOrderID, 
                            MgrSingleton<MatchPageManager>.instance.MatchID, 
                            MgrSingleton<DRAROVOTournamentManager>.instance.TournamentID);
                        autoGetOrderCount++;
                        placeOrderTimer.ReStartTimer();
                    }
                    else
                    {
                        MgrSingleton<PageManager>.instance.PushGeneralPromptPage( 
                            PromptType.PROMPT_NO_TITLE, 
                            string.Empty, 
                            "@placeOrderTimeOutTxt", 
                            timeInterval: 0, 
                            confimBtnTxt: "@confirm",
                            cancelBtnTxt: "@cancel");
                        placeOrderTimer.StopTimer();
                        OnCancel();
                    }
                }
            }
            else
            {
                // With no pending order there is nothing to poll, so the timer is stopped.
                placeOrderTimer.StopTimer();
            }
        }

        /// <summary>
        /// Left arrow does what a right swipe does: dragNum rises, the lists rotate right, and the
        /// previous page slides in from the left.
        /// </summary>
        void OnLeft()
        {
            leftTradingTypeAni.DORestart();
            ActiveTradingContent();
            timer = 0;
            isPageMoving = true;
            isHideTradingContent = false;
            dragNum++;
            ResetTradingTypeAndContentLocation(false);
            tradingContentParentRT.DOAnchorPosX(dragNum * 720.0f, 0.5f).SetEase(Ease.OutCubic).OnComplete(() =>
            {
                isPageMoving = false;
            });
            tradingTypeParentRT.DOAnchorPosX((dragNum + 1) * 169.0f, 0.5f).SetEase(Ease.OutCubic);
        }

        /// <summary>
        /// Only pulses the centre bar; the carousel does not move.
        /// </summary>
        void OnCenter()
        {
            centerTradingTypeAni.DORestart();
        }

        /// <summary>
        /// Mirror of OnLeft, matching a left swipe: dragNum falls and the lists rotate left.
        /// </summary>
        void OnRight()
        {
            rightTradingTypeAni.DORestart();
            ActiveTradingContent();
            timer = 0;
            isPageMoving = true;
            isHideTradingContent = false;
            dragNum--;
            ResetTradingTypeAndContentLocation(true);
            tradingContentParentRT.DOAnchorPosX(dragNum * 720.0f, 0.5f).SetEase(Ease.OutCubic).OnComplete(() =>
            {
                isPageMoving = false;
            });
            tradingTypeParentRT.DOAnchorPosX((dragNum + 1) * 169.0f, 0.5f).SetEase(Ease.OutCubic);
        }

        /// <summary>
        /// Toggles on activeInHierarchy, so the list also counts as hidden when one of its parents
        /// is inactive.
        /// </summary>
        void OnUnfold()
        {
            if (gameplayListRT.gameObject.activeInHierarchy)
            {
                gameplayListRT.gameObject.SetActive(false);
            }
            else
            {
                gameplayListRT.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Leaves the betting flow: zeroes the poll count and the stake, collapses the betting
        /// panel, sets NONE and clears the selection highlight on the current content page.
        /// </summary>
        void OnCancel()
        {
            autoGetOrderCount = 0;
            displayBettingContainerAni.DOPlayBackwards();
            displayBettingBG1Ani.DOPlayBackwards();
            betAmount = 0;
            betAmountTxt.text = LanguageController.GetString("@defalutBetAmout");
            tradingContainerBG.SetActive(false);
            MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
            UnCheckMarketStatus();
        }

        /// <summary>
        /// HandleMaxBetAmount takes the current stake and the increment and returns the new stake.
        /// A result of 0 is treated as unable to bet; any other result is shown and moves the flow
        /// to IN_PREPARATION.
        /// </summary>
        void OnAddFirst()
        {
            betAmount = MgrSingleton<TradingManager>.instance.HandleMaxBetAmount(betAmount, firstAdditionalAmount);

            if (betAmount == 0)
            {
                // The two tournament types get a text-only limit notice that closes after 2 s.
                // Other match types get a two-button prompt whose confirm action requests the
                // store's discount list.
                if(MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(
                        PromptType.PROMPT_PURE_TEXT, 
                        string.Empty, 
                        "@amountLimit", 
                        timeInterval: 2, 
                        confimBtnTxt: "@confirm", 
                        cancelBtnTxt: "@cancel");
                }
                else
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(
                        PromptType.PROMPT_NO_TITLE, 
                        string.Empty, 
                        "@slotCoinNotEnough",
                        timeInterval: 0, 
                        confimBtnTxt: "@recharge", 
                        cancelBtnTxt: "@cancel", 
                        haveTwoButton: true, 
                        confirmAction: () =>
                        {
                            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
                        });
                }
            }
            else
            {
                betAmountTxt.text = betAmount.ToString();
                ChangeTradingType();
            }
        }

        /// <summary>
        /// Same flow as OnAddFirst, using the second increment.
        /// </summary>
        void OnAddSecond()
        {
            betAmount = MgrSingleton<TradingManager>.instance.HandleMaxBetAmount(betAmount, secondAdditionalAmount);

            if (betAmount == 0)
            {
                if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(
                        PromptType.PROMPT_PURE_TEXT, 
                        string.Empty, 
                        "@amountLimit", 
                        timeInterval: 2, 
                        confimBtnTxt: "@confirm", 
                        cancelBtnTxt: "@cancel");
                }
                else
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(
                        PromptType.PROMPT_NO_TITLE, 
                        string.Empty, 
                        "@slotCoinNotEnough",
                        timeInterval: 0, 
                        confimBtnTxt: "@recharge", 
                        cancelBtnTxt: "@cancel", 
                        haveTwoButton: true, 
                        confirmAction: () =>
                        {
                            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
                        });
                }
            }
            else
            {
                betAmountTxt.text = betAmount.ToString();
                ChangeTradingType();
            }
        }

        /// <summary>
        /// Same flow as OnAddFirst, using the third increment.
        /// </summary>
        void OnAddThird()
        {
            betAmount = MgrSingleton<TradingManager>.instance.HandleMaxBetAmount(betAmount, thirdAdditionalAmount);

            if (betAmount == 0)
            {
                if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(
                        PromptType.PROMPT_PURE_TEXT, 
                        string.Empty, 
                        "@amountLimit", 
                        timeInterval: 2, 
                        confimBtnTxt: "@confirm", 
                        cancelBtnTxt: "@cancel");
                }
                else
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(
                        PromptType.PROMPT_NO_TITLE, 
                        string.Empty, 
                        "@slotCoinNotEnough",
                        timeInterval: 0, 
                        confimBtnTxt: "@recharge", 
                        cancelBtnTxt: "@cancel", 
                        haveTwoButton: true, 
                        confirmAction: () =>
                        {
                            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
                        });
                }
            }
            else
            {
                betAmountTxt.text = betAmount.ToString();
                ChangeTradingType();
            }
        }

        /// <summary>
        /// Sets the stake outright to the manager's maximum instead of adding to it. A result of 0
        /// triggers the same prompts as the add buttons.
        /// </summary>
        void OnMax()
        {
            betAmount = MgrSingleton<TradingManager>.instance.GetMaxBetAmount();
            
            if (betAmount == 0)
            {
                if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.CoinsTournamet || MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.GiftTournament)
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(
                        PromptType.PROMPT_PURE_TEXT, 
                        string.Empty, 
                        "@amountLimit", 
                        timeInterval: 2, 
                        confimBtnTxt: "@confirm", 
                        cancelBtnTxt: "@cancel");
                }
                else
                {
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(
                        PromptType.PROMPT_NO_TITLE, 
                        string.Empty, 
                        "@slotCoinNotEnough",
                        timeInterval: 0, 
                        confimBtnTxt: "@recharge", 
                        cancelBtnTxt: "@cancel", 
                        haveTwoButton: true, 
                        confirmAction: () =>
                        {
                            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
                        });
                }
            }
            else
            {
                betAmountTxt.text = betAmount.ToString();
                ChangeTradingType();
            }
        }

        //金額改變更新uistatus
        void ChangeTradingType()
        {
            // Moves to IN_PREPARATION, shows the real bet button and the remove control, and
            // labels the bet button with the truncated return. For example, 2000 at 1.5 gives
            // 3000.
            MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.IN_PREPARATION);
            common.setNodesVisible(this, new Dictionary<string, bool>()
            {
                {"onBet", true},
                {"unBet", false},
                {"RemoveAmount", true}
            });
            betButtonTxt.text = string.Format(LanguageController.GetString("@defalutBetBtnTxt2"), ((int)(MgrSingleton<TradingManager>.instance.CurrentGameSelection.BackOdds * betAmount)).ToString());
        }

        //下注確認
        void OnBet()
        {
            // The state is set to IN_BETTING before the request, so the refreshes below show the
            // spinner.
            MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.IN_BETTING);
            // Each attempt gets a new GUID, which is the ID that AutoGetOrder polls.
            currentClientOrderID = Guid.NewGuid().ToString();
            //生成placeorderrequest
            PlaceOrderRequest prGM = new PlaceOrderRequest()
            {
                ClientOrderID = currentClientOrderID,
                MarketID = MgrSingleton<TradingManager>.instance.CurrentGameMarket.MarketID,
                MatchID = MgrSingleton<TradingManager>.instance.CurrentGameMarket.MatchID,
                RequestAmount = betAmount,
                RequestPrice = MgrSingleton<TradingManager>.instance.CurrentGameSelection.BackOdds,
                Selection = MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID,
                TournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId(),
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID, //當前使用者ID
                V1 = MgrSingleton<TradingManager>.instance.CurrentGameSelection.V1,
                V2 = MgrSingleton<TradingManager>.instance.CurrentGameSelection.V2,
                V3 = MgrSingleton<TradingManager>.instance.CurrentGameSelection.V3,
                VerifyResult = MgrSingleton<TradingManager>.instance.CurrentGameMarket.VerifyResult,
                RuleType = MgrSingleton<TradingManager>.instance.CurrentGameMarket.RuleType
            };

            // The requested price is the back odds the user saw, and the expected return is the
            // stake times those odds.
            MgrSingleton<TradingManager>.instance.RequestPlaceOrder(prGM);
            toWinAmount = betAmount * MgrSingleton<TradingManager>.instance.CurrentGameSelection.BackOdds;
            RefreshData();
            RefreshUI();
            // Starts polling for the result.
            placeOrderTimer.ReStartTimer();

            // Only the next-period layout gets its summary filled at this point; for other types
            // the rule type is just logged.
            if (MgrSingleton<TradingManager>.instance.CurrentGameMarket.RuleType == GameRuleType.RuleType_NextPeriodToGoal)
            {
                nextFiveMinutesBuyAmountTxt.text = string.Format(LanguageController.GetString("@cashoutContentTxt1"), betAmount);
                nextFiveMinutesExpectedWinAmountTxt.text = string.Format(LanguageController.GetString("@cashoutContentTxt2"), betAmount * MgrSingleton<TradingManager>.instance.CurrentGameSelection.BackOdds);
            }
            else
            {
                CustomDebug.DebugLogFormat("[TradingPage - OnBet] game market rule type = {0}", MgrSingleton<TradingManager>.instance.CurrentGameMarket.RuleType.ToString());
            }
        }

        //左側x號按鈕改變交易狀態
        void OnRemoveAmount()
        {
            // Clears the stake and restores the placeholder without changing the trading type.
            betAmount = 0;
            betAmountTxt.text = LanguageController.GetString("@defalutBetAmout");
            cannotBetTxt.text = LanguageController.GetString("@defalutBetBtnTxt1");
            common.setNodesVisible(this, new Dictionary<string, bool>()
            {
                {"onBet", false},
                {"unBet", true},
                {"RemoveAmount", false}
            });
        }

        //買訂單賣訂單HIDE，購買SHOW
        void OnBuyAgain()
        {
            // Goes from the position view back to amount selection, using the manager's current
            // selection.
            MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
            RefreshData();
            RefreshUI();
        }

        void OnSell()
        {
            // First tap of a two-step sale. The confirm button appears only when the truncated
            // cash-out amount exceeds the limit (0 when no position is chosen); the sell timer
            // then restarts, and AutoCancelSell swaps the buttons back when it ticks.
            if ((int)MgrSingleton<TradingManager>.instance.CashoutAmount > (MgrSingleton<TradingManager>.instance.CurrentChoosePosition == null ? 0 : (int)MgrSingleton<TradingManager>.instance.CurrentChoosePosition.CashoutLimit))
            {
                getVarNode("onSell").SetActive(false);
                getVarNode("onConfirmSell").SetActive(true);
                sellTimer.ReStartTimer();
            }
        }

        private void AutoCancelSell()
        {
            // Stops the timer so the revert happens once, then shows the plain sell button again.
            sellTimer.StopTimer();
            getVarNode("onSell").SetActive(true);
            getVarNode("onConfirmSell").SetActive(false);
        }

        void OnConfirmSell()
        {
            // Clears the previous prompt text, enters IN_CASHOUT, stops the revert timer and
            // creates a new client order ID.
            cashoutPromptTxt.text = string.Empty;
            MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.IN_CASHOUT);
            sellTimer.StopTimer();
            currentClientOrderID = Guid.NewGuid().ToString();
            //生成placeorderrequest
            PlaceOrderRequest prGM = new PlaceOrderRequest()
            {
                ClientOrderID = currentClientOrderID,
                MarketID = MgrSingleton<TradingManager>.instance.CurrentGameMarket.MarketID,
                MatchID = MgrSingleton<TradingManager>.instance.CurrentGameMarket.MatchID,
                RequestAmount = -(int)MgrSingleton<TradingManager>.instance.CashoutAmount,
                RequestPrice = MgrSingleton<TradingManager>.instance.CurrentGameSelection.LayOdds,
                Selection = MgrSingleton<TradingManager>.instance.CurrentGameSelection.SelectionID,
                TournamentID = MgrSingleton<MatchPageManager>.instance.getCurTournamentId(),
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID, //當前使用者ID
                V1 = MgrSingleton<TradingManager>.instance.CurrentGameSelection.V1,
                V2 = MgrSingleton<TradingManager>.instance.CurrentGameSelection.V2,
                V3 = MgrSingleton<TradingManager>.instance.CurrentGameSelection.V3,
                VerifyResult = MgrSingleton<TradingManager>.instance.CurrentGameMarket.VerifyResult,
                RuleType = MgrSingleton<TradingManager>.instance.CurrentGameMarket.RuleType
            };

            // A sale is sent as a placed order with a negative amount at the lay odds. A cash-out
            // of 1234.7 becomes a request for -1234, and cashoutSuccessAmount keeps 1234 for the
            // success text.
            MgrSingleton<TradingManager>.instance.RequestPlaceOrder(prGM);
            cashoutSuccessAmount = (int)MgrSingleton<TradingManager>.instance.CashoutAmount;
            RefreshData();
            RefreshUI();
            // Polls for the sale result the same way as for a bet.
            placeOrderTimer.ReStartTimer();
        }

        /// <summary>
        /// The back button only sends exitPage to the match page; this method does not tear the
        /// page down itself.
        /// </summary>
        void OnClose()
        {
            MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "exitPage");
        }

        void OnCloseBettedContainer()
        {
            // Same reset as OnCancel, but every cached object is null-checked and the poll count
            // is left unchanged.
            CustomDebug.DebugLogError(" *** close betted container *** ");

            if (bettedContainerAni != null)
                bettedContainerAni.DOPlayBackwards();

            if (displayBettingContainerAni != null)
                displayBettingContainerAni.DOPlayBackwards();

            if (displayBettingBG1Ani != null)
                displayBettingBG1Ani.DOPlayBackwards();

            betAmount = 0;

            if (betAmountTxt != null)
                betAmountTxt.text = LanguageController.GetString("@defalutBetAmout");

            if (tradingContainerBG != null)
                tradingContainerBG.SetActive(false);

            MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);

            UnCheckMarketStatus();
        }

        /// <summary>
        /// Sends uncheckStatus to the page or pages that show selections for the current rule type.
        /// Correct score notifies both the single and the full score pages; rule types without a
        /// case get nothing.
        /// </summary>
        void UnCheckMarketStatus()
        {
            switch (MgrSingleton<TradingManager>.instance.CurrentRuleType)
            {
                case GameRuleType.RuleType_MatchOdds:
                    MgrSingleton<PageManager>.instance.refreshPage("MatchOddsContent", "uncheckStatus");
                    break;
                case GameRuleType.RuleType_OddEven:
                    MgrSingleton<PageManager>.instance.refreshPage("OddEvenContent", "uncheckStatus");
                    break;
                case GameRuleType.RuleType_CorrectScore:
                    MgrSingleton<PageManager>.instance.refreshPage("OneCorrectScoreContent", "uncheckStatus");
                    MgrSingleton<PageManager>.instance.refreshPage("AllCorrectScorePageContent", "uncheckStatus");
                    break;
                case GameRuleType.RuleType_NextTeamToScore:
                    MgrSingleton<PageManager>.instance.refreshPage("NextTeamToScoreContent", "uncheckStatus");
                    break;
                case GameRuleType.RuleType_ExactGoals:
                    MgrSingleton<PageManager>.instance.refreshPage("ExactGoalsContent", "uncheckStatus");
                    break;
                case GameRuleType.RuleType_AsianHandicap:
                    MgrSingleton<PageManager>.instance.refreshPage("OneAsianHandicapContent", "uncheckStatus");
                    break;
                case GameRuleType.RuleType_OverUnder:
                    MgrSingleton<PageManager>.instance.refreshPage("OneOverUnderContent", "uncheckStatus");
                    break;
                case GameRuleType.RuleType_NextPeriodToGoal:
                    MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "uncheckStatus");
                    break;
            }
        }

        /// <summary>
        /// Teardown order: content pages are told to exit, the timer handlers are unsubscribed,
        /// manager data and listeners are cleared, owned content pages exit, and the page is popped
        /// last.
        /// </summary>
        void ExitPage()
        {
            MgrSingleton<PageManager>.instance.refreshPage("MatchOddsContent", "exit");
            MgrSingleton<PageManager>.instance.refreshPage("OddEvenContent", "exit");
            MgrSingleton<PageManager>.instance.refreshPage("CorrectScoreContent", "exit");
            MgrSingleton<PageManager>.instance.refreshPage("ExactGoalsContent", "exit");
            MgrSingleton<PageManager>.instance.refreshPage("NextTeamToScoreContent", "exit");
            MgrSingleton<PageManager>.instance.refreshPage("AsianHandicapContent", "exit");
            MgrSingleton<PageManager>.instance.refreshPage("OverUnderContent", "exit");
            MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "exit");

            if (sellTimer != null)
            {
                sellTimer.TickEvent -= this.AutoCancelSell;
            }

            if (placeOrderTimer != null)
            {
                placeOrderTimer.TickEvent -= this.AutoGetOrder;
            }
            
            // Clears the trading state on the manager itself, so any other page that reads it
            // afterwards sees it reset.
            MgrSingleton<TradingManager>.instance.ClearData();
            RemoveDOTweenListener();
            ClearTradingData();
            ClearData();
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
        
        //重新取得各規則項目市場
        void RefreshMarketData()
        {
            // Asks each market page to refresh, then subscribes again to market updates for the
            // current match and to the chat channel. CurrentMatchData must be set, because its
            // MatchID is read directly.
            MgrSingleton<PageManager>.instance.refreshPage("MatchOddsContent", "refreshData");
            MgrSingleton<PageManager>.instance.refreshPage("CorrectScoreContent", "refreshData");
            MgrSingleton<PageManager>.instance.refreshPage("ExactGoalsContent", "refreshData");
            MgrSingleton<PageManager>.instance.refreshPage("NextTeamToScoreContent", "refreshData");
            MgrSingleton<PageManager>.instance.refreshPage("OddEvenContent", "refreshData");
            MgrSingleton<PageManager>.instance.refreshPage("AllCorrectScorePage", "refreshData");
            MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "refreshData");
            MgrSingleton<MatchRequest>.instance.RequestSubscribeGameMarket(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID);
            MgrSingleton<ChatPageManager>.instance.RequestSubscribeChatChannel();
        }

        //更新當前交易玩法資料
        void RefreshCurrentMarketData()
        {
            // Checks the sell button against the same threshold RefreshUI uses, switches to
            // SUSPENDED when the match itself is suspended, then refreshes the text.
            if (MgrSingleton<TradingManager>.instance.CurrentChoosePosition == null)
            {
                RefreshCashoutBtnStatus((int)MgrSingleton<TradingManager>.instance.CashoutAmount > 0);
            }
            else
            {
                RefreshCashoutBtnStatus((int)MgrSingleton<TradingManager>.instance.CashoutAmount > (int)MgrSingleton<TradingManager>.instance.CurrentChoosePosition.CashoutLimit);
            }

            if (MgrSingleton<MatchPageManager>.instance.CurrentMatchData.State == EventState.EventState_Suspended)
            {
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.SUSPENDED);
                RefreshUI();
            }

            RefreshData();
        }

        #region - Function Refresh -

        void DisplayBettingContainer()
        {
            // If the cached banner reference is gone, finds the banner again by name across the
            // scene.
            if (orderChangedContentRT == null || orderChangedContentRT.gameObject == null)
            {
                orderChangedContentRT = GameObject.Find("orderChangedContent").GetComponent<RectTransform>();
            }
            orderChangedContentRT.gameObject.SetActive(false);
            // Resets the odds baseline to the current odds first, so the refreshes below see no
            // change and show the price unhighlighted.
            currentOdds = MgrSingleton<TradingManager>.instance.GetCurrentSelectOdds();
            selectionOddsTxt.fontSize = 22;
            selectionOddsTxt.color = defaultSelectionOddsColor;
            RefreshData();
            RefreshUI();
        }

        //下注成功
        void BetSuccess()
        {
            // Success is shown only while the market is still Open or OnlyBuyAvailable; otherwise
            // the flow is cancelled.
            if (MgrSingleton<TradingManager>.instance.CurrentGameMarket.State == GameMarketState.MarketState_Open ||
                MgrSingleton<TradingManager>.instance.CurrentGameMarket.State == GameMarketState.MarketState_OnlyBuyAvailable)
            {
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BETSUCCESS);
                RefreshData();
                RefreshUI();

                if (MgrSingleton<TradingManager>.instance.CurrentGameMarket.RuleType == GameRuleType.RuleType_NextPeriodToGoal)
                {
                    MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "uncheckStatus");
                }
                else
                {
                    // One-time cash-out guide per user. The PlayerPrefs key is the user ID
                    // followed by GuideCashoutNum, and a missing key reads as 0, so the first
                    // success shows the guide and stores 1.
                    int guideCashoutNum = PlayerPrefs.GetInt(MgrSingleton<DRAROVOUserManager>.instance.UserID + "GuideCashoutNum");
                    if (guideCashoutNum == 0)
                    {
                        PlayerPrefs.SetInt(MgrSingleton<DRAROVOUserManager>.instance.UserID + "GuideCashoutNum", 1);
                        MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "DisplayGuideCashout");
                    }
                }

                // Runs the level-up check at most once per flag set by the achievement manager.
                CheckLevelUp();
            }
            else
            {
                OnCancel();
            }
        }

        //賣出成功
        void CashoutSuccess()
        {
            // Same market-state check as BetSuccess. On success it also requests the unsettled
            // orders for this match and tournament and sends enableInteractive to the match page.
            if (MgrSingleton<TradingManager>.instance.CurrentGameMarket.State == GameMarketState.MarketState_Open ||
                MgrSingleton<TradingManager>.instance.CurrentGameMarket.State == GameMarketState.MarketState_OnlyBuyAvailable)
            {
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.CASHOUTSUCCESS);
                RefreshData();
                RefreshUI();
                MgrSingleton<OrderManager>.instance.RequestUserUnsettledOrders(
                    MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID, 
                    MgrSingleton<MatchPageManager>.instance.getCurTournamentId());
                MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "enableInteractive");
                CheckLevelUp();
            }
            else
            {
                OnCancel();
            }
        }

        //下注失敗
        void PlaceOrderFailed()
        {
            // Returns to idle, clears the pending order so the next tick stops polling, and sends
            // enableInteractive to the match page.
            MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
            currentClientOrderID = string.Empty;
            RefreshData();
            RefreshUI();
            OnCancel();
            MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "enableInteractive");
        }

        //下注取消
        void PlaceOrderCanceled()
        {
            // Keeps the stake and returns to IN_PREPARATION with the new odds highlighted, the
            // banner shown and the bet controls restored, so the user can confirm at the changed
            // price.
            MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.IN_PREPARATION);
            currentClientOrderID = string.Empty;
            selectionOddsTxt.fontSize = 24;
            selectionOddsTxt.color = yellowColor;
            currentOdds = MgrSingleton<TradingManager>.instance.GetCurrentSelectOdds();
            if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_NextPeriodToGoal)
            {
                selectionOddsTxt.text = currentOdds.ToString();
            }
            else
            {
                selectionOddsTxt.text = LanguageController.GetString("@priceTxt") + "  " + currentOdds;
            }
            betButtonTxt.text = string.Format(LanguageController.GetString("@defalutBetBtnTxt2"), ((int)(MgrSingleton<TradingManager>.instance.CurrentGameSelection.BackOdds * betAmount)).ToString());
            orderChangedContentRT.gameObject.SetActive(true);
            orderChangedContentRT.DOScaleY(0, 0.0f).OnComplete(() =>
            {
                orderChangedContentRT.DOScaleY(1, 0.4f);
            });
            common.setNodesVisible(this, new Dictionary<string, bool>()
            {
                {"onBet", true},
                {"unBet", false},
                {"RemoveAmount", true},
                {"loadingObj", false},
                {"CancelBtn", true},
            });
            MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "enableInteractive");
        }

        //更新倉位資訊
        void RefreshPosition()
        {
            // Updates the position summary and the sell button state. Nothing changes when no
            // position is chosen.
            TradingType currentType = MgrSingleton<TradingManager>.instance.CurrentTradingType;
            if (MgrSingleton<TradingManager>.instance.CurrentChoosePosition != null)
            {
                totalBuyAmountTxt.text = string.Format(
                    LanguageController.GetString("@cashoutContentTxt1"),
                    (int)MgrSingleton<TradingManager>.instance.CurrentChoosePosition.NetAmount);

                expectedWinAmountTxt.text = string.Format(
                    LanguageController.GetString("@cashoutContentTxt2"),
                    (int)MgrSingleton<TradingManager>.instance.CurrentChoosePosition.NetValue);

                sellBtnTxt.text = string.Format(
                    LanguageController.GetString("@cashoutContentTxt3"),
                    (int)MgrSingleton<TradingManager>.instance.CashoutAmount);
                sellBtnTxtDisable.text = LanguageController.GetString("@sellUnavailable");
                RefreshCashoutBtnStatus((int)MgrSingleton<TradingManager>.instance.CashoutAmount > (int)MgrSingleton<TradingManager>.instance.CurrentChoosePosition.CashoutLimit);
            }
        }

        /// <summary>
        /// 收到比賽狀態暫停
        /// </summary>
        void SuspendedCurrentSelection()
        {
            // Acts only when the market has left both Open and OnlyBuyAvailable; then it closes
            // both the betting and the position panels. Otherwise it only logs the market state.
            if (MgrSingleton<TradingManager>.instance.CurrentGameMarket.State != GameMarketState.MarketState_Open &&
                MgrSingleton<TradingManager>.instance.CurrentGameMarket.State != GameMarketState.MarketState_OnlyBuyAvailable)
            {
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                OnCancel();
                OnCloseBettedContainer();
            }
            else
            {
                CustomDebug.DebugLogFormat("[TradingPage] game market state = {0}", MgrSingleton<TradingManager>.instance.CurrentGameMarket.State.ToString());
            }
        }

        /// <summary>
        /// 收到重新啟動逾時器的訊息
        /// </summary>
        void RestartPlaceOrderTimer()
        {
            // Restarting does not reset autoGetOrderCount, so polls already sent still count
            // toward the limit of three.
            placeOrderTimer.ReStartTimer();
        }

        /// <summary>
        /// 收到關閉逾時器的訊息
        /// </summary>
        void StopPlaceOrderTimer()
        {
            placeOrderTimer.StopTimer();
        }

        void DisplayAllCorrectScore()
        {
            // Creates a new full correct-score page under the AllCorrectScoreParent node on each
            // call.
            AllCorrectScorePage allCorrectScorePage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<AllCorrectScorePage>("AllCorrectScorePage", true, true);
            allCorrectScorePage.setParent(getVarNode("AllCorrectScoreParent").transform);
            allCorrectScorePage.onEnter();
        }

        /// <summary>
        /// Public entry for a failed sale. It shows the failure title and the given message. If the
        /// failure animation is not already playing, it swaps the spinner for that animation and
        /// schedules the failed-order reset in 2 s through HideTradingContainer.
        /// </summary>
        public void DisPlayCashoutFailedPrompt(string errorMessage)
        {
            currentClientOrderID = string.Empty;
            UnCheckMarketStatus();
            cashoutPromptTitleTxt.text = LanguageController.GetString("@placeOrderFailed");
            cashoutPromptTxt.text = errorMessage;
            if (!cashoutFailedAni.tween.IsPlaying())
            {
                getVarNode("cashoutLoadingObj").SetActive(false);
                cashoutFailedAni.gameObject.SetActive(true);
                cashoutSuccessAni.gameObject.SetActive(false);
                cashoutFailedAni.DORestart();
                StartCoroutine(HideTradingContainer(false));
            }
        }

        public void MoveTradingContent(string chooseName)
        {
            // Finds the indexes of the centred page and the target page by their stripped names; a
            // name that is not found counts as index 0. For a target to the right, dragNum drops
            // by the gap and the lists rotate left that many times: centre 1 and target 3 give two
            // rotations and move dragNum from -1 to -3.
            int nowNum = 0;
            int changeNum = 0;
            for (int i = 0; i < tradingContentList.Count; i++)
            {
                if (currentChooseContentName == tradingContentList[i].name.Replace("(Clone)", string.Empty))
                {
                    nowNum = i;
                }

                if (chooseName == tradingContentList[i].name.Replace("(Clone)", string.Empty))
                {
                    changeNum = i;
                }
            }

            ActiveTradingContent();
            timer = 0;
            isPageMoving = true;
            isHideTradingContent = false;
            if (nowNum > changeNum)
            {
                dragNum = dragNum + (nowNum - changeNum);
                ResetTradingTypeAndContentLocation(false, 1);
                tradingContentParentRT.DOAnchorPosX(dragNum * 720.0f, 0.5f).SetEase(Ease.OutCubic).OnComplete(() =>
                {
                    isPageMoving = false;
                });
                tradingTypeParentRT.DOAnchorPosX((dragNum + 1) * 169.0f, 0.5f).SetEase(Ease.OutCubic);
            }
            else if (nowNum < changeNum)
            {
                dragNum = dragNum - (changeNum - nowNum);
                ResetTradingTypeAndContentLocation(true, changeNum - nowNum);
                tradingContentParentRT.DOAnchorPosX(dragNum * 720.0f, 0.5f).SetEase(Ease.OutCubic).OnComplete(() =>
                {
                    isPageMoving = false;
                });
                tradingTypeParentRT.DOAnchorPosX((dragNum + 1) * 169.0f, 0.5f).SetEase(Ease.OutCubic);
            }

            // The dropdown closes after any choice.
            gameplayListRT.gameObject.SetActive(false);
        }

        //更新賣出按鈕狀態(是否可點選)
        void RefreshCashoutBtnStatus(bool enable)
        {
            // The enable flag is overridden to disabled when the market is OnlyBuyAvailable, or
            // when the selection is closed, in error, suspended, manually suspended, sell-only or
            // buy-only. With no selection, only the flag decides.
            if (MgrSingleton<TradingManager>.instance.CurrentGameSelection != null)
            {
                if (MgrSingleton<TradingManager>.instance.CurrentGameMarket.State == GameMarketState.MarketState_OnlyBuyAvailable ||
                    MgrSingleton<TradingManager>.instance.CurrentGameSelection.Status == SelectionStatus.SelectionState_Closed ||
                    MgrSingleton<TradingManager>.instance.CurrentGameSelection.Status == SelectionStatus.SelectionState_Error ||
                    MgrSingleton<TradingManager>.instance.CurrentGameSelection.Status == SelectionStatus.SelectionState_ManualSuspended ||
                    MgrSingleton<TradingManager>.instance.CurrentGameSelection.Status == SelectionStatus.SelectionState_Suspended ||
                    MgrSingleton<TradingManager>.instance.CurrentGameSelection.Status == SelectionStatus.SelectionState_OnlySellAvailable ||
                    MgrSingleton<TradingManager>.instance.CurrentGameSelection.Status == SelectionStatus.SelectionState_OnlyBuyAvailable)
                {
                    // Disabling the Button component stops it from taking clicks, while the two
                    // nodes swap the visuals.
                    sellBtn.enabled = false;
                    getVarNode("sellBtnEnable").SetActive(false);
                    getVarNode("sellBtnDisable").SetActive(true);
                    return;
                }
            }
            if (enable)
            {
                sellBtn.enabled = true;
                getVarNode("sellBtnEnable").SetActive(true);
                getVarNode("sellBtnDisable").SetActive(false);
            }
            else
            {
                sellBtn.enabled = false;
                getVarNode("sellBtnEnable").SetActive(false);
                getVarNode("sellBtnDisable").SetActive(true);
            }
        }

        /// <summary>
        /// Picks the increments from the balance that fits the match type: single player uses the
        /// account balance and other types use the tournament balance. Above 100000 they are
        /// 1000/10000/100000, otherwise 1000/5000/10000, so a balance of exactly 100000 gets the
        /// smaller set.
        /// </summary>
        void ChangeDefaultAdditionalAmount()
        {
            CustomDebug.DebugLog("... C# TradingPage ChangeDefaultAdditionalAmount ...");

            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
            {
                if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance > 100000)
                {
                    firstAdditionalAmount = 1000;
                    secondAdditionalAmount = 10000;
                    thirdAdditionalAmount = 100000;
                    addFirstAmount.text = "+" + firstAdditionalAmount;
                    addSecondAmount.text = "+" + secondAdditionalAmount;
                    addThirdAmount.text = "+" + thirdAdditionalAmount;
                }
                else
                {
                    firstAdditionalAmount = 1000;
                    secondAdditionalAmount = 5000;
                    thirdAdditionalAmount = 10000;
                    addFirstAmount.text = "+" + firstAdditionalAmount;
                    addSecondAmount.text = "+" + secondAdditionalAmount;
                    addThirdAmount.text = "+" + thirdAdditionalAmount;
                }
            }
            else
            {
                if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayTournamentBalance > 100000)
                {
                    firstAdditionalAmount = 1000;
                    secondAdditionalAmount = 10000;
                    thirdAdditionalAmount = 100000;
                    addFirstAmount.text = "+" + firstAdditionalAmount;
                    addSecondAmount.text = "+" + secondAdditionalAmount;
                    addThirdAmount.text = "+" + thirdAdditionalAmount;
                }
                else
                {
                    firstAdditionalAmount = 1000;
                    secondAdditionalAmount = 5000;
                    thirdAdditionalAmount = 10000;
                    addFirstAmount.text = "+" + firstAdditionalAmount;
                    addSecondAmount.text = "+" + secondAdditionalAmount;
                    addThirdAmount.text = "+" + thirdAdditionalAmount;
                }
            }
        }

        /// <summary>
        /// The flag is cleared before the check, so one level-up chance is used by at most one bet
        /// or sale.
        /// </summary>
        void CheckLevelUp()
        {
            if (MgrSingleton<DRAROVOAchievementManager>.instance.CanShowLevelUp)
            {
                MgrSingleton<DRAROVOAchievementManager>.instance.CanShowLevelUp = false;
                MgrSingleton<DRAROVOAchievementManager>.instance.CheckUserLevelUp();
            }
        }

        #region - Clear -

        /// <summary>
        /// Empties the market table and removes the position panel listeners, then nulls the
        /// reference so later null-checked calls skip it.
        /// </summary>
        void ClearData()
        {
            gameMarketList.Clear();

            if (bettedContainerAni != null)
            {
                bettedContainerAni.onComplete.RemoveAllListeners();
                bettedContainerAni = null;
            }
        }

        /// <summary>
        /// Exits each created content page and nulls its field; pages that were never created are
        /// skipped. The market table is emptied as well.
        /// </summary>
        void ClearTradingData()
        {
            if (nextTeamToScore != null)
            {
                nextTeamToScore.onExit();
                nextTeamToScore = null;
            }

            if (matchOdds != null)
            {
                matchOdds.onExit();
                matchOdds = null;
            }

            if (oddEven != null)
            {
                oddEven.onExit();
                oddEven = null;
            }

            if (correctScore != null)
            {
                correctScore.onExit();
                correctScore = null;
            }

            if (exactGoals != null)
            {
                exactGoals.onExit();
                exactGoals = null;
            }

            if (asianHandicap != null)
            {
                asianHandicap.onExit();
                asianHandicap = null;
            }

            if (overUnder != null)
            {
                overUnder.onExit();
                overUnder = null;
            }

            if (nextFiveMinutesToGoal != null)
            {
                nextFiveMinutesToGoal.onExit();
                nextFiveMinutesToGoal = null;
            }

            gameMarketList.Clear();
        }
        #endregion

        #endregion
    }
}
