/*
 * Runs a three-reel slot machine screen. It covers bet selection, single spins, held-button auto
 * spins, free spins paid for with slot coins, reel motion, pay-line highlighting and win
 * presentation. onEnter looks up the UI nodes and reels, and onInit maps page events to handlers.
 * A spin starts in SpinSlotMachine and SpinReels; the stopSpin event then stops the reels through
 * DoStop, and the settleGame event runs SettleGame, which picks a big, ticket, small or no-win
 * path. Flags such as isSettleDown, isSpinStop, isLongPress and isAutoSpin are shared by the
 * button handlers, onExecute and the coroutines, and they gate each step. onExit hands over any
 * pending account, stops coroutines and drops the UI references.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using XLua;
namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class SlotMachinePage : BasePage
    {
        /// <summary>
        /// Last coin list read from SlotMachineManager in RefreshSlotCoins; after grouping, the
        /// page reads coins through slotCoinMap instead.
        /// </summary>
        private List<SlotMachineCoin> slotMachineCoinList;
        /// <summary>
        /// Coin type whose counts feed free spins. It is set from the highest-value coin in
        /// RefreshSlotCoins and from coinLevelTypeMap on bet changes, and it falls back to
        /// IncentiveReward_Unknown when no coins of the type remain.
        /// </summary>
        private IncentiveRewardType currentCoinType;
        /// <summary>
        /// Coins grouped by type. SpinSlotMachine spends the first coin of the current type's list
        /// and removes that entry once its CoinNum reaches zero.
        /// </summary>
        private Dictionary<IncentiveRewardType, List<SlotMachineCoin>> slotCoinMap;
        private List<SlotMachineCoin> currentCoinList;
        /// <summary>
        /// Three reels, filled from the nodes Reel0..Reel2; the fixed-size loops over showSymbol,
        /// shadowMasks and circleShadows match this count of three.
        /// </summary>
        private Reel[] reels;
        /// <summary>
        /// Overlay copies of the three reels, turned on while pay lines show. symbols0..symbols2
        /// hold the three visible symbols of reels 0..2, copied from reel items 2..4.
        /// </summary>
        private GameObject[] reelsB;
        private Image[] symbols0;
        private Image[] symbols1;
        private Image[] symbols2;
        /// <summary>
        /// One mask per reel, faded to half alpha while pay lines show and set back to fully
        /// transparent by ResetShadow.
        /// </summary>
        private Image[] shadowMasks;

        /// <summary>
        /// Sum of CoinNum over the coins of currentCoinType, recomputed by UpdateSlotMachineCoin;
        /// any value above zero puts the page into free-spin mode.
        /// </summary>
        private int freeNum;
        private Text freeSpinCntText;

        /// <summary>
        /// Current bet, normally one of the four bet levels. RefreshSlotCoins can set it to a coin
        /// value instead, such as 100; OnMinus and OnPlus only match the four levels, so they leave
        /// such a value unchanged.
        /// </summary>
        private int currentSpinCoins;
        private Text betAmount;
        private Text currentTotalWonAmount;
        /// <summary>
        /// Payout of the spin just settled, read from SlotMachineManager.PayAmount in SettleGame.
        /// </summary>
        private double winAmount;

        /// <summary>
        /// Starts in Coins mode; UpdateSlotMachineCoin switches to Free as soon as coins of the
        /// current type are counted.
        /// </summary>
        private SpinType spinType = SpinType.Coins;
        /// <summary>
        /// Column spacing and row spacing of the pay-line overlay, in anchored units. Columns sit
        /// at x = -172, 0 and 172; row r (1..3) sits at y = (r - 2) * 158, so -158, 0 and 158.
        /// </summary>
        private const int posX = 172;
        private const int posY = 158;
        /// <summary>
        /// The four bet steps in ascending order, walked by OnMinus, OnPlus and OnMax and used as
        /// thresholds for the default bet.
        /// </summary>
        private const int betAmountLevel1 = 500;
        private const int betAmountLevel2 = 1000;
        private const int betAmountLevel3 = 5000;
        private const int betAmountLevel4 = 10000;

        /// <summary>
        /// Seconds the play button must be held before a press counts as a long press that starts
        /// auto spin.
        /// </summary>
        private float interval = 1f;
        /// <summary>
        /// True once a spin's result and its win presentation are finished; AutoPlaySlotMachine
        /// waits on it before starting the next spin.
        /// </summary>
        private bool isSettleDown;
        /// <summary>
        /// Cleared when a spin starts and set in SettleGame; while it is false, PlaySpinSound keeps
        /// the spin sound going.
        /// </summary>
        private bool isSpinStop;
        /// <summary>
        /// Set when an auto run runs out of free coins. The spin that used the last coin settles
        /// after isAutoSpin is already false, and this flag lets SettleGame still add that spin's
        /// win to winAmountOfAuto.
        /// </summary>
        private bool fromFreeToCoin;
        /// <summary>
        /// Press state of the play button. buttonPressedStartTime is stamped in OnClickDown and
        /// compared with interval in onExecute and OnClickUp; isLongPress stays true for the whole
        /// auto run.
        /// </summary>
        private bool isButtonDown;
        private float buttonPressedStartTime;
        private bool isLongPress;

        private SlotWinAnimationPage winAnimPage;

        /// <summary>
        /// Coin value to coin type. Only these three keys map to a type, so a bet of 500 or 5000
        /// gives IncentiveReward_Unknown, while 1000 selects the Thousand coin type.
        /// </summary>
        private Dictionary<int, IncentiveRewardType> coinLevelTypeMap = new Dictionary<int, IncentiveRewardType>()
        {
            {10, IncentiveRewardType.SlotMatchineCoin},
            {100, IncentiveRewardType.IncentiveReward_SlotMachineCoin_Hundred},
            {1000, IncentiveRewardType.IncentiveReward_SlotMachineCoin_Thousand}
        };

        private GameObject normalSpinBtn;
        private GameObject freeSpinBtn;
        private GameObject autoSpinImage;

        private GameObject lightNormal;
        private GameObject lightOn;
        private GameObject lightOver;
        private GameObject circleShadow;
        private GameObject winBallAnimation;
        private GameObject spinSpeedLine;
        private GameObject reelContainer;
        /// <summary>
        /// Nine highlight circles cloned from circleShadow and indexed reel by reel: reel 0 uses
        /// 0-2, reel 1 uses 3-5 and reel 2 uses 6-8, each block in row order.
        /// </summary>
        private GameObject[] circleShadows;
        private DG.Tweening.DOTweenAnimation payLineTweens;
        private GameObject normalFreeImgObj;
        private GameObject autoFreeImgObj;
        private GameObject autoFreeTimes;
        private Text autoFreeTimesTxt;

        private RectTransform playBtnRect;
        /// <summary>
        /// Handshake flag: ShowPayLines sets it when it ends, and the win coroutines wait on it
        /// after starting ShowPayLines.
        /// </summary>
        private bool finishedShowingPayLines;

        private GameObject playButtonObject;
        private Image playButton;
        private GameObject enablePlayBG;
        private GameObject disablePlayBG;
        private GameObject playObj;
        private DG.Tweening.DOTweenAnimation playObjGlowEff;

        private Button onStopBtn;
        private GameObject enableStopBtn;
        private GameObject disableStopBtn;

        private double currentTotalWinAmount;
        /// <summary>
        /// Sum of the wins collected during an auto free-spin run; ShowAutoSpinWonAmount displays
        /// it and then sets it back to zero.
        /// </summary>
        private double winAmountOfAuto;

        /// <summary>
        /// showAutoSpinPage allows the auto-run total page to open after the next settle;
        /// autoWonPageShown keeps it from opening twice for the same run.
        /// </summary>
        bool showAutoSpinPage;
        bool autoWonPageShown;

        /// <summary>
        /// Seconds since the current spin started. It only grows while isSlotRunning is true, and
        /// onExecute forces the reels to stop once it reaches 10.
        /// </summary>
        private float timeCounter;
        private bool isSlotRunning;

        private AnimationCurve winEaseCurve;

        bool isAutoSpin;
        /// <summary>
        /// Play-button releases since the last settle or reset; OnClickUp only acts when this
        /// reaches exactly 1.
        /// </summary>
        int clickCounter;
        DG.Tweening.DOTweenAnimation slotPageShowAnim;

        private int counterWin;

        /// <summary>
        /// Largest CoinValue seen by RefreshSlotCoins. It starts at 0 from InitializeFields, so any
        /// coin with a positive value replaces it.
        /// </summary>
        private int currentMaxSlotCoinValue;
        private int currentCoinValue;
        /// <summary>
        /// Flags indexed [reel, row - 1] for symbols on a winning line; visible symbols left false
        /// are hidden while pay lines show.
        /// </summary>
        private bool[,] showSymbol = new bool[3, 3];
        /// <summary>
        /// Half-transparent white fades the reel masks in during pay-line display; fully
        /// transparent white hides them again.
        /// </summary>
        private Color shadowColor = new Color(1, 1, 1, 0.5f);
        private Color alphaColor = new Color(1, 1, 1, 0);

        private float srcY = -444f;
        private float tarY = -457f;

        /// <summary>
        /// Free spends one slot coin per spin; Coins bets currentSpinCoins from the displayed
        /// account balance.
        /// </summary>
        enum SpinType
        {
            Free = 0,
            Coins
        }

        /// <summary>
        /// Maps button clicks and named page events to handlers. stopSpin and settleGame are the
        /// events that finish a spin started by SpinSlotMachine; refreshSlotCoins needs
        /// slotCoinMap, which onEnter creates.
        /// </summary>
        public override void onInit()
        {
            RegClickEvent("OnMinus", OnMinus, 2f);
            RegClickEvent("OnPlus", OnPlus, 2f);
            RegClickEvent("OnMax", OnMax, 2f);
            RegClickEvent("OnReturn", OnReturn, 2f);
            RegClickEvent("OnSlotHelp", OpenRules, 2f);
            RegClickEvent("OnSlotRank", ViewSlotRank, 2f);
            RegClickEvent("OnStop", OnStop, 2f);

            RegPageEvent("closePage", CloseThePage);
            RegPageEvent("hidePage", HideSlotPage);
            RegPageEvent("showPage", ShowSlotPage);
            RegPageEvent("refreshSlotCoins", RefreshSlotCoins);
            RegPageEvent("settleGame", SettleGame);
            RegPageEvent("stopSpin", StopSpin);
            RegPageEvent("resetAutoSpin", ResetAutoSpin);
        }

        /// <summary>
        /// Runs once per frame as a spin watchdog and a long-press detector. Example: at 60 frames
        /// per second, the watchdog fires on about the 600th frame of a running spin.
        /// </summary>
        public override void onExecute()
        {
            if (isSlotRunning)
            {
                timeCounter += Time.deltaTime;
            }

            // When the watchdog fires, every reel gets a timeout stop point. StopAllCoroutines
            // also ends SpinReels, DoStop, PlaySpinSound and any AutoPlaySlotMachine loop started
            // on this page, and the counter starts over.
            if (timeCounter >= 10f)
            {
                if (winAnimPage != null)
                {
                    winAnimPage.ShowTimeOutHint();
                }

                for (int i = 0; i < reels.Length; i++)
                {
                    reels[i].SetTimeoutStopPoint();
                }

                StopAllCoroutines();
                timeCounter = 0;
            }

            // Holding the button past interval switches the UI to its auto-spin look before the
            // release; OnClickUp then starts the loop. RefreshAutoSpinInfo repeats every frame
            // while the button stays held.
            if (isButtonDown)
            {
                if (Time.time - buttonPressedStartTime >= interval)
                {
                    isLongPress = true;
                    RefreshAutoSpinInfo();
                }
            }
        }

        /// <summary>
        /// Sets up the page on each visit. Other pages are told to hide their effects, the UI and
        /// reels are looked up, the ease curves are read, press listeners are attached, symbols are
        /// initialized and the win animation page is pushed on top.
        /// </summary>
        public override void onEnter()
        {
            SetAudioEffect();
            AudioController.Instance.BGMPlay("slotMachineBG", 0.4f);

            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "hideGlow");
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "hideEffect");
            MgrSingleton<PageManager>.instance.refreshPage("DayRewardPage", "hidePage");
            MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "displayPage", false);

            MgrSingleton<DRAROVOSlotMachineManager>.instance.IsPlayingSlot = true;

            // Object lookup comes first because InitializeSymbols, the listener wiring and the
            // curve reads use the fields it fills; it also builds the nine pay-line circles and
            // sets the idle lights.
            InitializeObjects();
            InitStopBtnElems();
            InitializeFields();

            // The curves are read from DOTweenAnimation components on these nodes. winEaseCurve
            // later shapes the looping scale pulse of winning symbols in ShowPayLines.
            MgrSingleton<DRAROVOSlotMachineManager>.instance.EaseCurve = getVarNode("EaseCurve").GetComponent<DOTweenAnimation>().easeCurve;
            winEaseCurve = getVar<DOTweenAnimation>("WinEaseCurve").easeCurve;

            // Down and up are handled separately so the press length can be measured for
            // long-press auto spin.
            EventTriggerListener.Get(playButtonObject).onDown = OnClickDown;
            EventTriggerListener.Get(playButtonObject).onUp = OnClickUp;

            // The manager's symbols are initialized first, then each reel's initial symbols.
            MgrSingleton<DRAROVOSlotMachineManager>.instance.InitializeSymbols();
            InitializeSymbols();

            slotPageShowAnim.DOPlay();

            // Created and pushed once per visit; the win coroutines and the watchdog call into it,
            // and onExit pops it.
            winAnimPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<SlotWinAnimationPage>("SlotWinAnimation", true, true);
            MgrSingleton<PageManager>.instance.pushPage("SlotWinAnimation");
        }

        public override void onResume()
        {

        }

        /// <summary>
        /// Reverses onEnter: the other pages get their effects back, both slot managers clear their
        /// data, and the page's own state and references are reset. The page then unregisters its
        /// events, closes the win page, switches back to the global music and destroys itself.
        /// </summary>
        public override void onExit()
        {
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "showGlow");
            MgrSingleton<PageManager>.instance.refreshPage("TournamentResult", "showEffect");
            MgrSingleton<PageManager>.instance.sendPageMessage("TaskPage", "resetPage");
            MgrSingleton<PageManager>.instance.refreshPage("DayRewardPage", "showPage");
            MgrSingleton<PageManager>.instance.sendPageMessage("LuckWheelPage", "clearRouletteWheel");

            MgrSingleton<DRAROVOSlotMachineManager>.instance.ClearData();

            // A payout account still held by SlotMachineManager with a positive balance is handed
            // to the account manager before SlotMachineManager.ClearData runs.
            if (MgrSingleton<SlotMachineManager>.instance.Account != null &&
                MgrSingleton<SlotMachineManager>.instance.Account.Balance > 0)
            {
                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(MgrSingleton<SlotMachineManager>.instance.Account);
                MgrSingleton<SlotMachineManager>.instance.Account = null;
            }

            // Coroutines are stopped before ClearData sets the UI and reel references to null,
            // because the coroutines use those references.
            StopAllCoroutines();

            MgrSingleton<SlotMachineManager>.instance.ClearData();
            ResetData();
            ClearData();

            UnRegClickAllEvent();
            UnRegPageAllEvent();

            if (winAnimPage != null)
            {
                winAnimPage.StopAllCoroutines();
                MgrSingleton<PageManager>.instance.popPage(winAnimPage.mPageName);
                winAnimPage = null;
            }

            AudioController.Instance.SoundStop();
            AudioController.Instance.BGMStop();
            // Reapplies the saved music and sound switches after all audio stops, then starts the
            // global background music.
            SetAudioEffect();

            AudioController.Instance.BGMPlay("globalBG", 0.2f);

            onDestroy();
        }

        /// <summary>
        /// Steps the bet down one level: 10000 → 5000 → 1000 → 500, and 500 stays at 500. A bet
        /// that is not one of the four levels is left unchanged.
        /// </summary>
        private void OnMinus()
        {
            if (currentSpinCoins == betAmountLevel1)
            {
                currentSpinCoins = betAmountLevel1;
            }
            else if (currentSpinCoins == betAmountLevel2)
            {
                currentSpinCoins = betAmountLevel1;
            }
            else if (currentSpinCoins == betAmountLevel3)
            {
                currentSpinCoins = betAmountLevel2;
            }
            else if (currentSpinCoins == betAmountLevel4)
            {
                currentSpinCoins = betAmountLevel3;
            }

            // The coin type follows the new bet. Example: stepping down from 5000 to 1000 selects
            // the Thousand coin type, so UpdateSlotMachineCoin switches to free spins if such
            // coins exist; 500 gives Unknown and coin mode.
            if (coinLevelTypeMap.ContainsKey(currentSpinCoins))
            {
                currentCoinType = coinLevelTypeMap[currentSpinCoins];
            }
            else
            {
                currentCoinType = IncentiveRewardType.IncentiveReward_Unknown;
            }

            ShowSpinCoins();
            UpdateSlotMachineCoin();
        }

        /// <summary>
        /// Steps the bet up one level only if the displayed balance covers the next level;
        /// otherwise it opens the recharge prompt and keeps the bet. Example: a bet of 1000 with a
        /// balance of 3000 fails 3000 &gt;= 5000, so the prompt opens and the bet stays at 1000.
        /// </summary>
        private void OnPlus()
        {
            if (currentSpinCoins == betAmountLevel1)
            {
                if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance >= betAmountLevel2)
                {
                    currentSpinCoins = betAmountLevel2;
                }
                else
                {
                    DirectToStore();
                }
            }
            else if(currentSpinCoins == betAmountLevel2)
            {
                if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance >= betAmountLevel3)
                {
                    currentSpinCoins = betAmountLevel3;
                }
                else
                {
                    DirectToStore();
                }
            }
            else if(currentSpinCoins == betAmountLevel3)
            {
                if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance >= betAmountLevel4)
                {
                    currentSpinCoins = betAmountLevel4;
                }
                else
                {
                    DirectToStore();
                }
            }
            else if(currentSpinCoins == betAmountLevel4)
            {
                currentSpinCoins = betAmountLevel4;
            }

            if (coinLevelTypeMap.ContainsKey(currentSpinCoins))
            {
                currentCoinType = coinLevelTypeMap[currentSpinCoins];
            }
            else
            {
                currentCoinType = IncentiveRewardType.IncentiveReward_Unknown;
            }

            ShowSpinCoins();
            UpdateSlotMachineCoin();
        }

        /// <summary>
        /// Picks the highest level not above the displayed balance. Example: a balance of 7200
        /// falls in [5000, 10000), so the bet becomes 5000. With a balance below 500 no branch
        /// matches and the bet is unchanged.
        /// </summary>
        private void OnMax()
        {
            if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance >= betAmountLevel1 &&
                MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance < betAmountLevel2)
            {
                currentSpinCoins = betAmountLevel1;
            }
            else if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance >= betAmountLevel2 &&
                MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance < betAmountLevel3)
            {
                currentSpinCoins = betAmountLevel2;
            }
            else if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance >= betAmountLevel3 &&
                MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance < betAmountLevel4)
            {
                currentSpinCoins = betAmountLevel3;
            }
            else if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance >= betAmountLevel4)
            {
                currentSpinCoins = betAmountLevel4;
            }

            if (coinLevelTypeMap.ContainsKey(currentSpinCoins))
            {
                currentCoinType = coinLevelTypeMap[currentSpinCoins];
            }
            else
            {
                currentCoinType = IncentiveRewardType.IncentiveReward_Unknown;
            }

            ShowSpinCoins();
            UpdateSlotMachineCoin();
        }

        /// <summary>
        /// Opens the rules page; SettleGame sends it closePage before showing any win.
        /// </summary>
        private void OpenRules()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<SlotGameRulePage>("GameRulePage", true, true);
            MgrSingleton<PageManager>.instance.pushPage("GameRulePage");
        }

        private void ViewSlotRank()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<SlotRankPage>("SlotRankPage", true, true);
            MgrSingleton<PageManager>.instance.pushPage("SlotRankPage");
        }

        private void OnReturn()
        {
            ClosePage();
        }

        /// <summary>
        /// Skip request from the stop button. The button is disabled and hidden, and ToSkip is
        /// raised on the manager; SettleGame lowers ToSkip again.
        /// </summary>
        private void OnStop()
        {
            onStopBtn.interactable = false;
            onStopBtn.gameObject.SetActive(false);
            MgrSingleton<DRAROVOSlotMachineManager>.instance.ToSkip = true;
        }
        
        /// <summary>
        /// Handler for the stopSpin event. The stop button becomes clickable and shows its enabled
        /// look while DoStop stops the reels one after another.
        /// </summary>
        private void StopSpin(params object[] args)
        {
            onStopBtn.interactable = true;
            enableStopBtn.SetActive(true);
            disableStopBtn.SetActive(false);
            StartCoroutine(DoStop());
        }

        /// <summary>
        /// Handler for the settleGame event. It adds the payout to the totals, ends the spin state
        /// and picks a presentation by BigWinLevel. The shared tail at the bottom then re-enables
        /// the controls at once, while any win coroutine started here finishes the presentation and
        /// sets isSettleDown.
        /// </summary>
        private void SettleGame(params object[] args)
        {
            // The payout joins the session total behind TotalWonAmount; each path refreshes that
            // text only when it finishes.
            winAmount = MgrSingleton<SlotMachineManager>.instance.PayAmount;
            currentTotalWinAmount += winAmount;

            CustomDebug.DebugLogFormat("isAutoSpin: {0} spinType: {1} fromFreeToCoin: {2}", isAutoSpin, spinType, fromFreeToCoin);

            // Only free spins played in auto mode count toward the auto-run total.
            if (isAutoSpin)
            {
                if (spinType == SpinType.Free)
                {
                    counterWin++;
                    winAmountOfAuto += winAmount;
                    CustomDebug.DebugLogFormat("Win Count: {0}", counterWin);
                }
            }

            // Example: an auto run spends its last free coin, so UpdateSlotMachineCoin clears
            // isAutoSpin and sets fromFreeToCoin before that spin settles. The branch above is
            // then skipped, and this one still adds the win, only once.
            if (fromFreeToCoin)
            {
                winAmountOfAuto += winAmount;
                fromFreeToCoin = false;
            }

            CustomDebug.DebugLogFormat("Win Amount of Auto Spin: {0}", winAmountOfAuto);

            // The spin is over: skipping is off, the stop button is hidden, and isSpinStop ends
            // PlaySpinSound.
            MgrSingleton<DRAROVOSlotMachineManager>.instance.ToSkip = false;
            onStopBtn.interactable = false;
            onStopBtn.gameObject.SetActive(false);
            isSpinStop = true;

            AudioController.Instance.SoundStop();

            // Level 1 is a big win, 2 is a ticket win, and anything else is a small win or a loss.
            // The rule, user-info and store pages are closed before any win presentation so it
            // shows on top.
            if (MgrSingleton<SlotMachineManager>.instance.BigWinLevel == 1)
            {
                MgrSingleton<PageManager>.instance.refreshPage("GameRulePage", "closePage");
                MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "closePage");
                MgrSingleton<PageManager>.instance.sendPageMessage("StorePage", "closePage");

                if (winAmount > 0)
                {
                    ShowLights(2);
                    AudioController.Instance.SoundPlay("slotBigWin", 0.8f, false);
                    StartCoroutine(PlayBigWin());
                }
                else
                {
                    // Level 1 without a payout settles at once, with no lights, animation or
                    // level-up check.
                    isSettleDown = true;
                }
            }
            else if (MgrSingleton<SlotMachineManager>.instance.BigWinLevel == 2)
            {
                // A ticket win ends an auto run. The long-press and auto flags are cleared and the
                // matching spin button returns, so AutoPlaySlotMachine leaves its loop at its next
                // check. showAutoSpinPage lets PlayWinTicket show the run's total.
                if (isLongPress)
                {
                    isLongPress = false;
                    isAutoSpin = false;
                    showAutoSpinPage = true;
                    clickCounter = 0;
                    EnablePlay(true);
                    playButton.raycastTarget = true;
                    autoSpinImage.SetActive(false);

                    if (spinType == SpinType.Free)
                    {
                        freeSpinBtn.SetActive(true);
                        normalSpinBtn.SetActive(false);
                    }
                    else
                    {
                        freeSpinBtn.SetActive(false);
                        normalSpinBtn.SetActive(true);
                    }

                    UpdateSlotMachineCoin();
                }

                MgrSingleton<PageManager>.instance.refreshPage("GameRulePage", "closePage");
                MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "closePage");
                MgrSingleton<PageManager>.instance.sendPageMessage("StorePage", "closePage");

                ShowLights(2);

                AudioController.Instance.SoundPlay("slotBigWin", 0.8f, false);
                StartCoroutine(PlayWinTicket());
            }
            else
            {
                if (winAmount > 0)
                {
                    MgrSingleton<PageManager>.instance.refreshPage("GameRulePage", "closePage");
                    MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "closePage");
                    MgrSingleton<PageManager>.instance.sendPageMessage("StorePage", "closePage");

                    ShowLights(2);
                    StartCoroutine(PlaySmallWin());
                }
                else
                {
                    // A losing spin settles immediately; if an auto run has just ended with
                    // winnings, their total is shown now.
                    ShowLights(0);
                    currentTotalWonAmount.text = ((int)currentTotalWinAmount).ToString("#,##0");
                    isSettleDown = true;
                    if (showAutoSpinPage && !isAutoSpin)
                    {
                        if (winAmountOfAuto > 0)
                        {
                            ShowAutoSpinWonAmount();
                        }
                    }

                    // Runs last so that a level-up can end any auto run after this spin has
                    // settled.
                    CheckLevelUp();
                }
            }

            // This tail runs in the same call for every level, even while a win coroutine is still
            // playing. It lowers the music flag, unlocks the bet and play buttons and stops the
            // watchdog.
            spinSpeedLine.SetActive(false);
            AudioController.Instance.SetBGMVolume(false);
            EnableButtons(true);
            clickCounter = 0;
            isSlotRunning = false;

            EnablePlay(true);
            playButton.raycastTarget = true;

            // The bet recorded on the manager is reset and account refreshes are allowed again
            // until the next spin starts.
            MgrSingleton<DRAROVOSlotMachineManager>.instance.BetAmount = 0;
            MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
        }

        /// <summary>
        /// Handler for the resetAutoSpin event. The optional first argument is cast to bool and
        /// defaults to false; both auto flags take that value before the spin UI is redrawn.
        /// </summary>
        private void ResetAutoSpin(params object[] args)
        {
            bool val = false;
            if (args != null && args.Length > 0)
            {
                val = (bool)args[0];
            }

            isLongPress = val;
            isAutoSpin = val;
            UpdateSlotMachineCoin();
        }

        /// <summary>
        /// Page events that toggle the page's container, if there is one.
        /// </summary>
        private void ShowSlotPage(params object[] args)
        {
            if (getContainer() != null)
            {
                getContainer().SetActive(true);
            }
        }

        private void HideSlotPage(params object[] args)
        {
            if (getContainer() != null)
            {
                getContainer().SetActive(false);
            }
        }

        /// <summary>
        /// Confirm action of the recharge prompt opened by DirectToStore; it requests the store's
        /// discount list.
        /// </summary>
        private void ConfirmGoToStore()
        {
            CustomDebug.DebugLog("Go to store if not coin is not enough");
            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
        }

        private void CloseThePage(params object[] args)
        {
            ClosePage();
        }

        /// <summary>
        /// Shared by the return button and the closePage event. After going back, the bag page is
        /// refreshed and the promotion page is shown again.
        /// </summary>
        private void ClosePage()
        {
            MgrSingleton<PageManager>.instance.BackPage();
            MgrSingleton<PageManager>.instance.sendPageMessage("BagPage", "RefreshBag");
            MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "displayPage", true);
        }

        /// <summary>
        /// Stops the reels left to right, waiting 0.05 s before each stop point, so the stops are
        /// staggered.
        /// </summary>
        private IEnumerator DoStop()
        {
            for (int i = 0; i < reels.Length; i++)
            {
                yield return new WaitForSeconds(0.05f);
                reels[i].SetStopPoint();
            }
        }

        /// <summary>
        /// Runs on a play-button press outside an auto run. It cuts short any win presentation
        /// still playing: the pending account is handed over, the lines, win ball and win
        /// animations are hidden, all coroutines stop, and the total text is brought up to date
        /// before the next spin.
        /// </summary>
        private void StopCouting()
        {
            if (MgrSingleton<SlotMachineManager>.instance.Account != null &&
                MgrSingleton<SlotMachineManager>.instance.Account.Balance > 0)
            {
                // Account refresh is allowed only around SetAccount and is turned off again,
                // because a new spin is about to start.
                MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(MgrSingleton<SlotMachineManager>.instance.Account);
                MgrSingleton<SlotMachineManager>.instance.Account = null;
                MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = false;
            }

            HideLines();

            if (winBallAnimation != null && winBallAnimation.activeInHierarchy)
            {
                winBallAnimation.SetActive(false);
            }

            if (winAnimPage != null)
            {
                winAnimPage.HideAnimations();
            }

            StopAllCoroutines();
            currentTotalWonAmount.text = ((int)currentTotalWinAmount).ToString("#,##0");
        }

        #region Animations
        /// <summary>
        /// Two staggered passes. Each reel is reset and nudged up 0.05 s apart; the code then waits
        /// for the manager's ReadyToSpin, and each reel starts spinning 0.05 s apart.
        /// </summary>
        IEnumerator SpinReels()
        {
            for (int i = 0; i < reels.Length; i++)
            {
                reels[i].ResetStopStatus();
                reels[i].MoveUpALittle();
                yield return new WaitForSeconds(0.05f);
            }

            // Checks once per frame, with no time limit here; the onExecute watchdog stops this
            // coroutine after 10 s.
            while (!MgrSingleton<DRAROVOSlotMachineManager>.instance.ReadyToSpin)
            {
                yield return null;
            }

            for (int i = 0; i < reels.Length; i++)
            {
                yield return new WaitForSeconds(0.05f);
                reels[i].SpinTheReel();
            }
        }

        /// <summary>
        /// Big-win sequence. After 0.5 s it draws the pay lines, waits for them and plays the
        /// big-win animation. Once that animation ends, it updates the total, hands over the
        /// pending account, resets the lights and settles.
        /// </summary>
        IEnumerator PlayBigWin()
        {
            yield return new WaitForSeconds(0.5f);

            finishedShowingPayLines = false;
            StartCoroutine(ShowPayLines());
            // The fixed 1 s wait comes before the finished check, so at least 1 s passes here even
            // when there are no pay lines.
            yield return new WaitForSeconds(1f);

            while(!finishedShowingPayLines)
            {
                yield return null;
            }

            winAnimPage.PlayBigWinAnim();

            while (!winAnimPage.IsAnimFinished)
            {
                yield return null;
            }

            currentTotalWonAmount.text = ((int)currentTotalWinAmount).ToString("#,##0");

            // The won balance reaches the account manager only after the animation, so the
            // displayed balance changes when the presentation ends.
            if (MgrSingleton<SlotMachineManager>.instance.Account != null &&
                MgrSingleton<SlotMachineManager>.instance.Account.Balance > 0)
            {
                MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(MgrSingleton<SlotMachineManager>.instance.Account);
                MgrSingleton<SlotMachineManager>.instance.Account = null;
            }

            ShowLights(0);
            isSettleDown = true;
            if (showAutoSpinPage && !isAutoSpin)
            {
                if (winAmountOfAuto > 0)
                {
                    ShowAutoSpinWonAmount();
                }
            }

            CheckLevelUp();
        }

        /// <summary>
        /// Ticket-win sequence. It updates the total before the ticket animation and settles after
        /// a fixed 1 s instead of waiting for IsAnimFinished. It does not hand over the account or
        /// reset the lights.
        /// </summary>
        IEnumerator PlayWinTicket()
        {
            finishedShowingPayLines = false;
            StartCoroutine(ShowPayLines());

            yield return new WaitForSeconds(1f);
            while (!finishedShowingPayLines)
            {
                yield return null;
            }

            yield return new WaitForSeconds(0.5f);
            currentTotalWonAmount.text = ((int)currentTotalWinAmount).ToString("#,##0");
            winAnimPage.PlayWinTicket();

            yield return new WaitForSeconds(1f);

            isSettleDown = true;
            if (showAutoSpinPage && !isAutoSpin)
            {
                if (winAmountOfAuto > 0)
                {
                    ShowAutoSpinWonAmount();
                }
            }

            CheckLevelUp();
        }

        /// <summary>
        /// Small-win sequence. It follows the same steps as PlayBigWin but plays the small-win
        /// animation; SettleGame starts it for any other level with a payout above zero.
        /// </summary>
        IEnumerator PlaySmallWin()
        {
            yield return new WaitForSeconds(0.5f);

            finishedShowingPayLines = false;
            StartCoroutine(ShowPayLines());
            yield return new WaitForSeconds(1f);

            while (!finishedShowingPayLines)
            {
                yield return null;
            }

            winAnimPage.PlaySmallWinAnim();

            while (!winAnimPage.IsAnimFinished)
            {
                yield return null;
            }

            currentTotalWonAmount.text = ((int)currentTotalWinAmount).ToString("#,##0");

            if (MgrSingleton<SlotMachineManager>.instance.Account != null &&
                MgrSingleton<SlotMachineManager>.instance.Account.Balance > 0)
            {
                MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = true;
                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(MgrSingleton<SlotMachineManager>.instance.Account);
                MgrSingleton<SlotMachineManager>.instance.Account = null;
            }

            ShowLights(0);
            isSettleDown = true;
            if (showAutoSpinPage && !isAutoSpin)
            {
                if (winAmountOfAuto > 0)
                {
                    ShowAutoSpinWonAmount();
                }
            }

            CheckLevelUp();
        }
        #endregion

        /// <summary>
        /// Handler for the refreshSlotCoins event. It appends each coin from SlotMachineManager to
        /// slotCoinMap under its type and picks the bet, then redraws the bet and spin controls.
        /// </summary>
        private void RefreshSlotCoins(params object[] args)
        {
            slotMachineCoinList = MgrSingleton<SlotMachineManager>.instance.slotMachineCoinList;

            foreach (SlotMachineCoin coin in slotMachineCoinList)
            {
                currentCoinValue = (int)coin.CoinValue;
                if (slotCoinMap.ContainsKey(coin.CoinType))
                {
                    slotCoinMap[coin.CoinType].Add(coin);
                }
                else
                {
                    slotCoinMap.Add(coin.CoinType, new List<SlotMachineCoin>());
                    slotCoinMap[coin.CoinType].Add(coin);
                }

                // The coin with the largest CoinValue picks both the bet and the coin type.
                // Example: coins of value 10 and 100 give a maximum of 100, so the bet becomes 100
                // with the Hundred type.
                if (currentMaxSlotCoinValue < currentCoinValue)
                {
                    currentMaxSlotCoinValue = currentCoinValue;
                    currentCoinType = coin.CoinType;
                }
            }

            if (currentMaxSlotCoinValue > 0)
            {
                currentSpinCoins = currentMaxSlotCoinValue;
            }
            else
            {
                // With no coins, the default bet scales with the balance: below 5000 it is 500,
                // below 10000 it is 1000, below 50000 it is 5000, and otherwise 10000. Example: a
                // balance of 12000 gives a bet of 5000.
                if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance < betAmountLevel2 * 5)
                {
                    currentSpinCoins = betAmountLevel1;
                }
                else if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance < betAmountLevel2 * 10)
                {
                    currentSpinCoins = betAmountLevel2;
                }
                else if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance < betAmountLevel3 * 10)
                {
                    currentSpinCoins = betAmountLevel3;
                }
                else
                {
                    currentSpinCoins = betAmountLevel4;
                }
            }

            ShowSpinCoins();
            UpdateSlotMachineCoin();
        }

        /// <summary>
        /// Recounts the free spins for currentCoinType and shows either free-spin or coin controls,
        /// in their normal or auto variants. It also ends free or auto mode when no coins remain.
        /// </summary>
        private void UpdateSlotMachineCoin()
        {
            // Example: two coins of the current type with CoinNum 3 and 2 give a freeNum of 5,
            // shown as x5 on both counters.
            freeNum = 0;

            if (slotCoinMap.ContainsKey(currentCoinType))
            {
                currentCoinList = slotCoinMap[currentCoinType];

                foreach (SlotMachineCoin coin in currentCoinList)
                {
                    freeNum += coin.CoinNum;
                }
            }

            if (freeNum > 0)
            {
                spinType = SpinType.Free;

                // Outside a long press, the normal free-spin button shows; during auto, the auto
                // image shows with the auto free count.
                if (!isLongPress)
                {
                    autoSpinImage.SetActive(false);
                    freeSpinBtn.SetActive(true);
                    normalFreeImgObj.SetActive(true);
                    normalSpinBtn.SetActive(false);
                    autoFreeTimes.SetActive(false);
                    autoFreeImgObj.SetActive(false);
                }
                else
                {
                    autoSpinImage.SetActive(true);
                    freeSpinBtn.SetActive(false);
                    normalFreeImgObj.SetActive(false);
                    normalSpinBtn.SetActive(false);
                    autoFreeTimes.SetActive(true);
                    autoFreeImgObj.SetActive(true);
                }

                freeSpinCntText.gameObject.SetActive(true);
                autoFreeTimesTxt.gameObject.SetActive(true);
                freeSpinCntText.text = string.Format("x{0}", freeNum);
                autoFreeTimesTxt.text = string.Format("x{0}", freeNum);
            }
            else
            {
                // No coins of this type remain, so the type falls back to Unknown and the
                // following calls find no free coins.
                currentCoinType = IncentiveRewardType.IncentiveReward_Unknown;

                // Leaving free mode also ends an auto run and re-enables the play button.
                // fromFreeToCoin records that the run was automatic, so the last free spin's win
                // still counts.
                if (spinType == SpinType.Free)
                {
                    spinType = SpinType.Coins;
                    if (isAutoSpin)
                    {
                        fromFreeToCoin = true;
                    }

                    isLongPress = false;
                    isAutoSpin = false;
                    clickCounter = 0;
                    EnablePlay(true);
                    playButton.raycastTarget = true;
                }

                if (!isLongPress)
                {
                    autoSpinImage.SetActive(false);
                    freeSpinBtn.SetActive(false);
                    normalSpinBtn.SetActive(true);
                    normalFreeImgObj.SetActive(false);
                    autoFreeTimes.SetActive(false);
                    autoFreeImgObj.SetActive(false);

                    freeSpinCntText.gameObject.SetActive(false);
                    autoFreeTimesTxt.gameObject.SetActive(false);

                    // With the normal button back, the auto-run total opens if the last spin has
                    // settled, auto is off and the total has not been shown yet.
                    showAutoSpinPage = true;
                    if (isSettleDown && !isAutoSpin && !autoWonPageShown)
                    {
                        if (winAmountOfAuto > 0)
                        {
                            ShowAutoSpinWonAmount();
                        }
                    }
                }
                else
                {
                    autoSpinImage.SetActive(true);
                    freeSpinBtn.SetActive(false);
                    normalSpinBtn.SetActive(false);
                    autoFreeTimes.SetActive(false);
                    normalFreeImgObj.SetActive(false);
                    autoFreeImgObj.SetActive(false);

                    freeSpinCntText.gameObject.SetActive(false);
                    autoFreeTimesTxt.gameObject.SetActive(false);
                }
            }            
        }

        /// <summary>
        /// Writes the bet into the BetAmount text, if that node was found.
        /// </summary>
        private void ShowSpinCoins()
        {
            if (betAmount != null)
            {
                betAmount.text = currentSpinCoins.ToString();
            }
        }

        /// <summary>
        /// Level 0 is idle, 1 is spinning (set by SpinSlotMachine) and 2 is a win (set by
        /// SettleGame). Any other value changes nothing.
        /// </summary>
        private void ShowLights(int level)
        {
            if (level == 0)
            {
                lightNormal.SetActive(true);
                ShowLightAnimations(lightNormal);
                lightOn.SetActive(false);
                lightOver.SetActive(false);
            }
            else if (level == 1)
            {
                lightNormal.SetActive(false);
                lightOn.SetActive(true);
                ShowLightAnimations(lightOn);
                lightOver.SetActive(false);
            }
            else if (level == 2)
            {
                lightNormal.SetActive(false);
                lightOn.SetActive(false);
                lightOver.SetActive(true);
                ShowLightAnimations(lightOver);
            }
        }

        private void ShowSpinAnimations()
        {
            spinSpeedLine.SetActive(true);
            DG.Tweening.DOTweenAnimation tweenAnim = spinSpeedLine.GetComponent<DG.Tweening.DOTweenAnimation>();
            if (tweenAnim != null)
            {
                tweenAnim.DORewind();
                tweenAnim.DOPlay();
            }
        }

        /// <summary>
        /// Restarts the object's own tweens from the beginning, each set to a single loop, then
        /// starts any child tweens that are idle.
        /// </summary>
        private void ShowLightAnimations(GameObject lightObject)
        {
            lightObject.SetActive(true);
            DG.Tweening.DOTweenAnimation[] tweens = lightObject.GetComponents<DG.Tweening.DOTweenAnimation>();
            if (tweens != null)
            {
                for (int i = 0; i < tweens.Length; i++)
                {
                    tweens[i].loops = 1;
                    tweens[i].DORewind();
                    tweens[i].DOPlay();
                }
            }

            // GetComponentsInChildren also returns the object's own tweens, which were just
            // restarted and are playing, so this loop only starts child tweens that are not
            // playing.
            DG.Tweening.DOTweenAnimation[] childTweens = lightObject.GetComponentsInChildren<DG.Tweening.DOTweenAnimation>();
            if (childTweens != null)
            {
                for (int i = 0; i < childTweens.Length; i++)
                {
                    if (childTweens[i].tween != null && !childTweens[i].tween.IsPlaying())
                    {
                        childTweens[i].DOPlay();
                    }
                }
            }
        }

        /// <summary>
        /// Draws the winning lines. It copies the visible symbols to the overlay reels, fades the
        /// masks in, hides the symbols that are not on a line and then animates each line in turn.
        /// finishedShowingPayLines is set only at the end.
        /// </summary>
        IEnumerator ShowPayLines()
        {
            // Each pay line is a dictionary keyed 1, 2 and 3 by reel, whose values are the winning
            // row (1..3) on that reel.
            List<Dictionary<int, int>> payLines = MgrSingleton<DRAROVOSlotMachineManager>.instance.PayLines;
            if (payLines != null)
            {
                CustomDebug.DebugLogWarning("Paylines Count: " + payLines.Count);
                // Reel items 2..4 are the three visible rows, so row r is items[r + 1].
                for (int i = 0; i < symbols0.Length; i++)
                {
                    symbols0[i].sprite = reels[0].items[i + 2].SymbolImg.sprite;
                }

                for (int i = 0; i < symbols1.Length; i++)
                {
                    symbols1[i].sprite = reels[1].items[i + 2].SymbolImg.sprite;
                }

                for (int i = 0; i < symbols2.Length; i++)
                {
                    symbols2[i].sprite = reels[2].items[i + 2].SymbolImg.sprite;
                }

                for (int i = 0; i < reelsB.Length; i++)
                {
                    if (reelsB[i] != null)
                    {
                        reelsB[i].SetActive(true);
                    }
                }

                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        showSymbol[i, j] = false;
                    }
                }

                for (int i = 0; i < 3; i++)
                {
                    shadowMasks[i].DOColor(shadowColor, 0.5f);
                }

                // Example: the line {1:1, 2:2, 3:3} marks showSymbol[0,0], [1,1] and [2,2].
                for (int i = 0; i < payLines.Count; i++)
                {
                    Dictionary<int, int> line = payLines[i];
                    showSymbol[0, line[1] - 1] = true;
                    showSymbol[1, line[2] - 1] = true;
                    showSymbol[2, line[3] - 1] = true;
                }

                // Only items 2..4 are tested; a visible row that is on no winning line has its
                // symbol image disabled.
                for (int i = 0; i < reels.Length; i++)
                {
                    for (int j = 0; j < reels[i].items.Length; j++)
                    {
                        if (j <= 2 + 2 && j >= 2)
                        {
                            if (!showSymbol[i, j - 2])
                            {
                                reels[i].items[j].SymbolImg.enabled = false;
                            }
                        }
                    }
                }

                // Each line animates left to right: the reel 0 circle, 0.2 s, the reel 1 circle,
                // 0.4 s, the reel 2 circle, 0.4 s, so each line adds about 1 s. Scale pulses loop
                // without end (-1), with delays 0.2 s apart per line and per reel; ResetShadow
                // pauses them.
                for (int i = 0; i < payLines.Count; i++)
                {
                    Dictionary<int, int> line = payLines[i];

                    circleShadows[line[1] - 1].SetActive(true);
                    RectTransform rtr = circleShadows[line[1] - 1].GetComponent<RectTransform>();
                    if (rtr == null)
                    {
                        rtr = circleShadows[line[1] - 1].AddComponent<RectTransform>();
                    }
                    // Example: row 1 on reel 0 puts the circle at (-172, -158). The win ball
                    // starts at x -327 on that row and moves onto the circle in 0.2 s.
                    rtr.anchoredPosition3D = new Vector3(0 - posX, (line[1] - 2) * posY, 0);
                    winBallAnimation.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0 - 327, (line[1] - 2) * posY, 0);
                    winBallAnimation.SetActive(true);
                    winBallAnimation.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0 - posX, (line[1] - 2) * posY), 0.2f).SetEase(Ease.Linear);
                    reels[0].items[line[1] + 1].gameObject.GetComponent<RectTransform>().DOScale(1.2f, 2f).SetEase(winEaseCurve).SetDelay((i * 0.2f) + 0.1f).SetLoops(-1);
                    rtr.DOScale(1.2f, 2f).SetEase(winEaseCurve).SetDelay((i * 0.2f) + 0.1f).SetLoops(-1);
                    AudioController.Instance.SoundPlay("slotPayline", 0.8f, false);
                    payLineTweens = circleShadows[line[1] - 1].GetComponent<DG.Tweening.DOTweenAnimation>();
                    if (payLineTweens != null)
                    {
                        payLineTweens.loops = 1;
                        payLineTweens.DORewind();
                        payLineTweens.DOPlay();
                    }

                    yield return new WaitForSeconds(0.2f);

                    // Reel 1 circles use indices 3..5 and sit at x 0; the ball moves there in 0.4
                    // s.
                    circleShadows[3 + (line[2] - 1)].SetActive(true);
                    rtr = circleShadows[3 + (line[2] - 1)].GetComponent<RectTransform>();
                    if (rtr == null)
                    {
                        rtr = circleShadows[3 + (line[2] - 1)].AddComponent<RectTransform>();
                    }
                    rtr.anchoredPosition3D = new Vector3(0, (line[2] - 2) * posY, 0);
                    winBallAnimation.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, (line[2] - 2) * posY), 0.4f).SetEase(Ease.Linear);

                    reels[1].items[line[2] + 1].gameObject.GetComponent<RectTransform>().DOScale(1.2f, 2f).SetEase(winEaseCurve).SetDelay((i * 0.2f) + 0.3f).SetLoops(-1);
                    rtr.DOScale(1.2f, 2f).SetEase(winEaseCurve).SetDelay((i * 0.2f) + 0.3f).SetLoops(-1);
                    payLineTweens = circleShadows[3 + (line[2] - 1)].GetComponent<DG.Tweening.DOTweenAnimation>();
                    if (payLineTweens != null)
                    {
                        payLineTweens.loops = 1;
                        payLineTweens.DORewind();
                        payLineTweens.DOPlay();
                    }

                    yield return new WaitForSeconds(0.4f);

                    // Reel 2 circles use indices 6..8 and sit at x 172; the ball is hidden when
                    // its last move completes.
                    circleShadows[6 + (line[3] - 1)].SetActive(true);
                    rtr = circleShadows[6 + (line[3] - 1)].GetComponent<RectTransform>();
                    if (rtr == null)
                    {
                        rtr = circleShadows[6 + (line[3] - 1)].AddComponent<RectTransform>();
                    }
                    rtr.anchoredPosition3D = new Vector3(posX, (line[3] - 2) * posY, 0);
                    winBallAnimation.GetComponent<RectTransform>().DOAnchorPos(new Vector2(posX, (line[3] - 2) * posY), 0.4f).SetEase(Ease.Linear).OnComplete(delegate ()
                    {
                        winBallAnimation.SetActive(false);
                    }).WaitForCompletion();
                    reels[2].items[line[3] + 1].gameObject.GetComponent<RectTransform>().DOScale(1.2f, 2f).SetEase(winEaseCurve).SetDelay((i * 0.2f) + 0.5f).SetLoops(-1);
                    rtr.DOScale(1.2f, 2f).SetEase(winEaseCurve).SetDelay((i * 0.2f) + 0.5f).SetLoops(-1);
                    AudioController.Instance.SoundPlay("slotPayline", 0.8f, false);
                    payLineTweens = circleShadows[6 + (line[3] - 1)].GetComponent<DG.Tweening.DOTweenAnimation>();
                    if (payLineTweens != null)
                    {
                        payLineTweens.loops = 1;
                        payLineTweens.DORewind();
                        payLineTweens.DOPlay();
                    }

                    yield return new WaitForSeconds(0.4f);
                }

                finishedShowingPayLines = true;
            }
            else
            {
                // With no pay lines, the flag is set after one frame so the waiting win coroutine
                // can continue.
                yield return null;
                finishedShowingPayLines = true;
            }            
        }

        /// <summary>
        /// Undoes ShowPayLines. It hides the overlay reels, clears the flags, makes the masks
        /// transparent, re-enables every symbol image and sets every item and circle back to unit
        /// scale. It pauses the looping scale tweens on those transforms rather than killing them.
        /// </summary>
        private void ResetShadow()
        {
            for (int i = 0; i < reelsB.Length; i++)
            {
                if (reelsB[i] != null)
                {
                    reelsB[i].SetActive(false);
                }                
            }

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    showSymbol[i, j] = false;
                }
            }

            for (int i = 0; i < 3; i++)
            {
                shadowMasks[i].color = alphaColor;
            }

            for (int i = 0; i < reels.Length; i++)
            {
                for (int j = 0; j < reels[i].items.Length; j++)
                {
                    reels[i].items[j].SymbolImg.enabled = true;
                    reels[i].items[j].gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                    reels[i].items[j].gameObject.GetComponent<RectTransform>().DOPause();
                }
            }

            for (int i = 0; i < circleShadows.Length; i++)
            {
                RectTransform rtr = circleShadows[i].GetComponent<RectTransform>();
                if (rtr != null)
                {
                    rtr.localScale = new Vector3(1, 1, 1);
                    rtr.DOPause();
                }
            }
        }

        /// <summary>
        /// Starts a press. A coin bet above the displayed balance opens the recharge prompt and
        /// clears isButtonDown, so OnClickUp ignores the release that follows.
        /// </summary>
        private void OnClickDown(GameObject obj, PointerEventData eventData)
        {
            isButtonDown = true;
            AudioController.Instance.SoundPlay("slotButton", 0.8f, false);

            if (spinType == SpinType.Coins && currentSpinCoins > MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance)
            {
                DirectToStore();
                isButtonDown = false;
                return;
            }

            // Press feedback: the play button shows as disabled, stops taking raycasts and shrinks
            // to 0.9 over 0.3 s.
            EnablePlay(false);
            playButton.raycastTarget = false;
            playBtnRect.DOScale(0.9f, 0.3f).SetEase(Ease.Linear);
            buttonPressedStartTime = Time.time;
            // During an auto run, a press does not cut short the running presentation.
            if (!isLongPress)
            {
                StopCouting();
            }
        }

        /// <summary>
        /// Decides what the first release means: a long hold starts auto spin, a tap during auto
        /// cancels it, and any other tap starts one spin. Later releases before the counter is
        /// reset only restore the button's scale.
        /// </summary>
        private void OnClickUp(GameObject obj, PointerEventData eventData)
        {
            if (isButtonDown)
            {
                playBtnRect.DOScale(1f, 0.3f).SetEase(Ease.Linear);
                clickCounter += 1;
                if (clickCounter == 1)
                {
                    // The button was held longer than interval. onExecute may already have set
                    // isLongPress while it was held; the auto loop starts unless one is already
                    // running.
                    if (Time.time - buttonPressedStartTime > interval)
                    {
                        isLongPress = true;
                        if (!isAutoSpin)
                        {
                            autoWonPageShown = false;
                            StartCoroutine(AutoPlaySlotMachine());
                        }
                    }
                    else
                    {
                        // A short tap while an auto run is active ends the run. The spin buttons
                        // and counts are restored, and the run's total opens if the last spin has
                        // already settled.
                        if (isLongPress)
                        {
                            isLongPress = false;
                            isAutoSpin = false;
                            clickCounter = 0;
                            EnablePlay(true);
                            playButton.raycastTarget = true;
                            autoSpinImage.SetActive(false);

                            if (spinType == SpinType.Free)
                            {
                                freeSpinBtn.SetActive(true);
                                normalSpinBtn.SetActive(false);
                            }
                            else
                            {
                                freeSpinBtn.SetActive(false);
                                normalSpinBtn.SetActive(true);
                            }

                            UpdateSlotMachineCoin();

                            showAutoSpinPage = true;
                            if (isSettleDown && !autoWonPageShown)
                            {
                                if (winAmountOfAuto > 0)
                                {
                                    ShowAutoSpinWonAmount();
                                }
                            }
                        }
                        else
                        {
                            // A short tap with no auto run starts one spin. The stop button shows
                            // but stays disabled until StopSpin enables it.
                            if (!isAutoSpin)
                            {
                                onStopBtn.gameObject.SetActive(true);
                                enableStopBtn.SetActive(false);
                                disableStopBtn.SetActive(true);
                                onStopBtn.interactable = false;
                                SpinSlotMachine();
                            }
                        }

                        CustomDebug.DebugLogWarning("is not long press: " + Time.time);
                    }
                }

                isButtonDown = false;
            }
        }

        /// <summary>
        /// Auto-spin loop. Each pass starts a spin, waits 5 s, waits for isSettleDown and then
        /// waits 0.5 s more. isLongPress is checked only at the top of each pass; a tap, a ticket
        /// win, a level-up, running out of free coins or an unaffordable coin bet can clear it.
        /// </summary>
        IEnumerator AutoPlaySlotMachine()
        {
            isAutoSpin = true;
            winAmountOfAuto = 0;

            while (isLongPress)
            {
                SpinSlotMachine();

                yield return new WaitForSeconds(5.0f);

                while (!isSettleDown)
                {
                    yield return null;
                }

                yield return new WaitForSeconds(0.5f);
            }
        }

        /// <summary>
        /// Starts one spin of either type. It resets the per-spin state, consumes a coin or checks
        /// the balance, sends the spin request and then starts the sound, speed lines and reel
        /// coroutines.
        /// </summary>
        private void SpinSlotMachine()
        {
            // isSpinStop restarts the sound loop's condition, and timeCounter restarts the
            // watchdog.
            isSettleDown = false;
            isSpinStop = false;
            isSlotRunning = true;
            timeCounter = 0f;

            if (playObjGlowEff != null)
            {
                playObjGlowEff.loops = 1;
                playObjGlowEff.DORewind();
                playObjGlowEff.DOPlay();
            }

            ShowLights(1);
            ResetShadow();
            HideLines();

            // Free spins spend the first coin of the current type before the request. Example: a
            // first coin with CoinNum 1 drops to 0 and is removed; if none remain,
            // UpdateSlotMachineCoin switches to coin mode and ends auto mode.
            if (spinType == SpinType.Free)
            {
                long slotCoinId = slotCoinMap[currentCoinType][0].SlotMachineCoinID;
                slotCoinMap[currentCoinType][0].CoinNum -= 1;
                if (slotCoinMap[currentCoinType][0].CoinNum == 0)
                {
                    slotCoinMap[currentCoinType].RemoveAt(0);
                }

                EnableButtons(false);
                UpdateSlotMachineCoin();
                MgrSingleton<SlotMachineManager>.instance.SpinSlotMachineWithSlotCoin(slotCoinId);
                MgrSingleton<DRAROVOSlotMachineManager>.instance.number = 0;
            }
            else if (spinType == SpinType.Coins)
            {
                // The balance is checked again here because auto spins start without going through
                // OnClickDown.
                if (currentSpinCoins <= MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance)
                {
                    CustomDebug.DebugLogFormat("{0} - Bet Amount: {1}", System.DateTime.Now, currentSpinCoins);
                    MgrSingleton<SlotMachineManager>.instance.SpinSlotMachine(currentSpinCoins);
                    MgrSingleton<DRAROVOSlotMachineManager>.instance.number = 0;
                }
                else
                {
                    // An unaffordable bet abandons the spin. The running and settle flags are
                    // restored, any auto run ends and the play button is unlocked; the method
                    // returns before reels, sound or buttons are touched, and the recharge prompt
                    // opens.
                    isSlotRunning = false;
                    isSettleDown = true;
                    clickCounter = 0;
                    timeCounter = 0;
                    if (isLongPress)
                    {
                        isLongPress = false;
                        isAutoSpin = false;
                        autoSpinImage.SetActive(false);
                        freeSpinBtn.SetActive(false);
                        normalSpinBtn.SetActive(true);
                        autoFreeTimes.SetActive(false);
                    }

                    EnablePlay(true);
                    playButton.raycastTarget = true;

                    DirectToStore();
                    return;
                }
            }

            // Shared start for both spin types: the buttons are locked, account refreshes stop
            // until SettleGame, the music flag is raised and the spin sound, speed lines and reels
            // start.
            EnableButtons(false);
            playButton.raycastTarget = false;
            MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount = false;

            AudioController.Instance.SetBGMVolume(true);
            AudioController.Instance.SoundPlay("slotSpin", 0.8f, false);
            StartCoroutine(PlaySpinSound());

            ShowSpinAnimations();
            StartCoroutine(SpinReels());
        }

        /// <summary>
        /// Restarts the spin sound whenever it has stopped, checking every 6.3 s until SettleGame
        /// sets isSpinStop.
        /// </summary>
        IEnumerator PlaySpinSound()
        {
            while (!isSpinStop)
            {
                if (!AudioController.Instance.IsSoundPlaying())
                {
                    AudioController.Instance.SoundPlay("slotSpin", 0.8f, false);
                }

                yield return new WaitForSeconds(6.3f);
            }
        }

        /// <summary>
        /// Hides the stop button and pushes a prompt built from localization keys. Its confirm
        /// action is ConfirmGoToStore.
        /// </summary>
        private void DirectToStore()
        {
            onStopBtn.interactable = false;
            onStopBtn.gameObject.SetActive(false);
            MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_NO_TITLE, string.Empty, "@slotCoinNotEnough", 0, "@recharge", "@cancel", true, null, new Action(ConfirmGoToStore), null, null);
        }

        /// <summary>
        /// Resets the session totals and press flags for a new visit. slotCoinMap is created here,
        /// so refreshSlotCoins must not arrive before onEnter.
        /// </summary>
        private void InitializeFields()
        {
            winAmount = 0;

            isButtonDown = false;
            buttonPressedStartTime = 0;

            currentTotalWinAmount = 0;
            winAmountOfAuto = 0;
            currentMaxSlotCoinValue = 0;

            isLongPress = false;

            showAutoSpinPage = false;
            autoWonPageShown = false;

            slotCoinMap = new Dictionary<IncentiveRewardType, List<SlotMachineCoin>>();
        }

        /// <summary>
        /// Looks up every UI node the page uses by its variable name, builds the overlay reels and
        /// pay-line circles, and sets the idle lights. EnablePlay needs both play backgrounds, so
        /// it runs right after they are found.
        /// </summary>
        private void InitializeObjects()
        {
            normalSpinBtn = getVarNode("NormalSpin");
            freeSpinBtn = getVarNode("FreeSpins");
            autoSpinImage = getVarNode("AutoSpinImage");
            freeSpinCntText = getVar<Text>("FreeSpinsCount");

            betAmount = getVar<Text>("BetAmount");

            playButtonObject = getVarNode("OnPlayButton");
            playButton = getVar<Image>("OnPlayButton");
            enablePlayBG = getVarNode("EnablePlayBG");
            disablePlayBG = getVarNode("DisablePlayBG");
            EnablePlay(true);

            playObj = getVarNode("OnPlay");
            playBtnRect = playObj.GetComponent<RectTransform>();
            playObjGlowEff = getVar<DOTweenAnimation>("buttonglow_effect");

            lightNormal = getVarNode("light_normal");
            lightOn = getVarNode("light_on");
            lightOver = getVarNode("light_over");

            reelContainer = getVarNode("Reels");
            circleShadow = getVarNode("CircleShadow");

            winBallAnimation = getVarNode("Slotsfootball_move");

            currentTotalWonAmount = getVar<Text>("TotalWonAmount");
            currentTotalWonAmount.text = "0";

            // Exactly three reels, named Reel0..Reel2.
            reels = new Reel[3];
            for (int i = 0; i < 3; i++)
            {
                reels[i] = getVar<Reel>(string.Format("Reel{0}", i));
            }

            InitializeReelsB();

            spinSpeedLine = getVarNode("SpinSpeedLine");

            normalFreeImgObj = getVarNode("NormalFreeImg");
            autoFreeImgObj = getVarNode("AutoFreeImg");
            autoFreeTimes = getVarNode("AutoFreeTimes");
            autoFreeTimesTxt = getVar<Text>("AutoFreeSpinsCount");

            slotPageShowAnim = getVar<DOTweenAnimation>("SlotMachineBackground");
            InitializeLines();

            ShowLights(0);
        }

        /// <summary>
        /// The stop button starts hidden; SpinSlotMachine's tap path shows it and StopSpin enables
        /// it.
        /// </summary>
        private void InitStopBtnElems()
        {
            onStopBtn = getVar<Button>("OnStop");
            enableStopBtn = getVarNode("EnableStop");
            disableStopBtn = getVarNode("DisableStop");

            onStopBtn.gameObject.SetActive(false);
        }

        /// <summary>
        /// Finds the overlay reels Reel0B..Reel2B and hides them, finds the nine overlay symbol
        /// images, and finds the three masks and makes them transparent.
        /// </summary>
        private void InitializeReelsB()
        {
            reelsB = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                reelsB[i] = getVarNode(string.Format("Reel{0}B", i));
                reelsB[i].SetActive(false);
            }

            symbols0 = new Image[3];
            for (int i = 0; i < 3; i++)
            {
                symbols0[i] = getVar<Image>(string.Format("Symbol0{0}B", i));
            }

            symbols1 = new Image[3];
            for (int i = 0; i < 3; i++)
            {
                symbols1[i] = getVar<Image>(string.Format("Symbol1{0}B", i));
            }

            symbols2 = new Image[3];
            for (int i = 0; i < 3; i++)
            {
                symbols2[i] = getVar<Image>(string.Format("Symbol2{0}B", i));
            }

            shadowMasks = new Image[3];
            for (int i = 0; i < 3; i++)
            {
                shadowMasks[i] = getVar<Image>(string.Format("ShadowMask{0}", i));
                shadowMasks[i].color = alphaColor;
            }
        }

        /// <summary>
        /// Null checks let this run even if a reel node was not found.
        /// </summary>
        private void InitializeSymbols()
        {
            if (reels != null)
            {
                for (int i = 0; i < reels.Length; i++)
                {
                    if (reels[i] != null)
                    {
                        reels[i].SetInitialSymbos();
                    }
                }
            }
        }

        /// <summary>
        /// Clones nine circles into the reel container and hides them; a RectTransform is added
        /// only if a clone lacks one.
        /// </summary>
        private void InitializeLines()
        {
            circleShadows = new GameObject[9];
            for (int i = 0; i < 9; i++)
            {
                circleShadows[i] = GameObject.Instantiate(circleShadow, reelContainer.transform);
                RectTransform rtr = circleShadows[i].GetComponent<RectTransform>();
                if (rtr == null)
                {
                    rtr = circleShadows[i].AddComponent<RectTransform>();
                }
            }

            HideLines();
        }

        private void HideLines()
        {
            for (int i = 0; i < circleShadows.Length; i++)
            {
                if (circleShadows[i] != null)
                {
                    circleShadows[i].SetActive(false);
                }
            }
        }

        /// <summary>
        /// Opens the free-spin won page with the auto-run total. It then zeroes the total and
        /// updates the flags so the page does not open again for the same run.
        /// </summary>
        private void ShowAutoSpinWonAmount()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<FreeSpinWonPage>("FreeSpinWonPage", false, true);
            MgrSingleton<PageManager>.instance.pushPage("FreeSpinWonPage");
            MgrSingleton<PageManager>.instance.sendPageMessage("FreeSpinWonPage", "updateWonAmount", winAmountOfAuto);

            winAmountOfAuto = 0;

            showAutoSpinPage = false;
            autoWonPageShown = true;
        }

        /// <summary>
        /// PlayerPrefs.GetInt returns 0 for a missing key, so music and sound are off unless stored
        /// as 1.
        /// </summary>
        private void SetAudioEffect()
        {
            if (PlayerPrefs.GetInt("MusicONOrOFF") == 1)
            {
                AudioController.Instance.SetBGMVolume(true);
            }
            else
            {
                AudioController.Instance.SetBGMVolume(false);
            }

            if (PlayerPrefs.GetInt("SoundONOrOFF") == 1)
            {
                AudioController.Instance.SetSoundVolume(true);
            }
            else
            {
                AudioController.Instance.SetSoundVolume(false);
            }
        }

        /// <summary>
        /// Locks or unlocks the bet and return buttons; they stay locked from the start of a spin
        /// until SettleGame.
        /// </summary>
        private void EnableButtons(bool enable)
        {
            getVar<Button>("OnMinus").interactable = enable;
            getVar<Button>("OnPlus").interactable = enable;
            getVar<Button>("OnMax").interactable = enable;
            getVar<Button>("OnReturn").interactable = enable;
        }

        /// <summary>
        /// Shows the auto-spin image in place of both spin buttons, plus the free count in Free
        /// mode.
        /// </summary>
        private void RefreshAutoSpinInfo()
        {
            if (spinType == SpinType.Free)
            {
                autoSpinImage.SetActive(true);
                autoFreeTimes.SetActive(true);
                normalSpinBtn.SetActive(false);
                freeSpinBtn.SetActive(false);
            }
            else if (spinType == SpinType.Coins)
            {
                autoSpinImage.SetActive(true);
                autoFreeTimes.SetActive(false);
                normalSpinBtn.SetActive(false);
                freeSpinBtn.SetActive(false);
            }
        }

        /// <summary>
        /// Shows exactly one of the two play-button backgrounds.
        /// </summary>
        private void EnablePlay(bool enable)
        {
            enablePlayBG.SetActive(enable);
            disablePlayBG.SetActive(!enable);
        }

        /// <summary>
        /// If a level-up is pending, it ends any auto run and redraws the controls, then clears the
        /// flag before CheckUserLevelUp so the level-up fires once.
        /// </summary>
        private void CheckLevelUp()
        {
            if (MgrSingleton<DRAROVOAchievementManager>.instance.CanShowLevelUp)
            {
                isLongPress = false;
                isAutoSpin = false;
                UpdateSlotMachineCoin();
                MgrSingleton<DRAROVOAchievementManager>.instance.CanShowLevelUp = false;
                MgrSingleton<DRAROVOAchievementManager>.instance.CheckUserLevelUp();
            }
        }

        /// <summary>
        /// Resets the bet, session totals, press, auto and watchdog state on exit so that the next
        /// visit starts clean.
        /// </summary>
        private void ResetData()
        {
            isButtonDown = false;
            buttonPressedStartTime = 0;
            isLongPress = false;

            currentTotalWinAmount = 0;
            winAmountOfAuto = 0;
            currentMaxSlotCoinValue = 0;
            timeCounter = 0;

            isSlotRunning = false;
            currentSpinCoins = 0;

            clickCounter = 0;
            isAutoSpin = false;
            showAutoSpinPage = false;
            autoWonPageShown = false;
            fromFreeToCoin = false;

            currentCoinType = IncentiveRewardType.IncentiveReward_Unknown;
        }

        /// <summary>
        /// Drops the references to scene objects and lookup arrays on exit. circleShadows and the
        /// cloned objects are not touched here.
        /// </summary>
        private void ClearData()
        {
            normalSpinBtn = null;
            freeSpinBtn = null;
            autoSpinImage = null;
            freeSpinCntText = null;

            betAmount = null;

            playButtonObject = null;
            playButton = null;
            enablePlayBG = null;
            disablePlayBG = null;
            playObj = null;
            playObjGlowEff = null;

            lightNormal = null;
            lightOn = null;
            lightOver = null;
            reelContainer = null;
            circleShadow = null;
            winBallAnimation = null;
            reels = null;
            spinSpeedLine = null;
            autoFreeTimes = null;
            autoFreeTimesTxt = null;

            playBtnRect = null;

            if (reelsB != null)
            {
                for (int i = 0; i < reelsB.Length; i++)
                {
                    reelsB[i] = null;
                }

                reelsB = null;
            }

            if (symbols0 != null)
            {
                for (int i = 0; i < symbols0.Length; i++)
                {
                    symbols0[i] = null;
                }

                symbols0 = null;
            }

            if (symbols1 != null)
            {
                for (int i = 0; i < symbols1.Length; i++)
                {
                    symbols1[i] = null;
                }

                symbols1 = null;
            }

            if (symbols2 != null)
            {
                for (int i = 0; i < symbols2.Length; i++)
                {
                    symbols2[i] = null;
                }

                symbols2 = null;
            }

            if (shadowMasks != null)
            {
                for (int i = 0; i < shadowMasks.Length; i++)
                {
                    shadowMasks[i] = null;
                }

                shadowMasks = null;
            }

            winEaseCurve = null;
        }
    }
}
