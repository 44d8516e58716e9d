/*
 * Runs the betting panel for the next-period-to-goal market. It reads the match, the market's
 * first selection and its odds from shared managers, keeps the user's orders newest first, and
 * counts down up to five minutes from the latest order's submit time. The panel has three display
 * modes: no bet panels, past bets only, and a live bet with a countdown and a new-bet panel. Page
 * events update the data and the mode, and then redraw through RefreshUI, while clicks pass the
 * selection to TradingPage. onEnter has to run first because it finds the nodes, wires the tween
 * callbacks and registers the listeners that onExit removes.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;
namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class NextFiveMinutesToGoalContent : BasePage
    {
        /// <summary>
        /// Each name says whether the left "myBets" panel and the right "newBet" panel are shown;
        /// with None, RefreshUI leaves every node as it is.
        /// </summary>
        private enum DisplayType
        {
            None = 0,
            HaveNotLeftAndRight = 1,
            HaveLeftHaveNotRight = 2,
            HaveLeftAndRight = 3,

        }

        /// <summary>
        /// Holds the seconds gathered since the last countdown tick; it is reset to 0 rather than
        /// reduced by 1, so each tick drops any fraction left over past the second.
        /// </summary>
        private double timer;

        // 当前赔率
        private double curOdds;

        // 倒计时
        private float countdown;

        // 点击tile的标记，判断要不要显示下一桌下注界面
        private int choosenIndex;

        // 倒计时开始标记，每5分钟结束后会停止倒计时
        private bool startCountdown;
        //用来控制调用onExcute里面倒计时函数的内容刷新的标记位，默认为false；倒计时完成后置为true，否则会导致倒计时完成后刷新内容了
        private bool doNotRefreshUI;
        /// <summary>
        /// RefreshOrder replaces this with a list sorted newest first, so orders[0] is the latest
        /// order and its SubmittedDate is where the countdown starts.
        /// </summary>
        private List<Order> orders = new List<Order>();

        // 当前比赛的数据
        private Match curMatchData;

        // 当前Market的数据
        private GameMarket curGameMarket;

        // 当前  Market的Selection
        private GameSelection curGameSelection;

        // 点击选择tile的order数据
        private Position curPosition;

        // 当前赔率文本
        private Text curOddsText;
        // next文本
        private Text newBetOddsText;
        // 倒计时文本
        private Text countdownText;

        // 倒计时图片
        private Image countdownImage;
        /// <summary>
        /// Set by onEnter, RefreshOrder, SettledResult, OnNewBet and EndOfCountdown, and read by
        /// RefreshUI to choose which nodes to show.
        /// </summary>
        private DisplayType displayType;
        private DOTweenAnimation centerImageMove;
        private DOTweenAnimation centerImageScale;
        private DOTweenAnimation rightImageMove;
        private DOTweenAnimation rightImageScale;
        private DOTweenAnimation rightImageDisplay;
        private DOTweenAnimation centerButtonAni;
        private DOTweenAnimation leftButtonAni;
        private DOTweenAnimation rightButtonAni;
        /// <summary>
        /// Resting positions taken in InitComponent, so that when a move tween finishes the buttons
        /// can be snapped back to where they started.
        /// </summary>
        private Vector2 centerPos;
        private Vector2 rightPos;
        /// <summary>
        /// A reused quaternion: its eulerAngles are set and it is then assigned to the ball's
        /// localRotation.
        /// </summary>
        private Quaternion rotations;
        /// <summary>
        /// Length of one round in seconds, used to turn the remaining time into the ring fill; for
        /// example, 150 seconds left gives 0.5 fill and a 180 degree ball rotation.
        /// </summary>
        private const float fiveMinute = 300f;

        //设置竞猜玩法的赔率刷新的方法
        public void SetCurrentGameMarket(GameMarket market)
        {
            // onEnter reads MatchID from this market before RefreshData replaces it from
            // TradingManager, so this has to be called before the page enters.
            curGameMarket = market;
        }


        //入场动画结束之后调用的方法
        public override void onEnter()
        {
            base.onEnter();

            // This is the starting mode until RefreshOrder finds orders and picks another.
            displayType = DisplayType.HaveNotLeftAndRight;

            MgrSingleton<OrderManager>.instance.RequestGetMatchOrders(curGameMarket.MatchID,
                MgrSingleton<DRAROVOTournamentManager>.instance.TournamentID, 360, 0);

            // Any value other than 1 means the tile is not chosen; OnChoose and RefreshData test
            // only for 1.
            choosenIndex = -100;
            startCountdown = false;
            doNotRefreshUI = false;
            countdown = 0;
            // The calls below have to stay in this order: InitComponent fills the text, image and
            // tween fields that InitComponentStatus and RefreshData use.
            rotations = Quaternion.identity;

            // 注册update
            RegUpdate();
            // 注册监听事件
            RegisterEvent();
            // 初始化组件
            InitComponent();
            // 初始化组件的状态
            InitComponentStatus();
            // 刷新数据
            RefreshData();
        }

        //注册监听事件
        private void RegisterEvent()
        {
            // 注册网络事件
            RegPageEvent("refreshData", RefreshData);
            // Each name maps a page event to its handler; RefreshUI, RefreshData and UncheckStatus
            // accept null args so they can also be called directly.
            RegPageEvent("RefreshUI", RefreshUI);
            RegPageEvent("betSuccess", BetSuccess);
            RegPageEvent("uncheckStatus", UncheckStatus);
            RegPageEvent("exit", ExitPage);
            RegPageEvent("refreshOrder", RefreshOrder);
            // SettledResult reads args[0] (compared with "won"), args[1] (compared with "yes")
            // and, for a win, a payout in args[2].
            RegPageEvent("settledResult", SettledResult);

            // 注册点击事件
            RegClickEvent("onChoose", OnChoose);
            // The click names match the nodes looked up elsewhere, such as onChoose, onNewBet and
            // onMyBets.
            RegClickEvent("onNewBet", OnNewBet);
            RegClickEvent("onMyBets", OnMyBets);
            RegClickEvent("onOK", OnOK);
            RegClickEvent("onHelp", OnHelp);
        }


        // 编辑器全屏反馈到热更新层增加功能函数时
        public override void onFunction(string name)
        {
            // Passes straight to the base page, with nothing added.
            base.onFunction(name);
        }

        // 每帧调用
        public override void onExecute()
        {
            base.onExecute();

            // startCountdown comes from the out value of CalculateCountdownTime; RefreshUI clears
            // it in the two non-live modes, and so does EndOfCountdown.
            if (startCountdown)
            {
                timer += Time.deltaTime;
                // A tick happens once more than one second has gathered, and each tick removes
                // exactly one second from countdown.
                if(timer>1)
                {
                    countdown -= 1;
                    // Shows the time as minutes and seconds; for example, 125 seconds becomes
                    // "02:05".
                    countdownText.text = ((int)(countdown / 60)).ToString("00") + ":" + (countdown % 60).ToString("00");
                    if (countdown % 60 == 60)
                    {
                        CustomDebug.DebugLogError("!!!!60！！！！");
                    }
                    // The ring fill and the ball angle come from the same ratio; at 90 seconds
                    // left the fill is 0.3 and the ball turns 108 degrees around z.
                    countdownImage.fillAmount = (float)(countdown / fiveMinute);
                    timer = 0;
                    rotations.eulerAngles = new Vector3(0, 0, 360 * countdownImage.fillAmount);
                    getVarNode("ballPosition").GetComponent<RectTransform>().localRotation = rotations;

                    // doNotRefreshUI is set before EndOfCountdown, so refresh events that arrive
                    // later cannot redraw the live layout over the end animation.
                    if (countdown <= 0)
                    {
                        doNotRefreshUI = true;
                        startCountdown = false;
                        EndOfCountdown();
                    }

                    // The last ten seconds switch to the until5s and yellow-bar nodes. At zero
                    // this falls to the else branch, so the normal and blue nodes come back after
                    // EndOfCountdown has run.
                    if (countdown > 0 && countdown <= 10)
                    {
                        getVarNode("normal").SetActive(false);
                        getVarNode("until5s").SetActive(true);
                        getVarNode("baryellow").SetActive(true);
                        getVarNode("barblue").SetActive(false);
                    }
                    else
                    {
                        getVarNode("normal").SetActive(true);
                        getVarNode("until5s").SetActive(false);
                        getVarNode("baryellow").SetActive(false);
                        getVarNode("barblue").SetActive(true);
                    }
                }
            }
        }

        // 页面关闭时反初始化
        public override void onExit()
        {
            // Clears the order list and removes the page listeners, the click listeners and the
            // update hook that onEnter registered.
            orders.Clear();
            // 取消所有事件监听
            UnRegPageAllEvent();
            // 取消所有按钮点击监听
            UnRegClickAllEvent();
            // 取消update
            UnRegUpdate();
        }

        // 初始化组件
        private void InitComponent()
        {
            // 获取节点
            curOddsText = getVar<Text>("oddsText");
            newBetOddsText = getVar<Text>("newBetOdds");
            countdownText = getVar<Text>("countdownText");
            countdownImage = getVar<Image>("countdownImage");
            // Resets the center tile to full size in case a scale tween left it changed.
            getVarNode("onChoose").GetComponent<RectTransform>().localScale = Vector3.one;
           

            // Of the tweens on endAnimation, only the one with id "end" gets this callback. When
            // it finishes, a new round starts through OnNewBet and the countdown order id is
            // cleared. TradingPage is told to close its betted container only when this market is
            // the current rule.
            var animator = getVarNode("endAnimation").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < animator.Length; i++)
            {
                if (animator[i].id == "end")
                {
                    animator[i].onComplete.AddListener(() =>
                    {
                        OnNewBet();
                        MgrSingleton<TradingManager>.instance.SetCountdownClientOrderID(string.Empty);
                        if (MgrSingleton<TradingManager>.instance.CurrentRuleType ==GameRuleType.RuleType_NextPeriodToGoal)
                        {
                            // 显示新下注的下注容器，关闭下注完成界面
                            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "onCloseBettedContainer");
                        }
                    });
                }

            }

            // The onChoose node needs a tween with id "move", because its onComplete is subscribed
            // right after this loop.
            var centerAni = getVarNode("onChoose").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < centerAni.Length; i++)
            {
                if (centerAni[i].id == "move")
                {
                    centerImageMove = centerAni[i];
                }
                else if (centerAni[i].id == "scale")
                {
                    centerImageScale = centerAni[i];
                }
            }
            centerPos = getVarNode("onChoose").GetComponent<RectTransform>().localPosition;
            // When the center move finishes, the tile snaps back to its saved position and scale.
            // The RefreshUI call here redraws nothing while doNotRefreshUI is still set.
            centerImageMove.onComplete.AddListener(() =>
            {
                getVarNode("onChoose").GetComponent<RectTransform>().localPosition = centerPos;
                getVarNode("onChoose").GetComponent<RectTransform>().localScale = Vector3.one;
                RefreshUI();

            });

            // The tween with id "button" gives press feedback when OnNewBet is clicked.
            var rightAni = getVarNode("onNewBet").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < rightAni.Length; i++)
            {
                if (rightAni[i].id == "move")
                {
                    rightImageMove = rightAni[i];
                }
                else if (rightAni[i].id == "scale")
                {
                    rightImageScale = rightAni[i];
                }
                else if (rightAni[i].id == "button")
                {
                    rightButtonAni = rightAni[i];
                }
            }
            rightPos = getVarNode("onNewBet").GetComponent<RectTransform>().localPosition;
            // This callback unfreezes the layout after OnNewBet. It hides newBet, clears
            // doNotRefreshUI and redraws. The center tween's own RefreshUI call has an effect only
            // if it finishes after this one.
            rightImageMove.onComplete.AddListener(() =>
            {
                getVarNode("onNewBet").GetComponent<RectTransform>().localPosition = rightPos;
                getVarNode("onNewBet").GetComponent<RectTransform>().localScale = Vector3.one;
                getVarNode("newBet").SetActive(false);
                doNotRefreshUI = false;

                RefreshUI();
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "onCloseBettedContainer");


            });

            // GetComponent returns the first tween on each node, which is used as that button's
            // press feedback or as the newBet display tween.
            leftButtonAni = getVarNode("onMyBets").GetComponent<DOTweenAnimation>();
            rightImageDisplay = getVarNode("newBet").GetComponent<DOTweenAnimation>();
        }

        // 初始化组件状态
        private void InitComponentStatus()
        {
            // Starts with a full ring and with the choose highlight, the unsettled badge, the
            // animation and both side panels hidden.
            countdownImage.fillAmount = 1;

            getVarNode("chooseActivity").SetActive(false);
            getVarNode("unsettleOrdersImage").SetActive(false);
            getVarNode("animation").SetActive(false);
   
            getVarNode("myBets").SetActive(false);
            getVarNode("newBet").SetActive(false);

            // Replays the newBet display tween from the start, as BetSuccess also does.
            rightImageDisplay.DORestart();
        }


        // 刷新数据
        private void RefreshData(object[] args = null)
        {
            CustomDebug.DebugLog(" ………… NextFiveMinutesToGoalContent RefreshData ………… ");

            // Reads fresh data from the managers, replacing the market that SetCurrentGameMarket
            // stored.
            curMatchData = MgrSingleton<MatchPageManager>.instance.CurrentMatchData;

            curGameMarket = MgrSingleton<TradingManager>.instance.CurrentGameMarkets[GameRuleType.RuleType_NextPeriodToGoal];

            // The market needs at least one selection: only the first is used, and its back odds
            // become the odds on display.
            curGameSelection = curGameMarket.Selections.FirstOrDefault();

            curOdds = curGameSelection.BackOdds;
            // TradingPage is updated only when this market is the active rule. If the tile is
            // chosen, the refreshed selection is sent again and the chosen position is cleared.
            if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_NextPeriodToGoal)
            {
                if (choosenIndex == 1)
                {
                    MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(curGameSelection);
                    MgrSingleton<TradingManager>.instance.CurrentChoosePosition = null;
                }

                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshData");
            }
            // The countdown is recalculated only when orders are known. It uses the match state,
            // stage, period start and end, and the newest order's submit time, and the out value
            // sets startCountdown. displayType is not changed here.
            if (orders.Count>0)
                countdown = MgrSingleton<TradingManager>.instance.CalculateCountdownTime(curMatchData.State,
                curMatchData.Stage, common.LongToDateTime(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchPeriodTime),
                common.LongToDateTime(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchPeriodEndTime),
                common.LongToDateTime(orders[0].SubmittedDate),out startCountdown);

            RefreshUI();
        }

        // 刷新界面
        private void RefreshUI(object[] args = null)
        {
            // Every branch below is skipped while doNotRefreshUI is set, which covers the time
            // from the end of a round until the new-bet tween finishes.
            if (!doNotRefreshUI)//一轮下注流程结束之后不可以再刷新详细界面
            {
                switch (displayType)
                {
                    case DisplayType.None:
                        break;

                    // 无左边，无右边
                    case DisplayType.HaveNotLeftAndRight:
                        // In the two non-live modes the countdown stops, the ring is full, the
                        // timer text is empty and the odds sit on the center tile.
                        startCountdown = false;

                        getVarNode("myBets").SetActive(false);
                        getVarNode("newBet").SetActive(false);
                        getVarNode("top").SetActive(false);
                        getVarNode("ballPosition").SetActive(false);
                        getVarNode("animation").SetActive(false);
          
                        getVarNode("countdownImage").SetActive(true);
                        getVarNode("promptText").SetActive(true);

                        curOddsText.text = curOdds.ToString();
                        countdownText.text = string.Empty;
                        countdownImage.fillAmount = 1;

                        // The center tile can be clicked only in the non-live modes; the live mode
                        // turns off its Button and Image.
                        getVar<Button>("onChoose").enabled = true;
                        getVar<Image>("onChoose").enabled = true;

                        break;
                    // Shows the past-bets panel and clears the countdown order id, so that no
                    // order is treated as counting down.
                    case DisplayType.HaveLeftHaveNotRight:
                        startCountdown = false;
                        getVarNode("countdownImage").SetActive(true);
                        getVarNode("myBets").SetActive(true);
                        getVarNode("newBet").SetActive(false);
                        getVarNode("top").SetActive(false);
                        getVarNode("ballPosition").SetActive(false);
                        getVarNode("animation").SetActive(false);
                      
                        getVarNode("promptText").SetActive(true);

                        curOddsText.text = curOdds.ToString();
                        countdownText.text = string.Empty;
                        countdownImage.fillAmount = 1;

                        getVar<Button>("onChoose").enabled = true;
                        getVar<Image>("onChoose").enabled = true;
                        MgrSingleton<TradingManager>.instance.SetCountdownClientOrderID(string.Empty);

                        break;
                    case DisplayType.HaveLeftAndRight:
                        // While counting, onExecute updates the text and the ring on each tick.
                        // Otherwise a still snapshot is drawn from the stored countdown; for
                        // example, 90 becomes "01:30" with 0.3 fill.
                        if (startCountdown)
                        {
                            getVarNode("top").SetActive(true);

                            getVarNode("normalGlow").SetActive(true);
                            getVarNode("animation").SetActive(true);
                            getVarNode("barglow").SetActive(true);

                            getVarNode("countdownAnimation").SetActive(true);
                            getVarNode("threeSecondsAnimation").SetActive(false);

                        }
                        else
                        {
                            getVarNode("top").SetActive(true);
                            getVarNode("normalGlow").SetActive(false);
                            getVarNode("normal").SetActive(true);
                            getVarNode("until5s").SetActive(false);
                            getVarNode("animation").SetActive(true);
                            getVarNode("barglow").SetActive(false);

                            getVarNode("countdownAnimation").SetActive(true);

                            countdownText.text = ((int)(countdown / 60f)).ToString("00") + ":" + (countdown % 60f).ToString("00");

                            countdownImage.fillAmount = (float)(countdown / fiveMinute);
                            rotations.eulerAngles = new Vector3(0, 0, 360 * countdownImage.fillAmount);
                            getVarNode("ballPosition").GetComponent<RectTransform>().localRotation = rotations;

                        }

                        // In live mode the odds move from the center tile to the new-bet panel.
                        curOddsText.text = string.Empty;
                        newBetOddsText.text = curOdds.ToString();
                        getVarNode("ballPosition").SetActive(true);
                        getVarNode("myBets").SetActive(true);
                        getVarNode("newBet").SetActive(true);
                        getVarNode("promptText").SetActive(false);

                        getVar<Button>("onChoose").enabled = false;
                        getVar<Image>("onChoose").enabled = false;
                        break;
                }
                // When the market is suspended, the large overlay is used in the non-live modes
                // and the small one in live mode. TradingPage is told only when this is the
                // current rule.
                if (MgrSingleton<TradingManager>.instance.IsMarketNotSuspended(curGameMarket.State))
                {
                    getVarNode("SuspendedBG").SetActive(false);
                    getVarNode("SuspendedBGSmall").SetActive(false);
                }
                else
                {
                    if (displayType == DisplayType.HaveLeftAndRight)
                    {
                        getVarNode("SuspendedBG").SetActive(false);
                        getVarNode("SuspendedBGSmall").SetActive(true);
                    }
                    else
                    {
                        getVarNode("SuspendedBG").SetActive(true);
                        getVarNode("SuspendedBGSmall").SetActive(false);
                    }

                    if (MgrSingleton<TradingManager>.instance.CurrentRuleType == GameRuleType.RuleType_NextPeriodToGoal)
                    {
                        MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "suspendedCurrentSelection");
                    }

                }
            }
        }


        // 刷新下注展示界面
        private void BetSuccess(object[] args)
        {
            // Shows both side panels and replays the newBet tween without changing displayType, so
            // the next RefreshUI call decides the layout.
            getVarNode("myBets").SetActive(true);
            getVarNode("newBet").SetActive(true);
            rightImageDisplay.DORestart();
        }

        // 取消所有点选
        private void UncheckStatus(object[] args = null)
        {
            // Clears the choice with the same not-chosen marker that onEnter uses.
            choosenIndex = -100;
            getVarNode("chooseActivity").SetActive(false);
        }

        //退出页面释放资源的刷新方法
        private void ExitPage(object[] args)
        {
            // Runs the onExit cleanup first and then destroys the page.
            onExit();
            onDestroy();
        }

        // 刷新订单数据
        private void RefreshOrder(object[] args)
        {
            // Reloads the match and rebuilds the order list from the manager's dictionary, newest
            // SubmittedDate first.
            curMatchData = MgrSingleton<MatchPageManager>.instance.CurrentMatchData;
            // 转列表，按时间排序
            orders = MgrSingleton<DRAROVOOrderManager>.instance.NextFiveMinutesOrders.Values.OrderByDescending(t => common.LongToDateTime(t.SubmittedDate)).ToList();
            // During betting, the sorted list is stored but the display, countdown and order
            // id stay as they are until a later refresh.
            if(MgrSingleton<TradingManager>.instance.CurrentTradingType==TradingType.IN_BETTING)
                return ;


            if (orders.Count > 0)
            {
                orders = orders.OrderByDescending(t => common.LongToDateTime(t.SubmittedDate)).ToList();
                // The newest order's submit time is the start point for the countdown.
                countdown = MgrSingleton<TradingManager>.instance.CalculateCountdownTime(curMatchData.State,
                curMatchData.Stage, common.LongToDateTime(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchPeriodTime),
                common.LongToDateTime(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchPeriodEndTime),
                common.LongToDateTime(orders[0].SubmittedDate), out startCountdown);
    
                CustomDebug.DebugLogError(" *** countdown is ," + countdown);
                // When the countdown is zero or more, the newest order becomes the countdown
                // order: a settled order shows past bets only, and an unsettled one shows the live
                // layout. When it is negative, past bets only are shown and the countdown order id
                // is left as it is.
                if (countdown >= 0)
                {
                    if (orders[0].Status== OrderStatus.OrderSettled)
                    {
                        displayType=DisplayType.HaveLeftHaveNotRight;
                    }
                    else
                    {
                        displayType = DisplayType.HaveLeftAndRight;
                    }
                    MgrSingleton<TradingManager>.instance.SetCountdownClientOrderID(orders[0].ClientOrderID);
                }
                else
                {
                    displayType = DisplayType.HaveLeftHaveNotRight;
                }
            }
            else
            {
                // With no orders the countdown stops but displayType stays as it was.
                startCountdown = false;
            }

            // The badge appears only when the manager reports unsettled orders for this market,
            // and it shows their count.
            if (MgrSingleton<DRAROVOOrderManager>.instance.UserUnsettledNextFMOrdersCount > 0)
            {
                getVarNode("unsettleOrdersImage").SetActive(true);
                getVar<Text>("unsettleOrdersCount").text = MgrSingleton<DRAROVOOrderManager>.instance.UserUnsettledNextFMOrdersCount.ToString();
            }
            else
            {
                getVarNode("unsettleOrdersImage").SetActive(false);
            }

            RefreshUI();
        }

        //一轮下注结束之后结算结果的展示方法
        private void SettledResult(object[] args)
        {
             
            // A win in live mode with "yes" shows the payout in ResultContainer, while other wins
            // show ResultContainer2. A non-win with "yes" shows the lost image, and a non-win
            // without "yes" shows nothing. double.Parse throws if args[2] is not a number.
            if (args[0].ToString() == "won")
            {
                if (displayType ==DisplayType.HaveLeftAndRight)
                {
                    double payout=0;
                    if (args[1].ToString()=="yes")
                    {
                        payout = double.Parse(args[2].ToString());
                        getVarNode("ResultContainer").SetActive(true);
                        getVarNode("wonImage").SetActive(true);
                        getVarNode("lostImage").SetActive(false);
                        // The payout is formatted into the localized win text through
                        // string.Format.
                        getVar<Text>("resultText").text = string.Format(LanguageController.GetString("@next5'Win"), payout);

                    }
                    else
                    {
                        getVarNode("ResultContainer2").SetActive(true);
                    }

                }
                else
                {
                    getVarNode("ResultContainer2").SetActive(true);
                }
            }
            else
            {
                if (args[1].ToString() == "yes")
                {
                    getVar<Text>("resultText").text = LanguageController.GetString("@next5'NotWin");
                    getVarNode("ResultContainer").SetActive(true);
                    getVarNode("wonImage").SetActive(false);
                    getVarNode("lostImage").SetActive(true);
                }
            }


            // Whatever the result, the mode falls back to past bets only and TradingPage closes
            // its betted container. RefreshUI redraws nothing while the round is frozen.
            displayType = DisplayType.HaveLeftHaveNotRight;
            RefreshUI();
            MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "onCloseBettedContainer");

        }

        

        //竞猜玩法中选择做出竞猜选择按钮回调的方法
        private void OnChoose()
        {
            // Works as a toggle: it selects when the trading type is NONE or the tile is not
            // already chosen, and otherwise it deselects. A held position with a positive net
            // amount selects BUYAGAIN_SELL, and anything else selects NONE_SELECTEDAMOUNT.
            if (MgrSingleton<TradingManager>.instance.CurrentTradingType == TradingType.NONE || choosenIndex != 1)
            {
                getVarNode("chooseActivity").SetActive(true);
                choosenIndex = 1;
              
                if (curPosition != null && curPosition.NetAmount > 0)
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.BUYAGAIN_SELL);
                }
                else
                {
                    MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE_SELECTEDAMOUNT);
                }

                MgrSingleton<TradingManager>.instance.CurrentChoosePosition = curPosition;
                MgrSingleton<TradingManager>.instance.CurrentChooseMarketName = LanguageController.GetString("@nextfivetogoalDescription");
                MgrSingleton<TradingManager>.instance.CurrentChooseSelectionName = LanguageController.GetString("@nextfivetogoalPrize");
                MgrSingleton<TradingManager>.instance.SetCurrentGameSelection(curGameSelection);
                // The market name, selection name and selection are stored in TradingManager
                // before TradingPage is asked to show its betting container.
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "displayBettingContainer");
            }
            else
            {
                getVarNode("chooseActivity").SetActive(false);
                UncheckStatus();

                // Deselecting resets the trading type to NONE and has TradingPage redraw.
                MgrSingleton<TradingManager>.instance.SetTradingType(TradingType.NONE);
                MgrSingleton<PageManager>.instance.refreshPage("TradingPage", "refreshUI");
            }

        }

        //竞猜玩法的，设置新的下注按钮的回调方法
        private void OnNewBet()
        {
          
            // Freezes the layout until the right move tween's callback clears this flag. The mode
            // set below is drawn only then.
            doNotRefreshUI = true;
            
            if (rightButtonAni!=null)
            {
                rightButtonAni.DORestart();
            }
            displayType = DisplayType.HaveLeftHaveNotRight;
            getVarNode("top").SetActive(false);
            getVarNode("ballPosition").SetActive(false);
            getVarNode("animation").SetActive(false);
            countdownImage.fillAmount = 1;

            // Both move tweens restart, and their completion callbacks snap the buttons back and
            // redraw.
            centerImageMove.DORestart();
            rightImageMove.DORestart();

        }

        //查看下注记录按钮的回调的方法
        private void OnMyBets()
        {
            if (leftButtonAni!=null)
            {
                leftButtonAni.DORestart();
            }
            // Requests the unsettled orders and the user's orders for this match and tournament,
            // sets the transaction view to in-play, and then shows a loading page.
            MgrSingleton<OrderManager>.instance.RequestUserUnsettledOrders(MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID,
    MgrSingleton<MatchPageManager>.instance.getCurTournamentId());
            MgrSingleton<DRAROVOTransactionsManager>.instance.SetTransactionTag(true);
            MgrSingleton<DRAROVOTransactionsManager>.instance.SetTransactionPageType(TransactionPageType.INPLAY);
            MgrSingleton<OrderManager>.instance.RequestUserOrders(curMatchData.MatchID,
                        MgrSingleton<DRAROVOUserManager>.instance.UserID, MgrSingleton<MatchPageManager>.instance.getCurTournamentId());

            MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
        }
        private void OnOK()
        {

            // Hides only ResultContainer; ResultContainer2 is not touched here.
            getVarNode("ResultContainer").SetActive(false);
        }
        //比赛详情界面帮助按钮的回调的方法
        private void OnHelp()
        {//帮助
            // Builds the guide page from its prefab, sets it to the in-play guide type, and then
            // pushes it.
            var popup =
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<GuideNextFiveMinutesToGoalPage>("GuideNextFiveMinutesToGoalPage", false, true);
            popup.SetType((int)GuideType.Inplay);
            MgrSingleton<PageManager>.instance.pushPage("GuideNextFiveMinutesToGoalPage");
        }
        
        //计时结束一轮下注流程觉走
        private void EndOfCountdown()
        {
            // Ends a round: the layout is frozen and set to past bets only, the ring is hidden and
            // the three-seconds animation is shown. The layout stays frozen until OnNewBet's right
            // move tween clears doNotRefreshUI, and OnNewBet is also called by the "end" tween
            // callback set in InitComponent.
            CustomDebug.DebugLogWarning("Next 5' Minutes to goal end of countdown");
            startCountdown = false;
            doNotRefreshUI = true;
            displayType = DisplayType.HaveLeftHaveNotRight;

            getVarNode("countdownImage").SetActive(false);
            getVarNode("animation").SetActive(true);
            getVarNode("countdownAnimation").SetActive(false);
            getVarNode("threeSecondsAnimation").SetActive(true);
        }
    }
}
