/*
 * Runs a live-match screen with four parts: a match clock built from server period timestamps, a
 * two-position swipe between the ball-animation view and a match-data view, a nine-digit rolling
 * jackpot counter for single-player matches, and a chief-prize panel for tournament matches.
 * onEnter looks up node references, creates the ball, weather and data child pages, then sets up
 * the jackpot or the tournament display according to the match type. Callers push data in through
 * RefreshMatchDataInfo, RefreshMatchStatus and the Show* methods. Registered page events feed
 * jackpot values into UpdateJackpotData. The clock loop, digit roll and timed effects all run as
 * coroutines on this page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Marked for XLua hotfix injection with the Stateless flag, so Lua code can replace the bodies
    /// of its methods at runtime.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class MatchLivePageContent : BasePage
    {
        /// <summary>
        /// Child page shown at swipe position 1. OnBeginDrag, ShowSimuData and ShowVisibilty call
        /// it to refresh or hide its data.
        /// </summary>
        private MatchDataPage matchDataPage;
        /// <summary>
        /// Child page that draws the ball animation. It receives match, case and running-state
        /// updates from this page. onExit exits and destroys it, then clears the reference, so the
        /// null checks elsewhere guard calls made after exit.
        /// </summary>
        private FootballSystemPage ballAnimPage;
        /// <summary>
        /// Child page for the weather display. RefreshMatchStatus updates it, and onExit tears it
        /// down in the same way as ballAnimPage.
        /// </summary>
        private WeatherSystemPage weatherPage;
        /// <summary>
        /// Seconds elapsed in the current match period. Each Calc*Time method recomputes it on
        /// every clock tick before formatting matchTimeText.
        /// </summary>
        private long runningTime;
        /// <summary>
        /// The last match stage that triggered a NextFiveMinutesToGoalContent refresh. The
        /// per-stage handlers compare it with matchData.Stage so that the message goes out once per
        /// stage change, not once per second. InitFields resets it to EventStage_None.
        /// </summary>
        private EventStage previoutEventStage;
		/// <summary>
		/// True while the ShowMatchData coroutine runs its preview of about 5.1 seconds (2 + 2.6 +
		/// 0.5). ShowJackpotEffect polls it so that the jackpot glow does not start while the data
		/// page is sliding in and out.
		/// </summary>
		private bool isShowingMatchData;
		#region Effect of DOTween
		private Sequence mySequence;
		#endregion
        /// <summary>
        /// Swipe position of matchPageRoot: 0 is the ball view at x = 320 and 1 is the data view at
        /// x = -320. The branch order in OnEndDrag keeps it within 0 and 1, and HideMatchDataPage
        /// and ShowMatchClosedData set it directly.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// Guards the half-time jackpot polling so that HandleRegularHalf starts GetJackpotStatus
        /// only once per half. CalcRegularFirstHalfTime clears it on every tick while the first
        /// half is running.
        /// </summary>
        private bool hasGetJackpotWhenHalf;
        /// <summary>
        /// How many chief-prize slots ShowChiefPrizeInfo fills: the reward item count capped at
        /// chiefTopCount, which is 3.
        /// </summary>
        private int rewardItemCount;
        /// <summary>
        /// Full reward item count. ViewTournamentPrizeInfoPage uses it to choose between the full
        /// prize list and the top-reward page. It stays 0 until ShowChiefPrizeInfo has seen reward
        /// items.
        /// </summary>
        private int totoalRewardItemCount;
        /// <summary>
        /// Set once RefreshMatchStatus has collapsed the tournament prize panel into the brief
        /// panel, so that later cases do not repeat the move. ResetData clears it.
        /// </summary>
        private bool isTourPrizeInfoHide;

        /// <summary>
        /// Current match supplied by RefreshMatchDataInfo. CalculateMatchTime keeps looping only
        /// while it is non-null, and the stage and state checks throughout the page read it.
        /// </summary>
        private Match matchData;
        private Case caseData;
        /// <summary>
        /// Match id used to filter cases and to key MatchJackpotMap. InitFields seeds it from
        /// MatchPageManager, and RefreshMatchDataInfo overwrites it, using 0 when the match is
        /// null.
        /// </summary>
        private long currentMatchID;
        /// <summary>
        /// Weather last applied to the weather page and ball material. RefreshMatchStatus changes
        /// it only when it is defined and differs from the incoming case.
        /// </summary>
        private WeatherConditionType curWeather;
        public MatchLivePageContent()
        {
        }
        /// <summary>
        /// Whether the ball page has been told the match is running. CalculateMatchTime sends the
        /// update only on the false-to-true change.
        /// </summary>
        private bool isRunning;
        /// <summary>
        /// Pause switch for the CalculateMatchTime loop. While it is false the loop spins frame by
        /// frame without updating. Clock start and stop cases toggle it.
        /// </summary>
        private bool isCalcutingTime;
        /// <summary>
        /// Raised while RefreshMatchStatus is processing a case and cleared at its end.
        /// ShowNoneMatchEventStatus skips the idle display while it is set.
        /// </summary>
        private bool isMatchEventChanged;
        /// <summary>
        /// One-shot gate for ShowMatchRunningStatus. It is true after InitFields or ResetDisplay,
        /// so the clock coroutine is started only once per reset. ResetFinishedStatus clears it.
        /// </summary>
        private bool calcuteTime;
        #region --------------------Jackpot Num Init---------------
        /// <summary>
        /// Number of digit columns. SplitNum drops any digits above the ninth.
        /// </summary>
        private const int MAX_DIGITS = 9;
        /// <summary>
        /// Text colour given to whichever side has the higher score in UpdateScore and
        /// UpdateMatchScore.
        /// </summary>
        private Color winTeamColor = new Color((31f / 255f), (254f / 255f), 0f);
        /// <summary>
        /// Length in seconds of each column flip tween in CalcNum. It is also the base of the waits
        /// between flips.
        /// </summary>
        private float duration = 0.2f;
        //当前滚动数字的值，用数组存储一个数的各个位上值，比如滚动到的数为123456789，那么最初的数组中可以存储123456780
        int[] currentJackpotValues;
        //用数组来存储一个数的各个位上面的值
        int[] jackpotValue;
        //Jackpot的number位置信息
        RectTransform[] jackpotPos;
        //JackPot的图片
        Image[] jackpotNum;
        //上一个jackpot的值，可能为需要更新的数值
        int lastJackpotPoint;
        // The Initialized jackpot pool data
        private Jackpot currentJackpotInfo;
        /// <summary>
        /// Whether the current jackpot is unclaimed and in the Jackpot_Claimable status. A true
        /// value ends GetJackpotStatus polling and lets SetJackpotEffect start the glow. The init,
        /// sync and HF refresh handlers recompute it.
        /// </summary>
        private bool isJackpotClaimable;
        #endregion

        /// <summary>
        /// Registers button clicks and named page events. The page events are how final scores,
        /// jackpot data and coin-effect toggles reach this page from elsewhere. onExit removes all
        /// of them.
        /// </summary>
        public override void onInit()
        {
            RegClickEvent("onJackpot", ViewJackpotInfoPage, 2f);
            RegClickEvent("onMorePrize", ViewTournamentPrizeInfoPage, 2f);
            RegClickEvent("onTourPrizeInfo", ViewTournamentPrizeInfoPage, 2f);
            RegClickEvent("PageSwitchBtn", ViewMatchDataPage, 2f);
            RegClickEvent("onGoSlot", OnGoToSlot, 2f);
            RegPageEvent("refreshFinalScore", ShowFinalScore);
            RegPageEvent("initlializeJackpot", InitializeJackpotData);
            RegPageEvent("refreshJackpot", RefreshJackpotData);
            RegPageEvent("syncJackpot", SyncJackpotData);
            RegPageEvent("refreshJackpotStatusHF", RefreshJackpotStatusHF);
            RegPageEvent("showPrizeInfo", ViewChiefPrizeInfoBeforeMatch);
            RegPageEvent("showCoinEffect", ShowCoinEffect);
            RegPageEvent("hideCoinEffect", HideCoinEffect);
            base.onInit();
        }

        /// <summary>
        /// The order matters. InitFields loads the digit sprites and match id before
        /// InitJackpotData reads them. Node lookups in InitGreen, InitializeObjects and
        /// InitializeChiefPrizeObjs must come before InitializeMatchStatus toggles those nodes. The
        /// child pages must exist before InitializeDrag handlers call into them.
        /// </summary>
        public override void onEnter()
        {
            base.onEnter();

            InitFields();

            InitGreen();

            InitializeObjects();

            InitializeChiefPrizeObjs();

            InitJackpotData();

            InitializeMatchPageData();

            InitializeMatchDataPage();

            InitBallAnimPage();

            InitWeatherPage();

            InitializeDrag();

            InitializeMatchStatus();
        }

        /// <summary>
        /// Clears per-match flags, exits and destroys the ball and weather child pages, and
        /// unregisters every click and page event before the base exit. A re-entry therefore starts
        /// from onEnter's fresh setup.
        /// </summary>
        public override void onExit()
        {
            ResetData();

            if (ballAnimPage != null)
            {
                ballAnimPage.onExit();
                ballAnimPage.onDestroy();
                ballAnimPage = null;
            }

            if (weatherPage != null)
            {
                weatherPage.onExit();
                weatherPage.onDestroy();
                weatherPage = null;
            }

            this.UnRegClickAllEvent();
            this.UnRegPageAllEvent();
            this.onDestroy();

            base.onExit();
        }

        /// <summary>
        /// Resets the per-entry state read by the clock and jackpot code. calcuteTime is set to
        /// true so that the next ShowMatchRunningStatus starts the clock.
        /// </summary>
        private void InitFields()
        {
            currentMatchID = MatchPageManager.instance.CurrentMatchData.MatchID;
            previoutEventStage = EventStage.EventStage_None;
            calcuteTime = true;
            isRunning = false;
            isJackpotAnimating = false;

            // The digit sprite table must be filled here because InitJackpotData looks up
            // "Jackpot_Num0" right after.
            DRAROVODigitalManager.instance.InitializeJackpotNumPic();
        }

        /// <summary>
        /// Tournament mode shows the prize panel and hides the jackpot. Any other mode hides the
        /// panel and turns the jackpot back on through ResetJackpotUIElems.
        /// </summary>
        private void ShowPrizeInfo(bool isTournament)
        {
            if (isTournament)
            {
                tournamentInfoObj.SetActive(true);
                getVarNode("onTourPrizeInfo").SetActive(true);

                jackpotObj.SetActive(false);
                jackpotBtnObj.SetActive(false);
            }
            else
            {
                tournamentInfoObj.SetActive(false);
                getVarNode("onTourPrizeInfo").SetActive(false);

                ResetJackpotUIElems();
            }
        }

        /// <summary>
        /// These parallel arrays have one entry per chief-prize slot, so they share the same index
        /// 0..2 in InitializeChiefPrizeObjs and ShowChiefPrizeInfo.
        /// </summary>
        private GameObject[] chiefPrizeObjs;
        private GameObject[] chiefCoinIconObjs;
        private Image[] chiefGiftIconObjs;
        private Text[] chiefPrizeDescTxts;
        private Text[] chiefPrizeAmountTxts;
        private GameObject tournamentInfoObj;
        private GameObject briefTourInfoObj;
        // The Button to Tournament Prize Info One by One
        private Button tourPrizeInfoBtn;
        private RectTransform platformImgRect;
        // The Button to Tournament Prize Info Page
        private GameObject prizeBtnObj;
        private Button morePrizeBtn;
        /// <summary>
        /// Number of chief-prize slots. ShowChiefPrizeInfo caps the displayed reward items at this
        /// count as well.
        /// </summary>
        const int chiefTopCount = 3;

        /// <summary>
        /// Looks up slot nodes named ChiefPrize1..3 and similar into indices 0..2. It hides every
        /// slot, the tournament panel, the more-prize button and the brief panel, so that only
        /// InitializeMatchStatus or ShowChiefPrizeInfo reveals them.
        /// </summary>
        private void InitializeChiefPrizeObjs()
        {
            chiefPrizeObjs = new GameObject[chiefTopCount];
            chiefCoinIconObjs = new GameObject[chiefTopCount];
            chiefGiftIconObjs = new Image[chiefTopCount];
            chiefPrizeDescTxts = new Text[chiefTopCount];
            chiefPrizeAmountTxts = new Text[chiefTopCount];

            for (int i = 0; i < chiefTopCount; i++)
            {
                chiefPrizeObjs[i] = getVarNode(string.Format("ChiefPrize{0}", (i + 1)));
                chiefPrizeObjs[i].SetActive(false);
                chiefCoinIconObjs[i] = getVarNode(string.Format("ChiefCoinIcon{0}", (i + 1)));
                chiefGiftIconObjs[i] = getVar<Image>(string.Format("ChiefGiftIcon{0}", (i + 1)));
                chiefPrizeDescTxts[i] = getVar<Text>(string.Format("ChiefPrizeDesc{0}", (i + 1)));
                chiefPrizeAmountTxts[i] = getVar<Text>(string.Format("ChiefPrizeAmount{0}", (i + 1)));
            }
            tournamentInfoObj = getVarNode("TournamentInfo");
            tournamentInfoObj.SetActive(false);
            tourPrizeInfoBtn = getVar<Button>("onTourPrizeInfo");
            platformImgRect = getVarNode("PlatformImg").GetComponent<RectTransform>();

            prizeBtnObj = getVarNode("MorePrizeBtn");
            prizeBtnObj.SetActive(false);
            morePrizeBtn = getVar<Button>("onMorePrize");
            morePrizeBtn.interactable = false;

            briefTourInfoObj = getVarNode("BriefTournamentInfo");
            briefTourInfoObj.SetActive(false);
        }

        /// <summary>
        /// Allocates all nine-slot arrays that the jackpot roll uses and zeroes the digit state.
        /// Every wheel starts showing digit 0. This must run before any jackpot event calls
        /// StartRoll or UpdateJackpotData.
        /// </summary>
        private void InitJackpotData()
        {  // 启动游戏时默认显示0，滚动0-9
            jackpotPos = new RectTransform[MAX_DIGITS];
            jackpotValue = new int[MAX_DIGITS];
            curIndexList = new int[MAX_DIGITS];
            currentJackpotValues = new int[MAX_DIGITS];
            jackpotNum = new Image[MAX_DIGITS];

            spinTimes = new int[MAX_DIGITS];
            needSpin = new bool[MAX_DIGITS];
            hadStopped = new bool[MAX_DIGITS];

            for (int i = 0; i < MAX_DIGITS; i++)
            {
                currentJackpotValues[i] = 0;
                jackpotValue[i] = 0;
                curIndexList[i] = 0;
            }
            // Index 0 is Wheel1, which holds the most significant digit, because SplitNum fills
            // the arrays from the last index.
            for (int i = 0; i < MAX_DIGITS; i++)
            {
                jackpotPos[i] = getVarNode(string.Format("Wheel{0}", (i + 1))).GetComponent<RectTransform>();
                jackpotNum[i] = getVar<Image>(string.Format("JackpotNum{0}", (i + 1)));
                jackpotNum[i].sprite = DRAROVODigitalManager.instance.JackpotNumPicInfo["Jackpot_Num0"];
                jackpotNum[i].SetNativeSize();
            }
        }

        /// <summary>
        /// Marks the page as being in a match, requests the user's unsettled orders and subscribes
        /// to the match market. For tournament matches it also requests the tournament reward.
        /// </summary>
        private void InitializeMatchPageData()
        {
            // Observing Match Event Status
            MatchPageManager.instance.SetIsInMatchPage(true);

            // Observing Order and Balance Status
            OrderManager.instance.RequestUserUnsettledOrders(MatchPageManager.instance.CurrentMatchData.MatchID, DRAROVOTournamentManager.instance.TournamentID);

            MatchRequest.instance.RequestSubscribeGameMarket(MatchPageManager.instance.CurrentMatchData.MatchID);

            // A negative match id or a missing current tournament skips the reward request.
            if (currentMatchID >= 0 && DRAROVOTournamentManager.instance.CurrentTournament != null)
            {   // If the match is in the tournament, get the tournament reward
                TournamentManager.instance.GetTournamentReward(currentMatchID, DRAROVOTournamentManager.instance.CurrentTournament.TournamentDefinitionID);
            }
        }

        /// <summary>
        /// Tournament types show the prize panel with the more-prize button enabled. SinglePlayer
        /// shows the jackpot and asks IncentiveManager for this match's jackpot. Any other type
        /// changes neither.
        /// </summary>
        private void InitializeMatchStatus()
        {
            if (MatchPageManager.instance.MatchType == MatchType.CoinsTournamet
                || MatchPageManager.instance.MatchType == MatchType.GiftTournament)
            {   // Tournament
                ShowPrizeInfo(true);
                // The Next Prize Button
                prizeBtnObj.SetActive(true);
                morePrizeBtn.gameObject.SetActive(true);
                morePrizeBtn.interactable = true;
            }
            else if (MatchPageManager.instance.MatchType == MatchType.SinglePlayer)
            {
                ShowPrizeInfo(false);

                // The Next Prize Button
                prizeBtnObj.SetActive(false);
                morePrizeBtn.gameObject.SetActive(false);
                morePrizeBtn.interactable = false;

                IncentiveManager.instance.RequstForGettingMatchJackpot(MatchPageManager.instance.CurrentMatchData.MatchID);
            }
        }

        private GameObject goSlotBtnObj;
        /// <summary>
        /// Caches the clock text, team background and score container. The go-to-slot button starts
        /// hidden and HandleRegularHalf shows it.
        /// </summary>
        private void InitializeObjects()
        {
            matchTimeText = getVar<Text>("GameTime");
            teamBGImg = getVar<Image>("SinglePlayerTeamBG");
            goSlotBtnObj = getVarNode("onGoSlot");
            goSlotBtnObj.SetActive(false);
			allCorrectScoreContainer = getVarNode ("AllCorrectScoreContainer");
        }

        /// <summary>
        /// Caches the snow field and jackpot nodes and hides them. It then makes the background
        /// transparent and the page-switch button opaque, which is the state
        /// DisplayBackground(false) restores at swipe position 0.
        /// </summary>
        private void InitGreen()
        {
			heavySnowFieldObj = getVarNode("HeavySnowField");
			heavySnowFieldObj.SetActive(false);
			jackpotObj = getVarNode("Jackpot");
			jackpotObj.SetActive(false);
			jackpotBtnObj = getVarNode("onJackpot");
            jackpotBG = getVarNode("bg");
            jackpotBglow = getVarNode("bglow");
            jackpotNormal = getVarNode("normal");
            jackpotGuidanceObj = getVarNode("JackpotGuidanceObj");
            jackpotGuidanceObj.SetActive(false);
			backgroundImg = getVar<Image> ("Background");
			backgroundImg.color = new Color (1, 1, 1, 0f);
			pageSwitchBtnImg = getVarNode ("PageSwitchBtn").GetComponent<Image> ();
			pageSwitchBtnImg.color = new Color (1, 1, 1, 1f);
		}

        /// <summary>
        /// Places the data container at x = 320, creates the MatchDataPage child from its prefab,
        /// stretches its container to fill the parent, and then parents it under the container.
        /// </summary>
        private void InitializeMatchDataPage()
        {
            matchDataContainer = getVarNode("MatchDataContainer");
            matchDataContainer.GetComponent<RectTransform>().anchoredPosition = new Vector2(320f, 0f);
            matchDataPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MatchDataPage>("InMatchDataPage", true, true);
            matchDataPage.getContainer().GetComponent<RectTransform>().offsetMin = Vector2.zero;
            matchDataPage.getContainer().GetComponent<RectTransform>().offsetMax = Vector2.zero;
            matchDataPage.onEnter();
            matchDataPage.setParent(matchDataContainer.transform);
        }

        /// <summary>
        /// The ball page starts in the not-running state. ShowMatchRunningStatus and
        /// CalculateMatchTime later switch it on.
        /// </summary>
        private void InitBallAnimPage() {
            matchCaseContainer = this.getVarNode("MatchCaseContainer");
            ballAnimPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<FootballSystemPage>("FootballSystemPage", true, true);
			ballAnimPage.onEnter();
            ballAnimPage.setParent(matchCaseContainer.transform);
            ballAnimPage.UpdateMatchRunningStatus(false);
        }

        /// <summary>
        /// Creates the weather child page inside WeatherContainer. RefreshMatchStatus drives its
        /// display.
        /// </summary>
        private void InitWeatherPage()
        {
            weatherSystemContainer = getVarNode("WeatherContainer");
            weatherPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<WeatherSystemPage>("WeatherSystemPage", false, true);
            weatherPage.onEnter();
            weatherPage.setParent(weatherSystemContainer.transform);
        }

        // Get the jackpot data from server
        private void InitializeJackpotData(params object[] args)
        {
            // Handler for the "initlializeJackpot" event. It finds this match's entry in the
            // incentive manager's jackpot list, records whether it is claimable, shows the jackpot
            // UI and snaps the wheels to its points. Non-single-player or finished matches stop at
            // the guard with the jackpot hidden.
            if (!CheckJackpotStatus())
            {
                return;
            }

            List<Jackpot> jackpotList = DRAROVOIncentivesManager.instance.Jackpots;

            CustomDebug.DebugLogFormat("{0} - Jackpot Count: {1}", DateTime.Now, jackpotList.Count);
            for (int i = 0; i < jackpotList.Count; i++)
            {
                CustomDebug.DebugLogFormat("{0} - Initialize Jackpot Data: Match ID: {1} - Jackpot ID: {2}",
                    DateTime.Now, jackpotList[i].MatchID, jackpotList[i].JackpotID);
                // The loop does not break, so the last list entry with this match id wins.
                // currentJackpotInfo is only assigned on a match, never cleared here.
                if (jackpotList[i].MatchID == MatchPageManager.instance.MatchID)
                {
                    currentJackpotInfo = jackpotList[i];
                }
            }

            // With no entry for this match, the jackpot and its button are hidden and the wheels
            // keep their current digits.
            if (currentJackpotInfo == null)
            {
                jackpotObj.SetActive(false);
                jackpotBtnObj.SetActive(false);

                return;
            }

            isJackpotClaimable = (!currentJackpotInfo.IsClaimed) && (currentJackpotInfo.Status == JackpotStatus.Jackpot_Claimable);
            CustomDebug.DebugLogFormat("Is Jackpot Claimable? {0}", isJackpotClaimable);

            ResetJackpotUIElems();

            StartRoll();
        }

        /// <summary>
        /// Returns true only for a single-player match whose data is present and not finished. In
        /// every other case it also hides the jackpot and its button, so callers can simply return
        /// on false.
        /// </summary>
        private bool CheckJackpotStatus()
        {
            if (MatchPageManager.instance.MatchType != MatchType.SinglePlayer)
            {
                jackpotObj.SetActive(false);
                jackpotBtnObj.SetActive(false);
                return false;
            }

            if (MatchPageManager.instance.CurrentMatchData == null
                || MatchPageManager.instance.CurrentMatchData.State == EventState.EventState_Finished)
            {
                jackpotObj.SetActive(false);
                jackpotBtnObj.SetActive(false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shows the jackpot and its button, plays the jackpot object's tween, and pauses the
        /// background and glow tweens. It hides the glow and shows the normal state, which is the
        /// same resting look HideJackpotEffect produces.
        /// </summary>
        private void ResetJackpotUIElems()
        {
            jackpotObj.SetActive(true);
            jackpotBtnObj.SetActive(true);
            jackpotObj.GetComponent<DOTweenAnimation>().DOPlay();
            jackpotBG.GetComponent<DOTweenAnimation>().DOPause();
            jackpotBglow.GetComponent<DOTweenAnimation>().DOPause();
            jackpotBglow.SetActive(false);
            jackpotNormal.SetActive(true);
        }

        //开始滚动
        private void StartRoll()
        {
            // StartRoll shows the initial value directly, without animation. It records the points
            // as the baseline that UpdateJackpotData compares later changes against.
            lastJackpotPoint = (int)currentJackpotInfo.Points;

            CustomDebug.DebugLogFormat("Initialized Jackpot Points: {0}", currentJackpotInfo.Points);

            // SplitNum overwrites only the positions the number occupies. Leading positions keep
            // whatever jackpotValue held, which is 0 after InitJackpotData.
            SplitNum(lastJackpotPoint);

            for (int i = 0; i < MAX_DIGITS; i++)
            {
                spinTimes[i] = jackpotValue[i];
            }

            for (int i = 0; i < MAX_DIGITS; i++)
            {
                jackpotNum[i].sprite = DRAROVODigitalManager.instance.JackpotNumPicInfo[string.Format("Jackpot_Num{0}", jackpotValue[i])];
                jackpotNum[i].SetNativeSize();
            }
        }

        // startIndex是第一个需要滚动的数字的下标
        private int startIndex;
        /// <summary>
        /// Finds the leftmost column whose target digit differs from the digit before the update.
        /// Columns to its left stay still during the roll. For example, old digits 000012345 and
        /// new digits 000012399 give startIndex 7. Identical arrays give 9, and then no CalcNum
        /// loop runs.
        /// </summary>
        private void GetStartIndex()
        {
            // iterate from left to right
            startIndex = 0;
            while (startIndex != MAX_DIGITS && jackpotValue[startIndex] == currentJackpotValues[startIndex])
            {
                // 如果这的值不相等那么就跳出循环了
                //否则继续查询下一个数字值是否相等
                startIndex++;
            }
        }

        //用来表示每个柱子需要滚动的次数
        private int totalSpinTimes;
        /// <summary>
        /// Remaining one-digit steps per column. UpdateJackpotData sets each entry, and
        /// RollTheColumn decrements it. Their sum drives the main loop in CalcNum.
        /// </summary>
        private int[] spinTimes;
        /// <summary>
        /// True while a column is mid-flip and has not yet been turned upright by EndTheColumn.
        /// </summary>
        private bool[] needSpin;
        /// <summary>
        /// Read when CalcNum decides whether a column may stop. CalcNum resets every entry to false
        /// at the end of a roll.
        /// </summary>
        private bool[] hadStopped;

        /// <summary>
        /// Animates the wheels from the old digits to the new ones. Each differing column flips
        /// away, steps one digit with RollTheColumn, and repeats until the total of spinTimes
        /// reaches 0. Columns that reach their target are turned upright, and a final pass turns up
        /// any still flipping. The loop counter is the shared field index, so this coroutine must
        /// not run twice at once; isJackpotAnimating in UpdateJackpotData prevents that.
        /// </summary>
        private IEnumerator CalcNum()
        {
            GetStartIndex();

            // 开始滚动
            for (index = startIndex; index < MAX_DIGITS; index++)
            {
                // The first flips are staggered: each differing column rotates to -90 degrees and
                // the next starts after one duration, so the change ripples left to right.
                if (jackpotValue[index] != curIndexList[index])
                {
                    jackpotPos[index].DORotateQuaternion(Quaternion.Euler(-90f, 0, 0), duration);
                    yield return new WaitForSeconds(duration);
                }
            }

            // 滚动时设置新增的上柱子(这个柱子需要结束滚动)
            for (index = startIndex; index < MAX_DIGITS; index++)
            {
                // The first digit step happens here, so a column needing 8 steps has 7 left when
                // the loop starts.
                if (jackpotValue[index] != curIndexList[index])
                {
                    RollTheColumn(index);
                }
            }

            totalSpinTimes = CalcSpinTimes();

            while (totalSpinTimes > 0)
            {
                for (index = startIndex; index < MAX_DIGITS; index++)
                {
                    if (jackpotValue[index] != curIndexList[index])
                    {
                        // Each column still short of its target snaps to 90 degrees and flips
                        // through to -90, which gives the next digit a full turn.
                        jackpotPos[index].localRotation = Quaternion.Euler(90, 0, 0);
                        jackpotPos[index].DORotateQuaternion(Quaternion.Euler(-90f, 0, 0), duration);
                        yield return new WaitForSeconds(duration);
                    }
                }

                for (index = startIndex; index < MAX_DIGITS; index++)
                {
                    if (jackpotValue[index] != curIndexList[index])
                    {
                        RollTheColumn(index);
                    }
                    else if (index == startIndex || (index > startIndex && hadStopped[index - 1]))
                    {
                        // A column that reached its target is stopped here only if it is still
                        // flagged as flipping. It may stop when it is the leftmost changing column
                        // or when the column to its left has already stopped.
                        if (needSpin[index])
                        {
                            EndTheColumn(index);

                            // The pause grows slightly with the column index. With duration 0.2,
                            // column 8 waits 0.2 + 0.08 = 0.28 seconds.
                            yield return new WaitForSeconds(duration + 0.01f * index);
                        }
                    }
                }

                totalSpinTimes = CalcSpinTimes();

                yield return new WaitForSeconds(0.1f);
            }

            // 确保最后停止
            for (index = startIndex; index < MAX_DIGITS; index++)
            {
                // Safety pass: any column still flagged as flipping when all steps are used up is
                // turned upright. No wheel stays rotated away.
                if (needSpin[index])
                {
                    EndTheColumn(index);

                    yield return new WaitForSeconds(duration + 0.01f * index);
                }
            }

            for (int i = 0; i < MAX_DIGITS; i++)
            {
                hadStopped[i] = false;
            }

            // Clearing this lets the next UpdateJackpotData start a new roll. Updates that arrive
            // before this point are dropped, not queued.
            isJackpotAnimating = false;
        }

        /// <summary>
        /// Advances the column's shown digit by one, wrapping 9 to 0, and swaps in that digit's
        /// sprite. It sets the wheel to 90 degrees so the next flip or EndTheColumn rotates it into
        /// view. It also uses up one step; spinTimes never goes below 0.
        /// </summary>
        private void RollTheColumn(int index)
        {
            curIndexList[index] = (curIndexList[index] + 1) % 10;
            jackpotNum[index].sprite = DRAROVODigitalManager.instance.JackpotNumPicInfo[string.Format("Jackpot_Num{0}", curIndexList[index])];
            jackpotNum[index].SetNativeSize();
            jackpotPos[index].localRotation = Quaternion.Euler(90, 0, 0);
            needSpin[index] = true;

            if (spinTimes[index] > 0)
            {
                spinTimes[index]--;
            }
        }

        /// <summary>
        /// Brings the wheel from 90 degrees back to upright over one duration, showing its final
        /// digit, and clears needSpin so that later passes skip it.
        /// </summary>
        private void EndTheColumn(int index)
        {
            jackpotPos[index].localRotation = Quaternion.Euler(90, 0, 0);
            jackpotPos[index].DORotateQuaternion(Quaternion.Euler(0, 0, 0), duration);
            needSpin[index] = false;
        }

        #region ------------Jackpot Rolling--------------------

        /// <summary>
        /// Sum of remaining steps over all nine columns. CalcNum loops until it reaches 0.
        /// </summary>
        private int CalcSpinTimes()
        {
            int totalSpinTimes = 0;

            for (int i = 0; i < MAX_DIGITS; i++)
            {
                totalSpinTimes += spinTimes[i];
            }

            return totalSpinTimes;
        }

        /// <summary>
        /// Writes the decimal digits of num right-aligned into jackpotValue. For example, 1234
        /// fills indices 5..8 with 1, 2, 3, 4. With more than nine digits the top ones are dropped:
        /// 1234567890 leaves 234567890. A num of 0 writes nothing.
        /// </summary>
        private void SplitNum(int num)
        {   //分解数值到jackpotValue数组中
            int index = MAX_DIGITS - 1;

            for (; num != 0; num /= 10)
            {
                if (index < 0)
                {
                    break;
                }

                jackpotValue[index--] = num % 10;
            }
        }

        #endregion

        /// <summary>
        /// Handler for the "refreshJackpot" event. Once the guards pass, it reads this match's
        /// entry from MatchJackpotMap and animates the wheels to its points, with the fraction
        /// truncated by the int cast.
        /// </summary>
        private void RefreshJackpotData(params object[] args)
        {
            if (!CheckRefreshJackpotStatus())
            {
                return;
            }

            Jackpot jackpot = IncentiveManager.instance.MatchJackpotMap[currentMatchID];

            // An entry stored under this key but carrying another match id hides the jackpot
            // instead of updating it.
            if (jackpot.MatchID != currentMatchID)
            {
                CustomDebug.DebugLogFormat("Match ID:{0} - Jackpot ID: {1}", jackpot.MatchID, jackpot.JackpotID);
                jackpotObj.SetActive(false);
                jackpotBtnObj.SetActive(false);

                return;
            }
            CustomDebug.DebugLogWarningFormat("Last Value: {0} - Current Value: {1}", lastJackpotPoint, (int)jackpot.Points);
            UpdateJackpotData((int)jackpot.Points);
        }

        /// <summary>
        /// Passes only when refreshing is not suppressed, the match is single-player, and
        /// MatchJackpotMap has this match. An unfinished match also needs currentJackpotInfo for
        /// the current match. The suppression check returns before any UI change. The type and map
        /// checks hide the jackpot on failure.
        /// </summary>
        private bool CheckRefreshJackpotStatus()
        {
            if (DRAROVOIncentivesManager.instance.DonotRefreshJackpotPool)
            {  // Do not refresh jackpot pool on particular event
                return false;
            }
            if (MatchPageManager.instance.MatchType != MatchType.SinglePlayer)
            {
                jackpotObj.SetActive(false);
                jackpotBtnObj.SetActive(false);
                return false;
            }
            // For an unfinished match, a refresh needs the jackpot that InitializeJackpotData
            // accepted for this match. A finished match skips this check.
            if (MatchPageManager.instance.CurrentMatchData.State != EventState.EventState_Finished)
            {
                if (currentJackpotInfo == null || currentJackpotInfo.MatchID != MatchPageManager.instance.MatchID)
                {
                    CustomDebug.DebugLogFormat("Wrong initialized jackpot information: Jackpot Info: {0}", currentJackpotInfo);
                    if (currentJackpotInfo != null)
                    {
                        CustomDebug.DebugLogFormat("Match ID from Jackpot Info: {0} - Match ID from Match Page: {1}",
                            currentJackpotInfo.MatchID, MatchPageManager.instance.MatchID);
                    }

                    return false;
                }
            }
            // This ContainsKey check is what makes the direct map index in RefreshJackpotData safe
            // from a missing key.
            if (!IncentiveManager.instance.MatchJackpotMap.ContainsKey(currentMatchID))
            {
                jackpotObj.SetActive(false);
                jackpotBtnObj.SetActive(false);

                CustomDebug.DebugLogErrorFormat("{0} - Current Match is not in the MatchJackpotMap", DateTime.Now);
                return false;
            }

            return true;
        }

        // Get the jackpot data from client which synced with min pool jackpot
        private void SyncJackpotData(params object[] args)
        {
            // For single-player matches with a current jackpot, it copies the claimable state and
            // animates to the manager's points. It skips the match-id and finished checks used by
            // RefreshJackpotData.
            if (MatchPageManager.instance.MatchType == MatchType.SinglePlayer
                && DRAROVOIncentivesManager.instance.CurrentJackpotInfo != null)
            {
                double jackpotPoints = DRAROVOIncentivesManager.instance.CurrentJackpotInfo.Points;
                isJackpotClaimable = (!DRAROVOIncentivesManager.instance.CurrentJackpotInfo.IsClaimed) &&
                    (DRAROVOIncentivesManager.instance.CurrentJackpotInfo.Status == JackpotStatus.Jackpot_Claimable);
                UpdateJackpotData((int)jackpotPoints);
            }
        }

        /// <summary>
        /// Same body as SyncJackpotData, but registered under "refreshJackpotStatusHF". Its
        /// claimable update is what ends the half-time polling in GetJackpotStatus.
        /// </summary>
        private void RefreshJackpotStatusHF(params object[] args)
        {
            if (MatchPageManager.instance.MatchType == MatchType.SinglePlayer
                && DRAROVOIncentivesManager.instance.CurrentJackpotInfo != null)
            {
                double jackpotPoints = DRAROVOIncentivesManager.instance.CurrentJackpotInfo.Points;
                isJackpotClaimable = (!DRAROVOIncentivesManager.instance.CurrentJackpotInfo.IsClaimed) &&
                    (DRAROVOIncentivesManager.instance.CurrentJackpotInfo.Status == JackpotStatus.Jackpot_Claimable);
                UpdateJackpotData((int)jackpotPoints);
            }
        }

        /// <summary>
        /// Starts a roll only when no roll is running and the value differs from the last one
        /// shown. A dropped update leaves lastJackpotPoint unchanged, so a later update carrying
        /// the same value still animates.
        /// </summary>
        private void UpdateJackpotData(int jackpotPoints)
        {
            if (isJackpotAnimating)
            {
                return;
            }

            // Refresh Jackpot number
            if (lastJackpotPoint != jackpotPoints)
            {
                // The digits currently shown become both the baseline and the rolling position.
                // The target and step arrays are cleared so that SplitNum's right-aligned write
                // leaves no stale leading digits.
                for (int i = 0; i < MAX_DIGITS; i++)
                {
                    currentJackpotValues[i] = jackpotValue[i];
                    curIndexList[i] = jackpotValue[i];
                    jackpotValue[i] = 0;
                    spinTimes[i] = 0;
                }

                isJackpotAnimating = true;
                lastJackpotPoint = jackpotPoints;
                SplitNum(lastJackpotPoint);

                for (int i = 0; i < MAX_DIGITS; i++)
                {
                    // Steps are counted forward with wrap-around. An old digit 3 and a new digit 1
                    // give (1 + 10 - 3) % 10 = 8 steps: 3, 4, ..., 9, 0, 1. An unchanged digit
                    // gives 0.
                    spinTimes[i] += (jackpotValue[i] + 10 - currentJackpotValues[i]) % 10;
                }

                // isJackpotAnimating was raised before this, so the guard at the top blocks
                // overlapping rolls until CalcNum clears it.
                StartCoroutine(CalcNum());
            }
        }

        /// <summary>
        /// Attaches begin, drag and end handlers to MatchPageRoot, the object that slides between
        /// swipe positions 0 and 1.
        /// </summary>
        private void InitializeDrag()
        {
            matchPageRoot = getVarNode("MatchPageRoot");
            EventTriggerListener.Get(matchPageRoot).onBeginDrag = OnBeginDrag;
            EventTriggerListener.Get(matchPageRoot).onDrag = OnDrag;
            EventTriggerListener.Get(matchPageRoot).onEndDrag = OnEndDrag;
        }

        /// <summary>
        /// Refreshes the data page so it is filled in before it slides into view. It records the
        /// pointer position and the root's anchored position as the origin for OnDrag and
        /// OnEndDrag.
        /// </summary>
        private void OnBeginDrag(GameObject obj, PointerEventData eventData)
        {
            matchDataPage.ReviewMatchData();
            beginDragPosition = eventData.position;
            objectBeginDragPosition = obj.GetComponent<RectTransform>().anchoredPosition;
            ShowSimuData();
        }

        /// <summary>
        /// Moves the root horizontally by the pointer's travel since the drag began, using a 0.5
        /// second tween rather than a direct set.
        /// </summary>
        private void OnDrag(GameObject obj, PointerEventData eventData)
        {
            float xMove = objectBeginDragPosition.x + (eventData.position - beginDragPosition).x;
            obj.GetComponent<RectTransform>().DOAnchorPosX(xMove, 0.5f);
        }

        private GameObject matchPageRoot;
        private Vector2 beginDragPosition;
        private Vector2 objectBeginDragPosition;
        /// <summary>
        /// Horizontal pointer travel of the last drag. Positive means rightward.
        /// </summary>
        private float dragDistance;
        private GameObject matchDataContainer;
        private GameObject matchCaseContainer;
        private GameObject weatherSystemContainer;
        /// <summary>
        /// Snaps to a swipe position with target x = -currentIndex * 640 + 320, which is 320 for
        /// index 0 and -320 for index 1. Rightward on 0 or leftward on 1 bounces back. A leftward
        /// pull beyond 210 units goes to 1, a rightward pull beyond 210 goes to 0, and anything
        /// shorter returns to the current position. On index 0, a drag of -250 therefore lands at x
        /// = -320.
        /// </summary>
        private void OnEndDrag(GameObject obj, PointerEventData eventData)
        {
            CustomDebug.DebugLog("end drag");
            dragDistance = eventData.position.x - beginDragPosition.x;

            if (dragDistance > 0 && currentIndex <= 0)
            {
                obj.GetComponent<RectTransform>().DOAnchorPosX(320f, 0.5f).SetEase(Ease.OutCubic);
            }
            else if (dragDistance < 0 && currentIndex >= 1)
            {
                obj.GetComponent<RectTransform>().DOAnchorPosX(-320f, 0.5f).SetEase(Ease.OutCubic);
            }
            else if (dragDistance < -210)
            {
                if (ballAnimPage != null)
                {
                    ballAnimPage.ShowGoalAnim(false);
                }

                currentIndex++;
                obj.GetComponent<RectTransform>().DOAnchorPosX(-currentIndex * 640 + 320, 0.5f).SetEase(Ease.OutCubic).OnComplete(() => {
                    ShowVisibilty();
                }).WaitForCompletion();
                DisplayBackground(true);
            }
            else if (dragDistance > 210)
            {
                // This branch is reached only when currentIndex is 1, so the decrement lands on 0
                // and the target is 320.
                currentIndex--;
                obj.GetComponent<RectTransform>().DOAnchorPosX(currentIndex * 640 + 320, 0.5f).SetEase(Ease.OutCubic).OnComplete(() => {
                    ShowVisibilty();
                }).WaitForCompletion();
                DisplayBackground(false);
            }
            else
            {
                obj.GetComponent<RectTransform>().DOAnchorPosX(-currentIndex * 640 + 320, 0.5f).SetEase(Ease.OutCubic);
            }

        }

        /// <summary>
        /// Null-guarded wrapper that asks the data page to show its data again.
        /// </summary>
        private void ShowSimuData()
        {
            if (matchDataPage != null)
            {
                matchDataPage.ReviewMatchData();
            }
        }

        /// <summary>
        /// Showing (swipe position 1) fades the page-switch button out almost at once and brings
        /// the background up to partial opacity. Hiding restores the button and makes the
        /// background fully transparent.
        /// </summary>
        private void DisplayBackground(bool show)
        {
            if (show)
            {
				if (pageSwitchBtnImg != null) {
					pageSwitchBtnImg.DOColor (new Color (1, 1, 1, 0f), 0.02f);
				}
				if (backgroundImg != null) {
					backgroundImg.DOColor (new Color (1, 1, 1, 0.392156872987747f), 0.2f);
				}
            }
            else
            {
				if (pageSwitchBtnImg != null) {
					pageSwitchBtnImg.DOColor (new Color (1, 1, 1, 1), 0.2f);
				}
				if (backgroundImg != null) {
					backgroundImg.DOColor (new Color (1, 1, 1, 0), 0.2f);
				}
            }
        }

        /// <summary>
        /// Runs after a slide completes. Position 0 restarts the goal animation and hides the data.
        /// Position 1 requests match case stats, stops the goal animation and shows the data.
        /// </summary>
        private void ShowVisibilty()
        {
            if (currentIndex == 0)
            {
                if (ballAnimPage != null)
                {
                    ballAnimPage.ShowGoalAnim(true);
                }

                if (matchDataPage != null)
                {
                    matchDataPage.HideMatchData();
                }
            }
            else if (currentIndex == 1)
            {
                MatchDataManager.instance.RequestForMatchCasesStats(MatchPageManager.instance.MatchID);
                if (ballAnimPage != null)
                {
                    ballAnimPage.ShowGoalAnim(false);
                }

                if (matchDataPage != null)
                {
                    matchDataPage.ReviewMatchData();
                }
            }
        }

        /// <summary>
        /// Handler for "refreshFinalScore". It acts only on a finished match. It scans the current
        /// stats for regular-time final score entries and shows each one that has both values, so
        /// the last such entry in the list is what stays displayed.
        /// </summary>
        private void ShowFinalScore(params object[] args)
        {
            if (matchData != null && matchData.State == EventState.EventState_Finished)
            {
                var statsList = DRAROVOMatchDataManager.instance.CurrentMatchStatsList;

                if (statsList == null)
                {
                    return;
                }

                for (int i = 0; i < statsList.Count; i++)
                {
                    if (statsList[i] != null && statsList[i].StatsType == FootballStatsType.STATS_RegularTimeFinalScore)
                    {
                        string homeGoals = statsList[i].HomeTeamValue;
                        string awayGoals = statsList[i].AwayTeamValue;

                        if (!string.IsNullOrEmpty(homeGoals) && !string.IsNullOrEmpty(awayGoals))
                        {
                            UpdateScore(homeGoals, awayGoals);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Writes both scores with a colon and colours the higher side with winTeamColor; a draw
        /// leaves both white. int.Parse throws if either string is not an integer.
        /// </summary>
        private void UpdateScore(string homeGoals, string awayGoals)
        {
            this.setTextLabel(new Dictionary<string, string>
            {
                {"HomeScore", homeGoals},
                {"VSText", ":"},
                {"AwayScore", awayGoals}
            });

            if (int.Parse(homeGoals) > int.Parse(awayGoals))
            {
                getVar<Text>("HomeScore").color = winTeamColor;
                getVar<Text>("AwayScore").color = Color.white;
            }
            else if (int.Parse(homeGoals) < int.Parse(awayGoals))
            {
                getVar<Text>("HomeScore").color = Color.white;
                getVar<Text>("AwayScore").color = winTeamColor;
            }
            else
            {
                getVar<Text>("HomeScore").color = Color.white;
                getVar<Text>("AwayScore").color = Color.white;
            }
        }

        /// <summary>
        /// Timed preview run when the match starts running: after 2 seconds it slides to the data
        /// page, 2.6 seconds later it slides back and shows the idle ball state, and after another
        /// 0.5 seconds it clears isShowingMatchData.
        /// </summary>
        private IEnumerator ShowMatchData()
        {
            isShowingMatchData = true;
            yield return new WaitForSeconds(2f);
            ViewMatchDataPage();
            yield return new WaitForSeconds(2.6f);
            HideMatchDataPage();
            ShowNoneMatchEventStatus();
            yield return new WaitForSeconds(0.5f);
            isShowingMatchData = false;
        }

        /// <summary>
        /// Shows the ball page's idle display unless a case is being processed.
        /// </summary>
        private void ShowNoneMatchEventStatus()
        {
            if (!isMatchEventChanged)
            {
                ballAnimPage.ShowNoneMatchEventStatus();
            }
        }

        /// <summary>
        /// Slides the root back to position 0 and restores the background. It does nothing when
        /// already at position 0, so it is safe to call repeatedly.
        /// </summary>
        private void HideMatchDataPage()
        {
            if (currentIndex == 0)
            {
                return;
            }
            currentIndex = 0;
            matchPageRoot.GetComponent<RectTransform>().DOAnchorPosX(-currentIndex * 640 + 320, 0.5f).SetEase(Ease.OutCubic).OnComplete(() => {
                ShowVisibilty();
            }).WaitForCompletion();
            DisplayBackground(false);
        }

        /// <summary>
        /// Refreshes the data, then slides the root to position 1 and fades the background in.
        /// Already being at position 1 makes it return early. The slide is skipped if the root was
        /// never looked up, but the index and background still change.
        /// </summary>
        private void ShowMatchClosedData()
        {
            if (currentIndex == 1)
            {
                return;
            }

            ShowSimuData();
            currentIndex = 1;
            if (matchPageRoot != null)
            {
                matchPageRoot.GetComponent<RectTransform>().DOAnchorPosX(-currentIndex * 640 + 320, 0.5f).SetEase(Ease.OutCubic).OnComplete(() => {
                    ShowVisibilty();
                }).WaitForCompletion();
            }

            DisplayBackground(true);
        }

        /// <summary>
        /// Applies a live case to the page. Cases for another match, or null, are ignored.
        /// Otherwise it may update weather, collapses the tournament prize panel on the first case,
        /// forwards the case to the ball page, and reacts to penalty and clock start or stop cases.
        /// </summary>
        public void RefreshMatchStatus(Case curCaseData)
        {
            caseData = curCaseData;

            if (caseData == null || caseData.MatchID != currentMatchID)
            {
                return;
            }

            if (!isMatchEventChanged)
            {
                isMatchEventChanged = true;
            }

            // --------------------for FootBallSystemPage-------------
            if (curWeather != WeatherConditionType.Weather_Not_Defined && curWeather != caseData.Weather && weatherPage != null)
            {
                // Reached only when a weather is already set, the case brings a different one, and
                // the weather page exists. Heavy snow shows the snow field and switches the ball
                // material. Any other weather hides the field and switches it back.
                curWeather = caseData.Weather;
				if (curWeather == WeatherConditionType.Weather_Heavy_Snow) {
					heavySnowFieldObj.SetActive (true);
                    ballAnimPage.ChangeBallMaterial(false);
				} else {
					heavySnowFieldObj.SetActive (false);
                    ballAnimPage.ChangeBallMaterial(true);
				}
                weatherPage.UpdateWeatherDisplay(curWeather);
            }

            if (MatchPageManager.instance.MatchType == MatchType.CoinsTournamet
                || MatchPageManager.instance.MatchType == MatchType.GiftTournament)
            {
                // Collapses the prize panel only once, and only if the panel is actually visible.
                if (!isTourPrizeInfoHide && tournamentInfoObj.activeInHierarchy)
                {
                    MoveChiefPlatformToLeftTop();
                    isTourPrizeInfoHide = true;
                }
            }

            ballAnimPage.UpdateMatchStatusByCase(caseData);

            // Penalty cases replace the clock with the penalty label. Clock start and stop cases
            // pause or resume the CalculateMatchTime loop through isCalcutingTime.
            switch (caseData.CaseType)
            {
                case FootballCaseType.CASE_Start_PEN_Team_1:
                case FootballCaseType.CASE_Start_PEN_Team_2:
                case FootballCaseType.CASE_Start_PEN:
                    matchTimeText.text = LanguageController.GetString("@PenTxt");
                    break;
                case FootballCaseType.CASE_StartGameClock:
                    isCalcutingTime = true;
                    break;
                case FootballCaseType.CASE_StopGameClock:
                    isCalcutingTime = false;
                    CustomDebug.DebugLogWarningFormat("{0} - Time stopped: {1}", DateTime.Now, isCalcutingTime);

                    break;
            }

            isMatchEventChanged = false;
        }

        /// <summary>
        /// Ticks about once a second while matchData is non-null. While the match state is Running,
        /// it hides the slot button and dispatches on the stage to format the clock or handle a
        /// break. After each tick it waits frame by frame while isCalcutingTime is false.
        /// StopAllCoroutines in ShowMatchRunningStatus and ShowMatchFinishedStatus ends it.
        /// </summary>
        private IEnumerator CalculateMatchTime()
        {
            // Waits one frame before the first tick.
            yield return null;

            while (matchData != null)
            {
                if (matchData.State == EventState.EventState_Running)
                {
                    if (!isRunning)
                    {
                        isRunning = true;
                        ballAnimPage.UpdateMatchRunningStatus(isRunning);
                    }

                    goSlotBtnObj.SetActive(false);

                    switch (matchData.Stage)
                    {
                        case EventStage.EventStage_RegularTimeFirstHalf:
                            CalcRegularFirstHalfTime();
                            break;
                        case EventStage.EventStage_RegularTimeHalfTime:
                            HandleRegularHalf();
                            break;
                        case EventStage.EventStage_RegularTimeSecondHalf:
                            CalcRegularSecondHalfTime();
                            break;
                        case EventStage.EventStage_RegularTimeFinished:
                            HandleRegularFinished();
                            break;
                        case EventStage.EventStage_Finished:
                            matchTimeText.text = LanguageController.GetString("@FTTxt");
                            ballAnimPage.ResetBallMovingStatus();
                            HideJackpotEffect();
                            isJackpotShown = false;
                            ballAnimPage.ResetMatchState();
                            break;
                        case EventStage.EventStage_OverTimeFirstHalf:
                            CalcOverTimeFirstHalfTime();
                            break;
                        case EventStage.EventStage_OverTimeHalfTime:
                            HandleOverTimeHalf();
                            break;
                        case EventStage.EventStage_OverTimeSecondHalf:
                            CalcOverTimeSecondHalfTime();

                            if (isJackpotShown)
                            {
                                HideJackpotEffect();
                                isJackpotShown = false;
                            }
                            break;
                        case EventStage.EventStage_OverTimeFinished:
                            HandleOverTimeFinished();

                            if (isJackpotShown)
                            {
                                HideJackpotEffect();
                                isJackpotShown = false;
                            }
                            break;
                        case EventStage.EventStage_PenaltyShootout:
                            matchTimeText.text = LanguageController.GetString("@PenTxt");
                            ballAnimPage.ResetBallMovingStatus();

                            if (isJackpotShown)
                            {
                                HideJackpotEffect();
                                isJackpotShown = false;
                            }
                            ballAnimPage.ResetMatchState();
                            break;
                        default:
                            break;
                    }
                }

                // The one-second wait spaces out clock updates, and the inner loop below holds the
                // clock while a stop-clock case is in effect.
                yield return new WaitForSeconds(1f);

                while (!isCalcutingTime)
                {
                    yield return null;
                }
            }
        }

        /// <summary>
        /// While running, it computes elapsed seconds as now minus the period start minus the
        /// server time offset. While stopped, it uses the period's own end minus start. It formats
        /// the result as mm:ss, or as added time past 45 minutes. It also resets half-time jackpot
        /// state and sends the stage-change refresh once.
        /// </summary>
        private void CalcRegularFirstHalfTime()
        {
            if (matchData.MatchPeriod == MatchPeriod.MatchPeriod_Running)
            {
                runningTime = (long)(DateTime.UtcNow - matchData.MatchPeriodTime.LongToDateTime() -
                    MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;

                // For example, 2750 seconds is 45 minutes 50 seconds and shows 45'+(00:50), while
                // 1500 seconds shows 25:00.
                if ((runningTime / 60) >= 45)
                {
                    matchTimeText.text = string.Format("45'+({0}:{1})", (runningTime / 60 - 45).ToString("00"), (runningTime % 60).ToString("00"));
                }
                else
                {
                    matchTimeText.text = string.Format("{0}:{1}", (runningTime / 60).ToString("00"), (runningTime % 60).ToString("00"));
                }

                // Re-arms the half-time jackpot polling for the coming break and removes any glow
                // still showing.
                hasGetJackpotWhenHalf = false;
                if (isJackpotShown)
                {
                    HideJackpotEffect();
                    isJackpotShown = false;
                }

                if (previoutEventStage != matchData.Stage)
                {
                    MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "refreshData");
                    previoutEventStage = matchData.Stage;
                }
            }
            else if (matchData.MatchPeriod == MatchPeriod.MatchPeriod_Stopped)
            {
                runningTime = (long)(matchData.MatchPeriodEndTime.LongToDateTime() - matchData.MatchPeriodTime.LongToDateTime()).TotalSeconds;

                if ((runningTime / 60) >= 45)
                {
                    matchTimeText.text = string.Format("45'+({0}:{1})", (runningTime / 60 - 45).ToString("00"), (runningTime % 60).ToString("00"));
                }
                else
                {
                    matchTimeText.text = string.Format("{0}:{1}", (runningTime / 60).ToString("00"), (runningTime % 60).ToString("00"));
                }
            }
            else
            {
                CustomDebug.DebugLogFormat("[MatchLivePageContent - CalcRegularFirstHalfTime] match period: {0}", matchData.MatchPeriod);
            }
        }

        /// <summary>
        /// At half-time it shows the HT label and pauses the ball with a stop message. It offers
        /// the slot button if slots are available. For single-player matches it starts jackpot
        /// polling once and tries to show the glow on each tick until the glow is shown.
        /// </summary>
        private void HandleRegularHalf()
        {
            matchTimeText.text = LanguageController.GetString("@HTTxt");
            ballAnimPage.PauseBallMove(LanguageController.GetString("@Stop_RT1"));
            ballAnimPage.ResetBallMovingStatus();

            if (!goSlotBtnObj.activeInHierarchy && MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable)
            {
                goSlotBtnObj.SetActive(true);
            }

            // hasGetJackpotWhenHalf keeps this from starting a new polling coroutine on every
            // one-second tick.
            if (!hasGetJackpotWhenHalf && MatchPageManager.instance.MatchType == MatchType.SinglePlayer)
            {
                hasGetJackpotWhenHalf = true;
                StartCoroutine(GetJackpotStatus());
            }

            if (previoutEventStage != matchData.Stage)
            {
                MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "refreshData");
                previoutEventStage = matchData.Stage;
            }

            // Called each tick until SetJackpotEffect sets isJackpotShown, which happens only once
            // the jackpot is claimable.
            if (!isJackpotShown && MatchPageManager.instance.MatchType == MatchType.SinglePlayer)
            {
                SetJackpotEffect();
            }
        }

        /// <summary>
        /// Asks IncentiveManager for the user's match jackpot every 2 seconds until
        /// isJackpotClaimable turns true. Only the sync or HF event handlers set that flag, and
        /// StopAllCoroutines also ends the loop.
        /// </summary>
        private IEnumerator GetJackpotStatus()
        {
            while (!isJackpotClaimable)
            {
                yield return new WaitForSeconds(2f);
                IncentiveManager.instance.GetUserMatchJackpot(currentMatchID);
            }
        }

        /// <summary>
        /// Same timing rules as the first half, offset by 45 minutes. It also removes the jackpot
        /// glow on every tick and sends the stage-change refresh once.
        /// </summary>
        private void CalcRegularSecondHalfTime()
        {
            if (matchData.MatchPeriod == MatchPeriod.MatchPeriod_Running)
            {
                runningTime = (long)(DateTime.UtcNow - matchData.MatchPeriodTime.LongToDateTime() -
                    MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;

                // For example, 600 seconds into the half shows 55:00, and 2760 seconds (46
                // minutes) shows 90'+(01:00).
                if ((runningTime / 60) >= 45)
                {
                    matchTimeText.text = string.Format("90'+({0}:{1})", (runningTime / 60 - 45).ToString("00"), (runningTime % 60).ToString("00"));
                }
                else
                {
                    matchTimeText.text = string.Format("{0}:{1}", (45 + runningTime / 60).ToString("00"), (runningTime % 60).ToString("00"));
                }
            }
            else if (matchData.MatchPeriod == MatchPeriod.MatchPeriod_Stopped)
            {
                runningTime = (long)(matchData.MatchPeriodEndTime.LongToDateTime() - matchData.MatchPeriodTime.LongToDateTime()).TotalSeconds;
                if ((runningTime / 60) >= 45)
                {
                    matchTimeText.text = string.Format("90'+({0}:{1})", (runningTime / 60 - 45).ToString("00"), (runningTime % 60).ToString("00"));
                }
                else
                {
                    matchTimeText.text = string.Format("{0}:{1}", (45 + runningTime / 60).ToString("00"), (runningTime % 60).ToString("00"));
                }
            }
            else
            {
                CustomDebug.DebugLogFormat("[MatchLivePageContent - CalcRegularSecondHalfTime] match period: {0}", matchData.MatchPeriod);
            }

            HideJackpotEffect();
            isJackpotShown = false;

            if (previoutEventStage != matchData.Stage)
            {
                MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "refreshData");
                previoutEventStage = matchData.Stage;
            }
        }

        /// <summary>
        /// At the end of regular time it shows the FT label, pauses and resets the ball, removes
        /// the glow and sends the stage-change refresh once.
        /// </summary>
        private void HandleRegularFinished()
        {
            matchTimeText.text = LanguageController.GetString("@FTTxt");
            ballAnimPage.PauseBallMove(LanguageController.GetString("@Stop_RT2"));
            ballAnimPage.ResetBallMovingStatus();
            ballAnimPage.ResetMatchState();

            HideJackpotEffect();
            isJackpotShown = false;

            if (previoutEventStage != matchData.Stage)
            {
                MgrSingleton<PageManager>.instance.sendPageMessage("NextFiveMinutesToGoalContent", "refreshData");
                previoutEventStage = matchData.Stage;
            }
        }

        /// <summary>
        /// Extra-time first half: it uses a 15-minute threshold, with minutes offset by 90. For
        /// example, 300 seconds shows 95:00 and 960 seconds shows 105'+(01:00).
        /// </summary>
        private void CalcOverTimeFirstHalfTime()
        {
            if (matchData.MatchPeriod == MatchPeriod.MatchPeriod_Running)
            {
                runningTime = (long)(DateTime.UtcNow - matchData.MatchPeriodTime.LongToDateTime() -
                    MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;

                if ((runningTime / 60) >= 15)
                {
                    matchTimeText.text = string.Format("105'+({0}:{1})", (runningTime / 60 - 15).ToString("00"), (runningTime % 60).ToString("00"));
                }
                else
                {
                    matchTimeText.text = string.Format("{0}:{1}", (90 + runningTime / 60).ToString("00"), (runningTime % 60).ToString("00"));
                }
            }
            else if (matchData.MatchPeriod == MatchPeriod.MatchPeriod_Stopped)
            {
                runningTime = (long)(matchData.MatchPeriodEndTime.LongToDateTime() - matchData.MatchPeriodTime.LongToDateTime()).TotalSeconds;

                if ((runningTime / 60) >= 15)
                {
                    matchTimeText.text = string.Format("105'+({0}:{1})", (runningTime / 60 - 15).ToString("00"), (runningTime % 60).ToString("00"));
                }
                else
                {
                    matchTimeText.text = string.Format("{0}:{1}", (90 + runningTime / 60).ToString("00"), (runningTime % 60).ToString("00"));
                }
            }
            else
            {
                CustomDebug.DebugLogFormat("[MatchLivePageContent - CalcOverTimeFirstHalfTime] match period: {0}", matchData.MatchPeriod);
            }

            if (isJackpotShown)
            {
                HideJackpotEffect();
                isJackpotShown = false;
            }
        }

        /// <summary>
        /// The clock is fixed at 105:00 during the extra-time break and the ball is paused and
        /// reset. The glow is hidden, but isJackpotShown is left as it is.
        /// </summary>
        private void HandleOverTimeHalf()
        {
            matchTimeText.text = "105:00";
            ballAnimPage.PauseBallMove(LanguageController.GetString("@Stop_OT1"));
            ballAnimPage.ResetBallMovingStatus();
            ballAnimPage.ResetMatchState();

            if (isJackpotShown)
            {
                HideJackpotEffect();
            }
        }

        /// <summary>
        /// Extra-time second half: it uses a 15-minute threshold, with minutes offset by 105. For
        /// example, 300 seconds shows 110:00 and 960 seconds shows 120'+(01:00).
        /// </summary>
        private void CalcOverTimeSecondHalfTime()
        {
            if (matchData.MatchPeriod == MatchPeriod.MatchPeriod_Running)
            {
                runningTime = (long)(DateTime.UtcNow - matchData.MatchPeriodTime.LongToDateTime() -
                    MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds;

                if ((runningTime / 60) >= 15)
                {
                    matchTimeText.text = string.Format("120'+({0}:{1})", (runningTime / 60 - 15).ToString("00"), (runningTime % 60).ToString("00"));
                }
                else
                {
                    matchTimeText.text = string.Format("{0}:{1}", (105 + runningTime / 60).ToString("00"), (runningTime % 60).ToString("00"));
                }
            }
            else if (matchData.MatchPeriod == MatchPeriod.MatchPeriod_Stopped)
            {
                runningTime = (long)(matchData.MatchPeriodEndTime.LongToDateTime() - matchData.MatchPeriodTime.LongToDateTime()).TotalSeconds;

                if ((runningTime / 60) >= 15)
                {
                    matchTimeText.text = string.Format("120'+({0}:{1})", (runningTime / 60 - 15).ToString("00"), (runningTime % 60).ToString("00"));
                }
                else
                {
                    matchTimeText.text = string.Format("{0}:{1}", (105 + runningTime / 60).ToString("00"), (runningTime % 60).ToString("00"));
                }
            }
            else
            {
                CustomDebug.DebugLogFormat("[MatchLivePageContent - CalcOverTimeSecondHalfTime] match period: {0}", matchData.MatchPeriod);
            }
        }

        /// <summary>
        /// The clock is fixed at 120:00 when extra time ends, and the ball is paused and reset.
        /// </summary>
        private void HandleOverTimeFinished()
        {
            matchTimeText.text = "120:00";
            ballAnimPage.PauseBallMove(LanguageController.GetString("@Stop_OT2"));
            ballAnimPage.ResetBallMovingStatus();
            ballAnimPage.ResetMatchState();
        }

        /// <summary>
        /// Removes the glow before opening the jackpot info page, so it is not showing when the
        /// player comes back.
        /// </summary>
        private void ViewJackpotInfoPage()
        {
            HideJackpotEffect();
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<JackpotInfoPage>("JackpotInfoPage", true, true);
            MgrSingleton<PageManager>.instance.pushPage("JackpotInfoPage");
        }

        /// <summary>
        /// Button handler that moves to the data view through the same path used when the match
        /// finishes.
        /// </summary>
        private void ViewMatchDataPage()
        {
            ShowMatchClosedData();
        }

        /// <summary>
        /// Opens a slot machine through SlotMachineManager. The button is visible only at
        /// half-time, when slots are available.
        /// </summary>
        private void OnGoToSlot()
        {
            SlotMachineManager.instance.GetSlotMachine("1.0.0", SlotMachineType.Other);
        }

        /// <summary>
        /// Page-event handlers for "showCoinEffect" and "hideCoinEffect". They map onto the bool
        /// overload, which toggles the jackpot's normal-state node.
        /// </summary>
        private void ShowCoinEffect(params object[] args)
        {
            ShowCoinEffect(true);
        }

        private void HideCoinEffect(params object[] args)
        {
            ShowCoinEffect(false);
        }

        private GameObject jackpotNormal;
        private void ShowCoinEffect(bool show)
        {
            if (jackpotNormal != null)
            {
                jackpotNormal.SetActive(show);
            }
        }

        /// <summary>
        /// Sets both team name labels after passing each name through common.HandleStringLength
        /// with a limit of 20.
        /// </summary>
        public void InitializeMatchInfo(string homeTeamName, string awayTeamName)
        {
            this.setTextLabel(new Dictionary<string, string>
            {
                {"HomeTeamName", common.HandleStringLength(homeTeamName, 20)},
                {"AwayTeamName", common.HandleStringLength(awayTeamName, 20)}
            });
        }

        /// <summary>
        /// With both scores present it shows them with a colon and highlights the leader, like
        /// UpdateScore; int.Parse throws on non-integer text. If either score is null or empty,
        /// both are cleared and the VS label is shown.
        /// </summary>
        public void UpdateMatchScore(string homeScore, string awayScore)
        {
            if (!string.IsNullOrEmpty(homeScore) && !string.IsNullOrEmpty(awayScore))
            {
                this.setTextLabel(new Dictionary<string, string>
            {
                {"HomeScore", homeScore},
                {"VSText", ":"},
                {"AwayScore", awayScore}
            });

                if (int.Parse(homeScore) > int.Parse(awayScore))
                {
                    getVar<Text>("HomeScore").color = winTeamColor;
                    getVar<Text>("AwayScore").color = Color.white;
                }
                else if (int.Parse(homeScore) < int.Parse(awayScore))
                {
                    getVar<Text>("HomeScore").color = Color.white;
                    getVar<Text>("AwayScore").color = winTeamColor;
                }
                else
                {
                    getVar<Text>("HomeScore").color = Color.white;
                    getVar<Text>("AwayScore").color = Color.white;
                }
            }
            else
            {
                getVar<Text>("HomeScore").text = string.Empty;
                getVar<Text>("AwayScore").text = string.Empty;
                getVar<Text>("VSText").text = LanguageController.GetString("@vsTxt");
            }
        }

        /// <summary>
        /// Pre-match display: it clears the scores, shows the VS label and shows the kickoff time
        /// converted to local HH:mm. matchData must already be set by RefreshMatchDataInfo.
        /// Tournament matches also get the full chief-prize panel.
        /// </summary>
        public void ShowMatchOpenStatus()
        {
            this.setTextLabel(new Dictionary<string, string>
            {
                {"HomeScore", string.Empty},
                {"VSText", LanguageController.GetString("@vsTxt")},
                {"AwayScore", string.Empty}
            });

            matchTimeText.text = common.LongToDateTime(matchData.MatchTime).ToLocalTime().ToString("HH:mm");

            if (MatchPageManager.instance.MatchType == MatchType.CoinsTournamet
                || MatchPageManager.instance.MatchType == MatchType.GiftTournament)
            {
                DRAROVOTournamentManager.instance.SetMatchStatus(false);
                ShowChiefPrizeInfo();
            }
        }

        private Image teamBGImg;
        /// <summary>
        /// Copies the sprite from the template image for the match type onto the team background.
        /// Any other match type sets a null sprite.
        /// </summary>
        public void UpdateTeamBGImg()
        {
            Sprite bgImg = null;
            switch (MatchPageManager.instance.MatchType)
            {
                case MatchType.SinglePlayer:
					bgImg = getVar<Image> ("SoloTeamBg").sprite;
                    break;
                case MatchType.CoinsTournamet:
					bgImg = getVar<Image>("CoinTourTeamBG").sprite;
                    break;
                case MatchType.GiftTournament:
					bgImg = getVar<Image>("GiftTourTeamBG").sprite;
                    break;
                default:
                    break;
            }

            teamBGImg.sprite = bgImg;
        }

        /// <summary>
        /// Runs its body only while calcuteTime is set, then clears the flag, so repeated calls do
        /// not restart the clock. It collapses the tournament panel and cancels every coroutine on
        /// this page, including any jackpot roll, which is why isJackpotAnimating is cleared. It
        /// then starts the data preview, except at half-time, and the clock loop, and it sets the
        /// ball running.
        /// </summary>
        public void ShowMatchRunningStatus()
        {
            if (calcuteTime)
            {
                if (MatchPageManager.instance.MatchType == MatchType.CoinsTournamet
                    || MatchPageManager.instance.MatchType == MatchType.GiftTournament)
                {
                    DRAROVOTournamentManager.instance.SetMatchStatus(false);
                    MoveChiefPlatformToLeftTop();
                }
                StopAllCoroutines();
                isJackpotAnimating = false;

                // The preview is skipped when the match is already at half-time.
                if (matchData != null && matchData.Stage != EventStage.EventStage_RegularTimeHalfTime)
                {
                    StartCoroutine(ShowMatchData());
                }
                
                isCalcutingTime = true;
                StartCoroutine(CalculateMatchTime());

                isRunning = true;
                ballAnimPage.UpdateMatchRunningStatus(isRunning);
                ballAnimPage.AnimBallMove();

                calcuteTime = false;
            }
        }

        /// <summary>
        /// Stores the match and derives currentMatchID, using 0 for null, which also ends
        /// CalculateMatchTime's loop. The ball page gets the same data.
        /// </summary>
        public void RefreshMatchDataInfo(Match match)
        {
            matchData = match;
            currentMatchID = matchData == null ? 0 : matchData.MatchID;

            if (ballAnimPage != null)
            {
                ballAnimPage.UpdateMatchDataInfo(matchData);
            }
        }

        /// <summary>
        /// Stops the clock and the running state, marks the match finished in MatchPageManager,
        /// cancels all coroutines and shows FT. It then slides to the data view.
        /// </summary>
        public void ShowMatchFinishedStatus()
        {
            ResetFinishedStatus();
            StopAllCoroutines();
            isJackpotAnimating = false;

            if (matchTimeText != null)
            {
                matchTimeText.text = LanguageController.GetString("@FTTxt");
            }

            ShowMatchClosedData();
        }

        /// <summary>
        /// Hides both the full and the brief tournament prize panels along with the more-prize
        /// button, and disables their buttons.
        /// </summary>
        public void HideChiefPrizePlatform()
        {
            briefTourInfoObj.SetActive(false);

            tournamentInfoObj.SetActive(false);
            tourPrizeInfoBtn.interactable = false;

            morePrizeBtn.gameObject.SetActive(false);
            prizeBtnObj.SetActive(false);
            morePrizeBtn.interactable = false;
        }

        /// <summary>
        /// Resets the ball page display and re-arms calcuteTime, so that the next
        /// ShowMatchRunningStatus starts the clock again.
        /// </summary>
        public void ResetDisplay()
        {
            if (ballAnimPage != null)
            {
                ballAnimPage.ResetDisplayInfo();
                ShowNoneMatchEventStatus();
            }

            calcuteTime = true;
        }

        public void ShowJackpotElems(bool show)
        {
            jackpotObj.SetActive(show);
            jackpotBtnObj.SetActive(show);
        }

        /// <summary>
        /// Pausing the clock and clearing calcuteTime keeps both the running loop and a late
        /// ShowMatchRunningStatus from restarting timing after the finish.
        /// </summary>
        private void ResetFinishedStatus()
        {
            isCalcutingTime = false;
            CustomDebug.DebugLogWarningFormat("{0} - time stopped when finished: {1}", DateTime.Now, isCalcutingTime);
            calcuteTime = false;
            isRunning = false;
            ballAnimPage.UpdateMatchRunningStatus(isRunning);
            MatchPageManager.instance.IsMatchFinished = true;
        }

        /// <summary>
        /// Swaps the full tournament prize panel for the brief one. The more-prize button is hidden
        /// and disabled, and the brief panel's info button is enabled instead.
        /// </summary>
        private void MoveChiefPlatformToLeftTop()
        {
            briefTourInfoObj.SetActive(true);

            tournamentInfoObj.SetActive(false);

            prizeBtnObj.SetActive(false);
            morePrizeBtn.gameObject.SetActive(false);
            morePrizeBtn.interactable = false;
            tourPrizeInfoBtn.interactable = true;
        }

        private void ViewChiefPrizeInfoBeforeMatch(params object[] args)
        {
            ShowChiefPrizeInfo();
        }

        /// <summary>
        /// More than 3 reward items opens the full prize list; otherwise the top-reward page opens.
        /// Before ShowChiefPrizeInfo runs, the count is 0, so the top-reward page is chosen.
        /// </summary>
        private void ViewTournamentPrizeInfoPage()
        {
            if (totoalRewardItemCount > 3)
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<TournamentPrizeViewPage>("TournamentPrizeViewPage", false, true);
                MgrSingleton<PageManager>.instance.pushPage("TournamentPrizeViewPage");
            }
            else
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<TopRewardPage>("TopRewardPage", false, true);
                MgrSingleton<PageManager>.instance.pushPage("TopRewardPage");
            }
        }

        /// <summary>
        /// True while CalcNum is rolling the wheels. UpdateJackpotData returns early while it is
        /// set.
        /// </summary>
        private bool isJackpotAnimating;
        /// <summary>
        /// True once SetJackpotEffect has started the glow. The stage handlers clear it when they
        /// hide the glow, and HandleRegularHalf checks it so the glow starts only once.
        /// </summary>
        private bool isJackpotShown;
        /// <summary>
        /// A claimable jackpot starts the delayed glow coroutine and marks it shown. Otherwise the
        /// resting look is kept and the guidance arrow is hidden.
        /// </summary>
        private void SetJackpotEffect()
        {
            if (isJackpotClaimable)
            {
                StartCoroutine(ShowJackpotEffect());
                isJackpotShown = true;
            }
            else
            {
                jackpotBG.GetComponent<DOTweenAnimation>().DOPause();
                jackpotBglow.GetComponent<DOTweenAnimation>().DOPause();
                jackpotBglow.SetActive(false);
                jackpotNormal.SetActive(true);
                jackpotGuidanceObj.SetActive(false);
            }
        }

        /// <summary>
        /// Puts the jackpot back in its resting look: background and glow tweens paused, glow and
        /// guidance hidden, normal node shown.
        /// </summary>
        private void HideJackpotEffect()
        {
            jackpotBG.GetComponent<DOTweenAnimation>().DOPause();
            jackpotBglow.GetComponent<DOTweenAnimation>().DOPause();
            jackpotBglow.SetActive(false);
            jackpotNormal.SetActive(true);
            jackpotGuidanceObj.SetActive(false);
        }

        /// <summary>
        /// Waits in 1-second steps until the match-data preview is over, then another 1.2 seconds.
        /// After that it shows the guidance arrow, plays the background and glow tweens, and hides
        /// the normal node.
        /// </summary>
        private IEnumerator ShowJackpotEffect()
        {
            WaitForSeconds waitForSeconds1 = new WaitForSeconds(1f);

            while (isShowingMatchData)
            {
                yield return waitForSeconds1;
            }

            yield return new WaitForSeconds(1.2f);
            ShowJackpotGuidance();
            jackpotBG.GetComponent<DOTweenAnimation>().DOPlay();
            jackpotBglow.SetActive(true);
            jackpotBglow.GetComponent<DOTweenAnimation>().DOPlay();
            jackpotNormal.SetActive(false);
        }

        private GameObject heavySnowFieldObj;
        private GameObject jackpotObj;
        private GameObject jackpotBtnObj;
        private GameObject jackpotBG;
        private GameObject jackpotBglow;
        private GameObject jackpotGuidanceObj;

        /// <summary>
        /// Shows the guidance node and restarts every DOTweenAnimation on it, so the arrow
        /// animation plays from the beginning each time.
        /// </summary>
        private void ShowJackpotGuidance()
        {
            jackpotGuidanceObj.SetActive(true);
            var animsArrow = jackpotGuidanceObj.GetComponents<DOTweenAnimation>();
            if (animsArrow != null)
            {
                for (int k = 0; k < animsArrow.Length; k++)
                {
                    animsArrow[k].DORestart();
                }
            }
            else
            {
                CustomDebug.DebugLog("[MatchLivePageContent - ShowJackpotGuidance] animsArrow is null");
            }
        }

        /// <summary>
        /// For tournament matches it fills up to 3 prize slots from the tournament reward items. An
        /// open match also gets the full panel placed and scaled, and the more-prize button shown
        /// only when there are more than 3 items. Coin tournaments show the bonus amount. Reward
        /// tournaments show an icon, or the text description when the icon is missing.
        /// </summary>
        private void ShowChiefPrizeInfo()
        {
            if (MatchPageManager.instance.MatchType == MatchType.CoinsTournamet
                    || MatchPageManager.instance.MatchType == MatchType.GiftTournament)
            {
                if (matchData != null && matchData.State == EventState.EventState_Open)
                {   // For the opened tournament
                    briefTourInfoObj.SetActive(false);
                    tournamentInfoObj.SetActive(true);
                    tourPrizeInfoBtn.interactable = false;
					platformImgRect.anchoredPosition3D = new Vector3(214, -166, 0);
					platformImgRect.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                }
                var rewardItems = DRAROVOTournamentManager.instance.TournamentRewardItems;
                if (rewardItems != null)
                {
                    // For example, 5 reward items fill 3 slots and store 5 as the total. That
                    // total then enables the more-prize button and selects the full prize list
                    // page.
                    rewardItemCount = rewardItems.Count <= 3 ? rewardItems.Count : 3;
                    totoalRewardItemCount = rewardItems.Count;
                    if (matchData != null && matchData.State == EventState.EventState_Open)
                    {
                        prizeBtnObj.SetActive(rewardItems.Count > 3);
                        morePrizeBtn.gameObject.SetActive(rewardItems.Count > 3);
                        morePrizeBtn.interactable = rewardItems.Count > 3;
                    }

                    for (int i = 0; i < rewardItemCount; i++)
                    {
                        chiefPrizeObjs[i].SetActive(true);
                        // The coin bonus is shown with its fraction truncated by the int cast.
                        if (DRAROVOTournamentManager.instance.CurrentTournamentType == TournamentType.TournamentType_Coin)
                        {
                            chiefCoinIconObjs[i].SetActive(true);
                            chiefGiftIconObjs[i].gameObject.SetActive(false);
                            chiefPrizeDescTxts[i].gameObject.SetActive(false);
                            chiefPrizeAmountTxts[i].gameObject.SetActive(true);
                            chiefPrizeAmountTxts[i].text = string.Format("{0}", (int)rewardItems[i].Bonus);
                        }
                        else if (DRAROVOTournamentManager.instance.CurrentTournamentType == TournamentType.TournamentType_Reward)
                        {
                            chiefCoinIconObjs[i].SetActive(false);
                            var sprite = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/PrizeIcon/PrizeIcon{0}", rewardItems[i].RewardIconID));
                            // If no icon resource exists for the reward's icon id, the slot falls
                            // back to its description text.
                            if (sprite == null)
                            {
                                chiefCoinIconObjs[i].gameObject.SetActive(false);
                                chiefGiftIconObjs[i].gameObject.SetActive(true);
                                chiefPrizeDescTxts[i].text = rewardItems[i].RewardDescription;
                            }
                            else
                            {
                                chiefGiftIconObjs[i].gameObject.SetActive(true);
                                chiefGiftIconObjs[i].sprite =  sprite;
                                chiefPrizeDescTxts[i].gameObject.SetActive(false);
                            }

                            // The amount text is hidden for reward types "4" and "5" and shown for
                            // all other types.
                            if (rewardItems[i].RewardType != "4" && rewardItems[i].RewardType != "5")
                            {
                                chiefPrizeAmountTxts[i].gameObject.SetActive(true);
                                chiefPrizeAmountTxts[i].text = rewardItems[i].RewardAmount;
                            }
                            else
                            {
                                chiefPrizeAmountTxts[i].gameObject.SetActive(false);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called from onExit. It returns the swipe position to 0 and clears the running,
        /// reward-count, jackpot and prize-panel flags that the next entry relies on.
        /// </summary>
        private void ResetData()
        {
            isRunning = false;
            currentIndex = 0;
            rewardItemCount = 0;
            totoalRewardItemCount = 0;
            isJackpotAnimating = false;
            isJackpotShown = false;
            isTourPrizeInfoHide = false;
        }

        #region start football page moving

        float xPos;
        /// <summary>
        /// Loop counter shared by every loop in CalcNum. Because it is a field, it keeps its value
        /// across the yields inside that coroutine.
        /// </summary>
        int index;
        /// <summary>
        /// The digit each column currently shows while rolling. RollTheColumn advances it, and
        /// CalcNum compares it with jackpotValue to know when a column has arrived.
        /// </summary>
        int[] curIndexList;

        #endregion

        #region----------Instantiate UI Elems-----------------
		/// <summary>
		/// Clock label written by every stage handler in CalculateMatchTime and by the open and
		/// finished status methods.
		/// </summary>
		private Text matchTimeText;
		private GameObject allCorrectScoreContainer;
		private Image backgroundImg;
		private Image pageSwitchBtnImg;
        #endregion

    }
}
