/*
 * Shows a match jackpot pool on nine digit wheels and lets the user pull a lever to claim it.
 * onEnter requests the jackpot, builds the UI and wires the lever's drag events. The "RefreshPage"
 * action arrives through onFunction or a UMSG_PAGE_REFRESH message and runs InitJackpotData, which
 * loads the pool into the wheels, works out the spin count and starts the countdown. A long enough
 * pull runs OnSpin, which spins the wheels and sends a claim, or in the tutorial lands on the
 * target set by SetTarget. The "CollectResult" action then sets each wheel's stop index, and
 * ShowWonJackpot waits until every wheel is ready before it shows the result and re-enables the
 * MatchPage buttons.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// 奖池页面
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class JackpotPage : BasePage
    {
        /// <summary>
        /// 当前比赛的ID
        /// </summary>
        private long matchID = 0;

        /// <summary>
        /// Taken from IncentiveManager's MatchJackpotMap on enter, or 0 when the match has no
        /// entry. InitJackpotData replaces it with CurrentJackpotInfo's id, and it is sent with
        /// ClaimMatchJackpot.
        /// </summary>
        private long jackpotID = 0;

        /// <summary>
        /// Snapshot from DRAROVOIncentivesManager. CalculateTime reads its EndDateTime every second
        /// and ShowWonJackpot reads its Points, so both need it to be non-null. ClearData sets it
        /// back to null.
        /// </summary>
        private Jackpot currentJackpotInfo;

        /// <summary>
        /// 支持最多9位数
        /// </summary>
        private const int MAX_DIGITS = 9;
        /// <summary>
        /// 控件拉下的最小范围值
        /// </summary>
        private const float MIN_GAP = 90f;
        // 当前可用的摇奖次数
        private int spinAvailableTimes = 0;
        /// <summary>
        /// 摇奖杆初始位置
        /// </summary>
        private Vector2 beginDragPosition;
        /// <summary>
        /// 控件初始位置
        /// </summary>
        private Vector2 objectBeginDragPosition;
        /// <summary>
        /// 控件结束位置
        /// </summary>
        private Vector2 objectEndDragPosition;
        // 当前获得的奖池金额
        private int[] jackpotNums;
        // 滚轮的索引数组
        private int[] currentIndex;
        // 计时器是否在运行
        private bool isCalculating = false;
        // 是否正在摇奖
        private bool isSpin = false;
        // 剩余时间
        private long runningTime;
        // 默认状态下滚轮开始时的初始索引
        private int startIndex = 0;
        // 是否应该显示特效
        private bool shouldShowEffect = false;
        // 当前是否显示特效
        private bool isEffectShown = false;

        /// <summary>
        /// Adds up Time.deltaTime in onExecute while isSpin is set. OnSpin resets it to 0, and
        /// reaching 10 seconds ends the spin as a timeout.
        /// </summary>
        private float timer;

        /// <summary>
        /// Length of the tweens that make the ball follow the finger. It is also the delay before
        /// the return tweens in OnEndDrag.
        /// </summary>
        private const float duration = 0.1f;
        private float xPos;
        private int spinCounter = 0;
        /// <summary>
        /// Stops a second OnSpin from starting while one runs. It is set when OnSpin begins and
        /// cleared when OnSpin rejects the pull, or one second after ShowWonJackpot shows the
        /// result.
        /// </summary>
        private bool isRunning = false;
        /// <summary>
        /// In the tutorial, SetTarget fills it and the mock spin lands on it. Otherwise
        /// HandleClaimedResult overwrites it with ClaimedPoints, and ShowWonJackpot passes it to
        /// ShowSlotCoinInfo.
        /// </summary>
        private int points = 0;
        /// <summary>
        /// Shared by StopMockSpin, StopSpinSound and ShowWonJackpot, which each refill it from
        /// CheckIsPlaying while they wait for the wheels.
        /// </summary>
        private bool isPlaying = false;
        /// <summary>
        /// Seconds left on the tutorial countdown. MockCalculateTime counts it down by one each
        /// second.
        /// </summary>
        private int mockTime = 0;

        private string errorInfo = string.Empty;
        /// <summary>
        /// Text that ShowWonJackpot writes to the won amount once the wheels stop. It is "0" after
        /// a timeout, a failed claim or a zero-point result.
        /// </summary>
        private string wonResult = string.Empty;

        /// <summary>
        /// 奖池数量
        /// </summary>
        private Text jackpotPool;
        /// <summary>
        /// 赢得的金额
        /// </summary>
        private Text wonJackpotInfo;
        /// <summary>
        /// 剩余的摇奖次数
        /// </summary>
        private Text spinAvailableInfo;
        /// <summary>
        /// 倒计时
        /// </summary>
        private Text timeCounter;
        /// <summary>
        /// 控杆
        /// </summary>
        private GameObject joystickBall;
        /// <summary>
        /// 摇奖杆
        /// </summary>
        private RectTransform stickRect;
        /// <summary>
        /// 老虎机图片
        /// </summary>
        private GameObject slotIcon;
        /// <summary>
        /// 标准奖池金额图片
        /// </summary>
        private GameObject coinIcon;
        /// <summary>
        /// 中奖达到某界限展示的slot game Icon动画
        /// </summary>
        private GameObject winSlotIconObj;
        /// <summary>
        /// 成功领取特效
        /// </summary>
        private GameObject glowObjs;

        /// <summary>
        /// Index i holds node Wheel{i+1}. The same index is used in jackpotNums, where index 0
        /// holds the most significant digit.
        /// </summary>
        private RectTransform[] rollerObjs;

        /// <summary>
        /// One controller per wheel, taken from the same node as rollerObjs[i]. The page drives the
        /// spin only through InitializeIndex, UpdateImage, Rotate, SetTargetIndex and IsReady.
        /// </summary>
        private JackpotNumRollController[] rollController;

        /// <summary>
        /// Played when the pool value is first shown and when the won amount is revealed. Both are
        /// skipped when the node has no such component.
        /// </summary>
        private DOTweenAnimation jackpotPoolAnim, wonJackpotAnim;

        /// <summary>
        /// Maps action tags to callbacks. onInit fills it, and onFunction and OnReceiveMessage look
        /// tags up in it. The default string comparer is used, so tags must match exactly,
        /// including case.
        /// </summary>
        private Dictionary<string, Action> ActionsMap = new Dictionary<string, Action>();

        private RectTransform jackpotContainerRect;

        /// <summary>
        /// Ease curve borrowed from the DOTweenAnimation on the AnimCurve node, used only by
        /// ShowJackpot's slide-in.
        /// </summary>
        private AnimationCurve curve;

        /// <summary>
        /// In OnDrag it is the ball's target anchored Y. In OnEndDrag it is the ball's displacement
        /// since the drag began.
        /// </summary>
        private float moveDistance;

        /// <summary>
        /// Register PageAction
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="funcCallback"></param>
        private void RegisterAction(string tag, Action funcCallback)
        {
            // The first registration for a tag wins. Later ones are ignored instead of throwing on
            // a duplicate key.
            if (!this.ActionsMap.ContainsKey(tag))
            {
                this.ActionsMap.Add(tag, funcCallback);
            }
        }

        /// <summary>
        /// Get PageAction
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        private Action GetAction(string tag)
        {
            Action action = null;
            // TryGetValue leaves action null for an unknown tag, so both callers check for null
            // before invoking it.
            this.ActionsMap.TryGetValue(tag, out action);

            return action;
        }

        /// <summary>
        /// Each tag below can be fired by onFunction or by a UMSG_PAGE_REFRESH message naming this
        /// page.
        /// </summary>
        public override void onInit()
        {
            this.RegisterAction("RefreshPage", this.InitJackpotData);
            this.RegisterAction("CollectResult", this.HandleClaimedResult);
                        
            this.RegisterAction("openSlot", this.OpenSlotPage);

            this.RegisterAction("showGlow", this.ShowGlow);
            this.RegisterAction("hideGlow", this.HideGlow);
        }

        public override void onEnter()
        {
            //当页面OnEnter时 注册消息的回调函数 用于比赛信息改变时刷新比赛信息页面
            this.registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, this.OnReceiveMessage);

            // Kept true while the page is open. ShowWonJackpot clears it after a result is shown,
            // and onExit clears it too.
            MgrSingleton<DRAROVOIncentivesManager>.instance.DonotRefreshJackpotPool = true;

            // Falls back to match 0 when MatchPageManager has no current match.
            this.matchID = MgrSingleton<MatchPageManager>.instance.CurrentMatchData == null ? 0 : MgrSingleton<MatchPageManager>.instance.CurrentMatchData.MatchID;

            if (!MgrSingleton<DRAROVOUserGuideManager>.instance.IsInTutorial)
            {
                // No request is sent in the tutorial. There, ShowMockJackpotData and SetTarget are
                // the public paths that fill the wheels and the spin target.
                MgrSingleton<IncentiveManager>.instance.GetUserMatchJackpot(this.matchID);
            }

            CustomDebug.DebugLogFormat("{0} - Get Jackpot from JackpotPage OnEnter: {1}", DateTime.Now, matchID);

            // jackpotID comes from the cached map here and is replaced later when InitJackpotData
            // finds a CurrentJackpotInfo.
            if (MgrSingleton<IncentiveManager>.instance.MatchJackpotMap.ContainsKey(this.matchID))
            {
                this.jackpotID = MgrSingleton<IncentiveManager>.instance.MatchJackpotMap[this.matchID].JackpotID;
            }
            else
            {
                this.jackpotID = 0;
            }

            // With zero spins, OnSpin answers a pull with the "@jackpotHasClaimed" prompt until
            // InitJackpotData or ShowMockJackpotData grants a spin.
            this.spinAvailableTimes = 0;
            this.isRunning = false;
            //初始化UI
            this.InitializeUIElems();
            //初始化拖动事件
            this.InitializeDrag();

            // The arrays start all zero. SplitNums writes only the significant digits, so
            // unwritten leading slots stay 0 and show as leading zeros on the wheels.
            this.jackpotNums = new int[MAX_DIGITS];
            this.currentIndex = new int[MAX_DIGITS];
        }

        public override void onExecute()
        {
            // Watchdog for a claim reply. It runs only between OnSpin setting isSpin and
            // HandleClaimedResult, or the tutorial branch, clearing it.
            if (this.isSpin)
            {
                this.timer += Time.deltaTime;
                // Example: if no result arrives after the frame deltas add up to 10 seconds, the
                // spin is abandoned, the user is told and the page is set as if the spin was used.
                if (this.timer >= 10)
                {
                    this.timer = 0;
                    this.isSpin = false;
                    MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@spinTimeoutTxt", 2f);
                    for (int i = 0; i < MAX_DIGITS; i++)
                    {
                        // Stops every wheel at index 11, the same index used for a failed claim
                        // and a zero-point result.
                        this.rollController[i].SetTargetIndex(11);
                    }

                    this.wonResult = "0";
                    // The spin count is set to 0, so any later pull gets the "@jackpotHasClaimed"
                    // prompt.
                    this.ShowAvailableSpinTimes(0);

                    this.isCalculating = false;
                    this.timeCounter.text = "00:00:00";

                    this.getVarNode("CountdownBoard").SetActive(false);
                    this.timeCounter.gameObject.SetActive(false);
                    MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "enableCloseBtn");
                }
            }
        }

        /// <summary>
        /// 弹出奖池界面
        /// </summary>
        public void ShowJackpot()
        {
            // The container is reset to the origin first, so the From tween below always starts
            // from the same place.
            this.jackpotContainerRect.anchoredPosition3D = new Vector3(0, 0, 0f);

            if (this.jackpotContainerRect != null)
            {
                // From() makes the container move from local Y -605 back to its current position,
                // over 0.8 seconds after a 0.6-second delay, using the borrowed curve.
                this.jackpotContainerRect.DOLocalMove(new Vector3(0, -605f, 0), 0.8f, false).From().SetDelay(0.6f).SetEase(this.curve);
            }
        }

        /// <summary>
        /// Tutorial path that fills the wheels without the server. Example: 1234567 shows as
        /// "1,234,567" on the wheels 0 0 1 2 3 4 5 6 7, with one spin available.
        /// </summary>
        public void ShowMockJackpotData(int initData)
        {
            this.jackpotPool.text = initData.ToString("#,##0");
            SplitNums(initData);
            InitializeCurrentIndex();
            ShowInitJackpotData();
            ShowAvailableSpinTimes(1);
        }

        /// <summary>
        /// Stores the value the tutorial spin will land on and starts the mock countdown from 72
        /// hours.
        /// </summary>
        public void SetTarget(int target)
        {
            this.points = target;
            this.StartCoroutine(this.MockCalculateTime());
        }

        /// <summary>
        /// 初始化UI
        /// </summary>
        private void InitializeUIElems()
        {
            this.jackpotPool = this.getVar<Text>("JackpotPoolValue");
            this.jackpotPool.text = "0";

            this.wonJackpotInfo = this.getVar<Text>("WonJackpotValue");
            this.wonJackpotInfo.text = "0";

            this.jackpotPoolAnim = this.getVar<DOTweenAnimation>("JackpotPoolBG");
            this.wonJackpotAnim = this.getVar<DOTweenAnimation>("WonJackpotBG");

            this.jackpotContainerRect = this.getVarNode("JackpotContainer").GetComponent<RectTransform>();
            this.curve = this.getVar<DOTweenAnimation>("AnimCurve").easeCurve;

            this.spinAvailableInfo = this.getVar<Text>("SpinTimesTxt");
            // A negative count, which means the jackpot is unavailable, is displayed as 0.
            this.spinAvailableInfo.text = string.Format("{0}: {1}", LanguageController.GetString("@jackpotSpinTxt"),
                spinAvailableTimes <= 0 ? 0 : spinAvailableTimes);

            this.timeCounter = this.getVar<Text>("Timer");
            this.timeCounter.text = "00:00:00";

            this.slotIcon = this.getVarNode("SlotIcon");
            this.slotIcon.SetActive(false);

            this.coinIcon = this.getVarNode("CoinIcon");
            this.coinIcon.SetActive(true);
            this.winSlotIconObj = this.getVarNode("winslotcoins");
            this.winSlotIconObj.SetActive(false);
            this.glowObjs = this.getVarNode("glowObjs");

            this.joystickBall = this.getVarNode("JoystickBall");
            this.stickRect = this.getVarNode("pullStick").GetComponent<RectTransform>();

            // The literal 9 matches MAX_DIGITS, which every other loop over these arrays uses.
            this.rollerObjs = new RectTransform[9];
            this.rollController = new JackpotNumRollController[9];
            for (int i = 0; i < 9; i++)
            {
                // Nodes are looked up by name from Wheel1 to Wheel9. Each must carry a
                // JackpotNumRollController, or later calls on rollController[i] will fail.
                this.rollerObjs[i] = this.getVarNode(string.Format("Wheel{0}", i + 1)).GetComponent<RectTransform>();
                this.rollController[i] = this.rollerObjs[i].GetComponent<JackpotNumRollController>();
            }
        }

        /// <summary>
        /// 控杆的拖动事件
        /// </summary>
        private void InitializeDrag()
        {
            //拖动功能实现
            EventTriggerListener.Get(this.joystickBall).onBeginDrag = OnBeginDrag;
            EventTriggerListener.Get(this.joystickBall).onDrag = OnDrag;
            EventTriggerListener.Get(this.joystickBall).onEndDrag = OnEndDrag;
        }

        /// <summary>
        /// 鼠标拖动事件开始时
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eventData"></param>
        private void OnBeginDrag(GameObject obj, PointerEventData eventData)
        {
            //开始拖动记录起点Pos
            this.beginDragPosition = eventData.position;
            // The ball's start position is recorded together with the pointer start, so OnDrag can
            // move the ball by the pointer's offset.
            this.objectBeginDragPosition = obj.GetComponent<RectTransform>().anchoredPosition;
        }

        /// <summary>
        /// 鼠标拖动事件进行时
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eventData"></param>
        private void OnDrag(GameObject obj, PointerEventData eventData)
        {
            // 计算移动距离
            this.moveDistance = this.objectBeginDragPosition.y + (eventData.position - this.beginDragPosition).y;
            // 判断移动距离的合法性（达到一定阈值，且不能太小）
            if (this.moveDistance <= 100 && this.moveDistance > -100 + 30)
            {
                // The ball follows the finger only while its target Y is in the range (-70, 100].
                // Example: start Y 100 and drag down 150 pixels gives -50, so it moves. Drag down
                // 200 gives -100, so it stays at the last accepted position.
                obj.GetComponent<RectTransform>().DOAnchorPosY(this.moveDistance, duration, false);
                // The stick tilts around the X axis by the raw pointer offset taken as degrees.
                // For example, a 50-pixel downward drag tilts it -50 degrees.
                this.stickRect.DORotateQuaternion(Quaternion.Euler((eventData.position - this.beginDragPosition).y, 0, 0), duration).SetEase(Ease.Linear);
            }
        }

        /// <summary>
        /// 鼠标拖动结束
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eventData"></param>
        private void OnEndDrag(GameObject obj, PointerEventData eventData)
        {
            //拖动结束记录终点Pos
            this.objectEndDragPosition = obj.GetComponent<RectTransform>().anchoredPosition;
            // Uses the ball's final anchored position, not the pointer. Clamping in OnDrag
            // therefore limits how far a pull can count.
            this.moveDistance = this.objectEndDragPosition.y - this.objectBeginDragPosition.y;
            // Example: the ball starts at 100 and ends at -50, so the distance is 150, which
            // reaches 90 and starts a spin. Ending at 20 gives 80, which starts nothing.
            if (CalcAbs(this.moveDistance) >= MIN_GAP)
            {
                AudioController.Instance.SoundPlay("jackpotStartSpin", 0.8f);
                //触发摇奖
                if (!this.isRunning)
                {
                    // If a spin is already running the pull only plays the sound. OnSpin itself
                    // decides whether a spin is allowed.
                    StartCoroutine(OnSpin());
                }
            }

            // The return tweens wait one duration so the last OnDrag tween of the same length can
            // finish first. The ball goes back to Y 100 and the stick goes back to no rotation.
            obj.GetComponent<RectTransform>().DOAnchorPosY(100f, duration, false).SetDelay(duration);
            this.stickRect.DORotateQuaternion(Quaternion.Euler(Vector3.zero), duration).SetDelay(duration).SetEase(Ease.Linear);
        }

        private void InitJackpotData()
        {
            CustomDebug.DebugLogFormat("{0} - Initialized jackpot info: JackpotPage - InitJackpotData", DateTime.Now);

            this.currentJackpotInfo = MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentJackpotInfo;
            if (this.currentJackpotInfo != null)
            {
                this.jackpotID = this.currentJackpotInfo.JackpotID;

                // Points is cut to an int and grouped by thousands. For example, 1234567.8 is
                // shown as "1,234,567".
                this.jackpotPool.text = ((int)this.currentJackpotInfo.Points).ToString("#,##0");
                CustomDebug.DebugLogFormat("{0} - match id: {1} - jackpot id: {2}", DateTime.Now, this.matchID, this.jackpotID);

                SplitNums((int)this.currentJackpotInfo.Points);
                InitializeCurrentIndex();
                ShowInitJackpotData();
                // Spin count by status. After a claim, UnClaimable and Claimable give 0 and Closed
                // gives -1. Before a claim, only Claimable gives 1 and the other two give -1. Any
                // other status keeps the previous value. OnSpin uses 0 versus -1 to pick its
                // prompt.
                if (MgrSingleton<DRAROVOIncentivesManager>.instance.HasClaimed)
                {
                    switch (this.currentJackpotInfo.Status)
                    {
                        case JackpotStatus.Jackpot_UnClaimable:
                            this.spinAvailableTimes = 0;
                            break;
                        case JackpotStatus.Jackpot_Claimable:
                            this.wonJackpotInfo.text = "0";
                            this.spinAvailableTimes = 0;
                            break;
                        case JackpotStatus.Jackpot_Closed:
                            this.spinAvailableTimes = -1;
                            break;
                    }
                }
                else
                {
                    switch (this.currentJackpotInfo.Status)
                    {
                        case JackpotStatus.Jackpot_UnClaimable:
                            this.spinAvailableTimes = -1;
                            break;

                        case JackpotStatus.Jackpot_Claimable:
                            this.wonJackpotInfo.text = "0";
                            this.spinAvailableTimes = 1;
                            break;

                        case JackpotStatus.Jackpot_Closed:
                            this.spinAvailableTimes = -1;
                            break;
                    }
                }

                this.spinAvailableInfo.text = string.Format("{0}: {1}", LanguageController.GetString("@jackpotSpinTxt"),
                spinAvailableTimes <= 0 ? 0 : spinAvailableTimes);

                // The countdown board and glow appear only when a spin is available.
                if (this.spinAvailableTimes > 0)
                {
                    this.getVarNode("CountdownBoard").SetActive(true);
                    this.timeCounter.gameObject.SetActive(true);
                    this.ShowEffects(true);

                    // Recorded so that HideGlow and ShowGlow can put the glow back to this state.
                    this.isEffectShown = true;
                    // 开始计时
                    this.isCalculating = true;
                    // The coroutine runs until isCalculating is cleared or the end time passes.
                    StartCoroutine(CalculateTime());
                }
                else
                {
                    this.ShowEffects(false);

                    this.isEffectShown = false;

                    this.getVarNode("CountdownBoard").SetActive(false);
                    this.timeCounter.gameObject.SetActive(false);
                }
            }
            else
            {
                CustomDebug.DebugLogError("Initialized Jackpot info is null");
            }
        }

        /// <summary>
        /// 倒计时逻辑
        /// </summary>
        /// <returns></returns>
        private IEnumerator CalculateTime()
        {
            var waitForSeconds = new WaitForSeconds(1f);
            while (this.isCalculating)
            {
                // Remaining seconds are the end time minus UTC now plus the server time offset.
                // Example: an end time 3 hours ahead with a zero offset gives 10800.
                this.runningTime = (long)(common.LongToDateTime(this.currentJackpotInfo.EndDateTime) - DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;
                if (this.runningTime > 0)
                {
                    // Hours are not wrapped at 24. Example: 93784 seconds is 26 hours, 184 seconds
                    // left, then 3 minutes and 4 seconds, shown as 26:03:04.
                    this.timeCounter.text = string.Format("{0}:{1}:{2}",
                    (this.runningTime / 3600).ToString("00"),
                    (this.runningTime % 3600 / 60).ToString("00"),
                    (this.runningTime % 3600 % 60).ToString("00"));

                    yield return waitForSeconds;
                }
                else
                {
                    // At expiry the jackpot is requested again and the loop ends. Clearing
                    // isCalculating elsewhere also ends it, but only at the next one-second check.
                    MgrSingleton<IncentiveManager>.instance.GetUserMatchJackpot(this.matchID);
                    CustomDebug.DebugLogFormat("{0} - Get user match jackpot Calculate Time", DateTime.Now);

                    this.isCalculating = false;
                }
            }
        }

        private IEnumerator MockCalculateTime()
        {
            var waitForSeconds = new WaitForSeconds(1f);
            // 259200 seconds is displayed as 72:00:00.
            this.mockTime = 259200;
            while (this.mockTime > 0)
            {
                this.timeCounter.text = string.Format("{0}:{1}:{2}",
                (this.mockTime / 3600).ToString("00"),
                (this.mockTime % 3600 / 60).ToString("00"),
                (this.mockTime % 3600 % 60).ToString("00"));
                this.mockTime--;
                yield return waitForSeconds;
            }

            this.timeCounter.text = "00:00:00";
        }

        private float CalcAbs(float src)
        {
            // Absolute value used only for the pull distance.
            return src > 0 ? src : -src;
        }

        /// <summary>
        /// 展示页面初始状态的奖池数据
        /// </summary>
        private void ShowInitJackpotData()
        {
            for (int i = 0; i < MAX_DIGITS; i++)
            {
                // Each wheel's picture is looked up by its digit. For example, digit 7 uses the
                // key "Jackpot_Num7" in DRAROVODigitalManager's map.
                this.rollController[i].UpdateImage(MgrSingleton<DRAROVODigitalManager>.instance.JackpotNumPicInfo["Jackpot_Num" + jackpotNums[i]]);
            }

            if (this.jackpotPoolAnim != null)
            {
                this.jackpotPoolAnim.DOPlay();
            }
        }

        /// <summary>
        /// 点击摇奖按钮
        /// </summary>
        private void AnimateJackpotData()
        {
            //滚轮开始处于运动状态
            for (int i = this.startIndex; i < MAX_DIGITS; i++)
            {
                // startIndex stays 0 here, so every wheel starts rotating.
                rollController[i].Rotate();
            }
        }

        /// <summary>
        /// 初始化滚轮的索引，初始化为获奖金额 +1
        /// </summary>
        private void InitializeCurrentIndex()
        {
            for (int i = 0; i < MAX_DIGITS; i++)
            {
                // Each wheel's start index is its digit plus one. For example, digit 0 starts at 1
                // and digit 9 starts at 10.
                currentIndex[i] = jackpotNums[i] + 1;
                rollController[i].InitializeIndex(currentIndex[i]);
            }
        }

        /// <summary>
        /// 对获得的金额进行按位分割组成索引
        /// </summary>
        /// <param name="num"></param>
        private void SplitNums(int num)
        {
            // Digits are filled from the right. Example: 1234567 writes 7 into slot 8 and 1 into
            // slot 2, and leaves slots 0 and 1 as they were. A zero writes nothing. If more than
            // nine digits remain, the loop stops, keeping only the lowest nine.
            int index = MAX_DIGITS - 1;
            while (num != 0)
            {
                if (index < 0)
                {
                    break;
                }

                jackpotNums[index--] = num % 10;
                num /= 10;
            }
        }

        /// <summary>
        /// 点击摇杆 - 摇奖逻辑
        /// </summary>
        /// <returns></returns>
        private IEnumerator OnSpin()
        {
            // Set before the wait so that a second pull during the 0.2 seconds cannot start
            // another OnSpin.
            this.isRunning = true;

            //等待滚轮索引的变化和滚轮状态的变化
            yield return new WaitForSeconds(0.2f);

            //判断此时页面处于的状态
            if (this.spinAvailableTimes < 0)
            {
                //无可用的摇奖次数
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@jackpotNotAvailable", 2f);
                // Cleared so the user can pull again after the prompt.
                this.isRunning = false;

                yield break;
            }
            else if (this.spinAvailableTimes == 0)
            {
                //无可用的摇奖次数
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@jackpotHasClaimed", 2f);
                // Cleared for the same reason. Zero means the spin was used up, while a negative
                // count means the jackpot is not available.
                this.isRunning = false;

                yield break;
            }

            //页面启动摇奖状态
            this.isSpin = true;

            //开始倒计时
            this.timer = 0;

            //重置转奖触发条件
            MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = false;

            // If any step throws, the catch gives back the account refresh flag and the MatchPage
            // buttons.
            try
            {
                // The buttons stay disabled until ShowWonJackpot re-enables them, or the timeout
                // in onExecute re-enables the close button.
                MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "disableCloseBtn");
                MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "disableChatBtn");

                AudioController.Instance.SoundPlay("jackpotSpin", 0.8f);
                // Restarts the spin sound for as long as isSpin stays set.
                this.StartCoroutine(this.PlaySpinSound());
                AnimateJackpotData();

                if (!MgrSingleton<DRAROVOUserGuideManager>.instance.IsInTutorial)
                {
                    // HandleClaimedResult, registered under "CollectResult", reads the outcome of
                    // this claim from DRAROVOIncentivesManager.
                    MgrSingleton<IncentiveManager>.instance.ClaimMatchJackpot(this.matchID, this.jackpotID);
                }
                else
                {
                    // Clearing isSpin right away keeps the 10-second watchdog in onExecute from
                    // firing and ends the sound loop.
                    this.isSpin = false;
                    for (int i = 0; i < MAX_DIGITS; i++)
                    {
                        // The array is zeroed first because SplitNums leaves the leading slots
                        // untouched.
                        this.jackpotNums[i] = 0;
                    }

                    this.SplitNums(this.points);
                    for (int i = 0; i < MAX_DIGITS; i++)
                    {
                        this.rollController[i].SetTargetIndex(this.jackpotNums[i]);
                    }

                    this.isCalculating = false;

                    MgrSingleton<PageManager>.instance.sendPageMessage("NewUserGuidePage", "showFinger", false);

                    // Waits for the wheels, then shows the mock result.
                    this.StartCoroutine(this.StopMockSpin());
                }
            }
            catch (Exception ex)
            {
                CustomDebug.DebugLogError(ex.Message);
                // The flag that was cleared before the try is restored so account refreshes
                // resume.
                MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
                MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "enableCloseBtn");
                MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "enableChatBtn");
            }
        }

        /// <summary>
        /// 播放摇老虎机的声音
        /// </summary>
        /// <returns></returns>
        private IEnumerator PlaySpinSound()
        {
            // The spin sound is checked every 6.3 seconds and started again only if nothing is
            // playing.
            var waitForSeconds = new WaitForSeconds(6.3f);
            while (this.isSpin)
            {
                if (!AudioController.Instance.IsSoundPlaying())
                {
                    AudioController.Instance.SoundPlay("jackpotSpin", 0.8f);
                }

                yield return waitForSeconds;
            }
        }

        /// <summary>
        /// 处理领取结果
        /// </summary>
        private void HandleClaimedResult()
        {
            var currentReward = MgrSingleton<DRAROVOIncentivesManager>.instance.RewardType;
            var errorCode = MgrSingleton<DRAROVOIncentivesManager>.instance.ErrorCode;
            if (MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentJackpotInfo != null)
            {
                this.currentJackpotInfo = MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentJackpotInfo;
                // The live match page is told to refresh only when a new jackpot snapshot exists.
                MgrSingleton<PageManager>.instance.sendPageMessage("MatchLivePageContent", "refreshJackpotStatusHF");
            }

            // Clearing isSpin first stops the onExecute watchdog and the sound loop, whatever the
            // outcome.
            this.isSpin = false;

            // 判断处理结果是否是失败的 领取失败
            if (errorCode != 0)
            {
                // A failed claim shows the error code and stops every wheel at index 11. The won
                // amount then reads "0".
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)errorCode);
                for (int i = 0; i < MAX_DIGITS; i++)
                {
                    this.rollController[i].SetTargetIndex(11);
                }

                this.StartCoroutine(StopSpinSound(IncentiveRewardType.IncentiveReward_Unknown));
                this.wonResult = "0";
                this.StartCoroutine(this.ShowWonJackpot());
                
                return;
            }

            this.points = 0;
            // ClaimedPoints is cut to an int. Zero or below takes the else branch further down.
            this.points = (int)MgrSingleton<DRAROVOIncentivesManager>.instance.ClaimedPoints;
            if (this.points > 0)
            {
                // Only Points and SlotMatchineCoin set wheel targets and run ShowWonJackpot.
                // Unknown and TournamentTicket only stop the sound and apply the account. Any
                // reward type not listed does nothing here.
                switch (currentReward)
                {
                    case IncentiveRewardType.IncentiveReward_Unknown:
                        this.StartCoroutine(StopSpinSound(IncentiveRewardType.IncentiveReward_Unknown));

                        MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
                        // The pending account is applied only when its balance is positive, then
                        // it is cleared so ShowWonJackpot's same check will not apply it again.
                        if (MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo != null && MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo.Balance > 0d)
                        {
                            MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo);
                            MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo = null;
                        }
                        break;
                    case IncentiveRewardType.Points:
                        for (int i = 0; i < MAX_DIGITS; i++)
                        {
                            this.jackpotNums[i] = 0;
                        }

                        // Example: 5000 points leaves the wheels 0 0 0 0 0 5 0 0 0.
                        SplitNums(this.points);

                        for (int i = 0; i < MAX_DIGITS; i++)
                        {
                            this.rollController[i].SetTargetIndex(this.jackpotNums[i]);
                        }

                        this.wonResult = string.Format("{0}", this.points);
                        this.StartCoroutine(this.StopSpinSound(IncentiveRewardType.Points));
                        this.StartCoroutine(this.ShowWonJackpot());
                        break;
                    case IncentiveRewardType.SlotMatchineCoin:
                        for (int i = 0; i < MAX_DIGITS; i++)
                        {
                            // Every wheel stops at index 10 for a slot-coin reward.
                            this.rollController[i].SetTargetIndex(10);
                        }
                        this.wonResult = string.Format("{0}", this.points);
                        this.StartCoroutine(this.StopSpinSound(IncentiveRewardType.SlotMatchineCoin));
                        this.StartCoroutine(this.ShowWonJackpot());
                        break;
                    case IncentiveRewardType.TournamentTicket:
                        this.StartCoroutine(StopSpinSound(IncentiveRewardType.TournamentTicket));

                        MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
                        if (MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo != null && MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo.Balance > 0d)
                        {
                            MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo);
                            MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo = null;
                        }
                        break;
                }
            }
            else
            {
                for (int i = 0; i < MAX_DIGITS; i++)
                {
                    this.rollController[i].SetTargetIndex(11);
                }

                this.wonResult = "0";
                this.StartCoroutine(this.ShowWonJackpot());
            }
            
            // Runs for every non-error reply: no spins left, countdown stopped and hidden, glow
            // off.
            this.ShowAvailableSpinTimes(0);
            this.isCalculating = false;

            this.timeCounter.text = "00:00:00";

            this.getVarNode("CountdownBoard").SetActive(false);
            this.timeCounter.gameObject.SetActive(false);
            this.ShowEffects(false);

            this.isEffectShown = false;

            // The match is marked as no longer claimable in the solo match list, and that page is
            // asked to refresh its jackpot status.
            MgrSingleton<DRAROVOSoloMatchListManager>.instance.MatchJackpotClaimableMap[this.matchID] = false;
            MgrSingleton<PageManager>.instance.refreshPage("SoloMatchListPage", "refreshJackpotStatus");
        }

        private IEnumerator StopMockSpin()
        {
            // Polls every frame until every wheel reports IsReady.
            this.isPlaying = this.CheckIsPlaying();
            while (this.isPlaying)
            {
                this.isPlaying = this.CheckIsPlaying();
                yield return null;
            }

            if (AudioController.Instance.IsSoundPlaying())
            {
                AudioController.Instance.SoundPause("jackpotSpin");
            }

            AudioController.Instance.SoundStop("jackpotSpin");

            this.ShowAvailableSpinTimes(0);

            this.isCalculating = false;
            this.mockTime = -1; // reset mock time counter
            this.StopCoroutine(this.MockCalculateTime());
            this.timeCounter.text = "00:00:00";
            // In the tutorial the won amount is the target set through SetTarget. For example,
            // 5000 is shown as "5,000".
            this.wonJackpotInfo.text = this.points.ToString("#,##0");

            // The pause lets the result stay on screen before the account refresh flag is restored
            // and the guide page is told to show its result.
            yield return new WaitForSeconds(1.5f);
            MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
            MgrSingleton<PageManager>.instance.sendPageMessage("NewUserGuidePage", "showMockResult");
        }

        private IEnumerator StopSpinSound(IncentiveRewardType type)
        {
            // Polls every frame until all wheels are ready, so the spin sound stops only once they
            // do.
            this.isPlaying = this.CheckIsPlaying();
            while (this.isPlaying)
            {
                this.isPlaying = this.CheckIsPlaying();
                yield return null;
            }

            if (AudioController.Instance.IsSoundPlaying())
            {
                AudioController.Instance.SoundPause("jackpotSpin");
            }

            AudioController.Instance.SoundStop("jackpotSpin");

            // Waits one frame between stopping the spin sound and playing the reward sound.
            yield return null;
            if (type == IncentiveRewardType.Points)
            {
                AudioController.Instance.SoundPlay("jackpotGetCoin", 0.8f);
            }
            else if (type == IncentiveRewardType.SlotMatchineCoin)
            {
                AudioController.Instance.SoundPlay("jackpotGetSlotCoin", 0.8f);
            }
        }

        /// <summary>
        /// Sets the count and its label together. A negative count displays as 0.
        /// </summary>
        private void ShowAvailableSpinTimes(int spinTimes)
        {
            this.spinAvailableTimes = spinTimes;
            this.spinAvailableInfo.text = string.Format("{0}: {1}", LanguageController.GetString("@jackpotSpinTxt"),
                spinAvailableTimes <= 0 ? 0 : spinAvailableTimes);
        }

        /// <summary>
        /// Returns true while any wheel is not ready. It returns false only when all nine are
        /// ready.
        /// </summary>
        private bool CheckIsPlaying()
        {
            for (int i = 0; i < MAX_DIGITS; i++)
            {
                if (!this.rollController[i].IsReady)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Waits for the wheels by polling once a second, so the reveal can come up to a second
        /// after they stop.
        /// </summary>
        private IEnumerator ShowWonJackpot()
        {
            this.isPlaying = this.CheckIsPlaying();
            var waitForSecond = new WaitForSeconds(1);
            while (this.isPlaying)
            {
                this.isPlaying = this.CheckIsPlaying();
                yield return waitForSecond;
            }

            yield return null;

            MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "enableCloseBtn");
            MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "enableChatBtn");

            this.wonJackpotInfo.text = this.wonResult;

            MgrSingleton<DRAROVOIncentivesManager>.instance.DonotRefreshJackpotPool = false;
            // The pool label is refreshed from the snapshot that HandleClaimedResult may have
            // replaced with the post-claim one.
            this.jackpotPool.text = ((int)this.currentJackpotInfo.Points).ToString("#,##0");

            var currentReward = MgrSingleton<DRAROVOIncentivesManager>.instance.RewardType;
            // Three slot-coin reward types switch the icon to the slot picture and open the slot
            // coins page.
            var showSlotCoinsInfo = (currentReward == IncentiveRewardType.SlotMatchineCoin || 
                currentReward == IncentiveRewardType.IncentiveReward_SlotMachineCoin_Hundred ||
                currentReward == IncentiveRewardType.IncentiveReward_SlotMachineCoin_Thousand);
            if (showSlotCoinsInfo)
            {
                this.slotIcon.SetActive(true);
                this.coinIcon.SetActive(false);

                if (this.winSlotIconObj != null)
                {
                    this.winSlotIconObj.SetActive(true);
                    var pArray = this.winSlotIconObj.GetComponentsInChildren<DOTweenAnimation>();
                    if (pArray != null)
                    {
                        for (int i = 0; i < pArray.Length; ++i)
                        {
                            pArray[i].DOPlay();
                        }
                    }
                }

                // Opens the slot coins page half a second later, passing the claimed points.
                this.StartCoroutine(this.ShowSlotCoinInfo(this.points, currentReward));
            }
            else
            {
                this.slotIcon.SetActive(false);
                this.coinIcon.SetActive(true);
            }

            if (this.wonJackpotAnim != null)
            {
                this.wonJackpotAnim.DOPlay();
            }

            // Account refresh is allowed again, and any pending positive-balance account is
            // applied once.
            MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
            if (MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo != null && MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo.Balance > 0d)
            {
                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo);
                MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo = null;
            }

            yield return new WaitForSeconds(1.0f);

            // One second after the reveal, the lever can start a new OnSpin.
            this.isRunning = false;
        }

        /// <summary>
        /// 展示slot进度值百万 千万
        /// </summary>
        private IEnumerator ShowSlotCoinInfo(int slotTimes, IncentiveRewardType rewardType)
        {
            yield return new WaitForSeconds(0.5f);

            // The page is created from its prefab before being pushed, so page is expected to be
            // non-null here.
            var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<ReceiveSlotCoinsPage>("ReceiveSlotCoinsPage");
            MgrSingleton<PageManager>.instance.pushPage("ReceiveSlotCoinsPage");

            if (rewardType == IncentiveRewardType.SlotMatchineCoin)
            {
                // All three reward types fill the same localized format with slotTimes. Only the
                // method called on the page differs.
                page.ShowSlotCoinInfo(string.Format(LanguageController.GetString("@freeThreeSpinsDesc"), slotTimes));
            }
            else if (rewardType == IncentiveRewardType.IncentiveReward_SlotMachineCoin_Hundred)
            {
                page.ShowSlotCoin100Info(string.Format(LanguageController.GetString("@freeThreeSpinsDesc"), slotTimes));
            }
            else if (rewardType == IncentiveRewardType.IncentiveReward_SlotMachineCoin_Thousand)
            {
                page.ShowSlotCoin1000Info(string.Format(LanguageController.GetString("@freeThreeSpinsDesc"), slotTimes));
            }
            else
            {
                CustomDebug.DebugLogError("wrong reward type");
            }
        }

        public override void onExit()
        {
            this.removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, this.OnReceiveMessage);
            this.ClearData();
            // Restored here as well, so leaving mid-spin does not leave account refresh or pool
            // refresh switched off.
            MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
            MgrSingleton<DRAROVOIncentivesManager>.instance.DonotRefreshJackpotPool = false;

            this.onDestroy();
        }

        /// <summary>
        /// Clearing isCalculating and isSpin ends the countdown loop and the sound loop at their
        /// next check, and turns off the watchdog.
        /// </summary>
        private void ClearData()
        {
            this.matchID = 0;
            this.jackpotID = 0;
            this.currentJackpotInfo = null;
            this.isCalculating = false;
            this.isSpin = false;

            this.slotIcon = null;
            this.jackpotPool = null;
            this.wonJackpotInfo = null;
            this.spinAvailableInfo = null;
            this.timeCounter = null;
            this.joystickBall = null;
            this.stickRect = null;

            this.winSlotIconObj = null;
        }

        /// <summary>
        /// Lets other pages trigger any tag registered in onInit. Unknown names are only logged.
        /// </summary>
        public override void onFunction(string name)
        {
            CustomDebug.DebugLogFormat("Jackpot Page, onFunction {0}", name);
            var callback = this.GetAction(name);
            if (callback != null)
            {
                callback();
            }
        }

        /// <summary>
        /// Remembers whether the glow was on before hiding it. Example: with the glow on, hideGlow
        /// then showGlow turns it back on. With the glow off, showGlow leaves it off.
        /// </summary>
        private void HideGlow()
        {
            if (this.isEffectShown)
            {
                this.shouldShowEffect = true;
            }
            else
            {
                this.shouldShowEffect = false;
            }

            this.ShowEffects(false);
            this.isEffectShown = false;
        }

        private void ShowGlow()
        {
            if (this.shouldShowEffect)
            {
                this.isEffectShown = true;
                this.ShowEffects(true);
            }
            else
            {
                this.isEffectShown = false;
            }
        }

        /// <summary>
        /// Does nothing when the glowObjs node was not found.
        /// </summary>
        private void ShowEffects(bool show)
        {
            if (this.glowObjs != null)
            {
                this.glowObjs.SetActive(show);
            }
        }

        /// <summary>
        /// Closes the jackpot info page, creates and switches to the slot machine page, then asks
        /// it to refresh its coins.
        /// </summary>
        private void OpenSlotPage()
        {
            MgrSingleton<PageManager>.instance.refreshPage("JackpotInfoPage", "closePage");
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<SlotMachinePage>("SlotMachinePage");
            MgrSingleton<PageManager>.instance.changePage("SlotMachinePage");
            MgrSingleton<PageManager>.instance.sendPageMessage("SlotMachinePage", "refreshSlotCoins");
        }

        /// <summary>
        /// Puts the "canvasBotton" child's Canvas at sorting order 10, and logs an error if the
        /// child or its Canvas is missing.
        /// </summary>
        private void SetSlotPageLayer(GameObject container)
        {
            if (container == null)
            {
                return;
            }

            Transform canvasSortOrder2Trans = container.transform.Find("canvasBotton");
            if (canvasSortOrder2Trans != null)
            {
                Canvas canvasSortOrder2 = canvasSortOrder2Trans.GetComponent<Canvas>();
                if (canvasSortOrder2 != null)
                {
                    canvasSortOrder2.sortingOrder = 10;
                }
                else
                {
                    CustomDebug.DebugLogError("canvas component 2 is null");
                }
            }
            else
            {
                CustomDebug.DebugLogError("canvas obj 2 is null");
            }
        }

        /// <summary>
        /// Runs only when msgParams[0] names this page. msgParams[1] is the action tag. Fewer than
        /// two parameters, or non-string values, are ignored.
        /// </summary>
        private void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                if (msgParams != null && msgParams.Length > 1)
                {
                    string pageName = msgParams[0] as string;
                    string action = msgParams[1] as string;
                    if (!string.IsNullOrEmpty(pageName) && pageName == this.mPageName)
                    {
                        var callBack = GetAction(action);
                        if(callBack != null)
                        {
                            callBack();
                        }
                    }
                }
            }
        }
    }
}
