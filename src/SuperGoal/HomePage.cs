/*
 * Runs the home screen. It links named buttons and page messages to their handlers, builds the
 * screen once per entry, and keeps a once-a-second countdown for the roulette wheel entry. onEnter
 * looks up the buttons, builds per-user keys and runs Initialization if it has not yet run.
 * onResume restarts the wheel countdown and asks several managers for fresh server state; their
 * results come back later as page messages such as initializeRouletteStatus or RefreshButtons. The
 * countdown coroutine and those handlers share nextCalcTime, ifRouletteEnabled and the wheel
 * objects. onExit stops coroutines, drops cached references, unregisters every event and clears
 * isPageInitialized, so the next entry builds the screen again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using DRAROVO.GoalOn.Frontend.Protocol;
using DG.Tweening;

namespace SuperGoal {
    /// <summary>
    /// Marks the class for XLua hotfix patching in stateless mode, so Lua can replace its methods
    /// at run time.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class HomePage : BasePage{
        /// <summary>
        /// Slot entry node, looked up in ShowAvailableSlot and shown only while the slot feature is
        /// available.
        /// </summary>
        GameObject slotObject;
        Text mallObjectTxt;

        /// <summary>
        /// Parent node that DisplayActivityContent hands to the activity manager together with
        /// platformObject.
        /// </summary>
        GameObject activityRootObject;
        GameObject platformObject;

        /// <summary>
        /// Badge for an unclaimed jackpot, switched on and off by RefreshJackpotClaimedStatus.
        /// </summary>
        GameObject redDot;

        /// <summary>
        /// Label for the coin tournament player count; it stays null until InitializePageObjs runs
        /// and again after ClearData.
        /// </summary>
        Text coinTourParticipants;
        List<Mission> dailyMissionList = null;

        Dictionary<int, int> imgIndexMap = new Dictionary<int, int>(){
            { 1,0 },
            { 2,0 },
            { 3,1 },
            { 4,1 },
            { 5,2 },
            { 6,2 }
        };

        /// <summary>
        /// Holds either the hh:mm:ss countdown or the localized spin-now text. The countdown looks
        /// it up again if it is null.
        /// </summary>
        Text spinStatusTxt;
        /// <summary>
        /// Looked up in InitializePageObjs.
        /// </summary>
        GameObject bottomBtnMask;
        GameObject spinBtnObj;
        GameObject wheelEntryBtnObj;
        GameObject smallWheelEffect;
        GameObject spinArrowsObj;
        Image smallWheelContainerImg;

        /// <summary>
        /// Set once the countdown has reached zero and HandleTimeEnd has run, so the end handling
        /// happens only once per countdown; it is cleared on every tick that still has time left.
        /// </summary>
        bool isTimeEndHandled = false;
        GameObject smallWheelObj;

        /// <summary>
        /// Loop condition of CalculateRouletteTime. It is set before each coroutine start and
        /// cleared when the countdown ends, which ends the loop after that tick.
        /// </summary>
        bool isCalculatingTime = false;

        /// <summary>
        /// Seconds left before the wheel can be spun, plus the 10-second margin added in
        /// CalculateRouletteTime.
        /// </summary>
        long runningTime;

        /// <summary>
        /// Handle of the running countdown, kept so that ResumeTimeCoroutine can stop it before
        /// starting another and only one countdown runs at a time.
        /// </summary>
        Coroutine rouletteTimeCoroutine;

        public HomePage() { }

        /// <summary>
        /// Gate for OnStartWheel. It is false while a countdown is running and after
        /// SetDefaultWheelStatus, and true once the countdown reaches zero.
        /// </summary>
        bool ifRouletteEnabled;
        /// <summary>
        /// Looked up in no shown code; the buttons live in buttonMap.
        /// </summary>
        HomePageButton[] buttons;
        /// <summary>
        /// Time of the next wheel claim, in the form common.LongToDateTime reads. It comes from the
        /// incentives manager or the roulette info, and InitializeWheelRelatedFields sets it to -1.
        /// </summary>
        long nextCalcTime;

        List<UserLevelSetting> lvlSettings;

        private string curLevelKey = string.Empty;
        private string curVipLvlKey = string.Empty;
        private string curRouletteKey = string.Empty;

        /// <summary>
        /// Home buttons keyed by their buttonIndex, filled by FindButtons on every entry and read
        /// by RefreshButtons and HideAllButtons.
        /// </summary>
        private Dictionary<int, HomePageButton> buttonMap = new Dictionary<int, HomePageButton>();

        /// <summary>
        /// Links click names and page message names to handlers. Page message handlers take an
        /// object[] argument, and click handlers take none.
        /// </summary>
        public override void onInit() {
            RegClickEvent("OnTradingRecord", ShowTradingRecord);
            RegClickEvent("OnSlot", ShowSlot);
            RegClickEvent("OnCoinTournaments", OpenCoinTournaments);
            RegClickEvent("OnSolo", OpenSoloRonda);
            RegClickEvent("OnGame1", OnGame1);
            RegClickEvent("OnGameDonotWink", OnGameDonotWink);
            RegClickEvent("OnGameDune", OnGameDune);
            RegClickEvent("OnVip", OnVip);
            RegClickEvent("OnRedeem", OnRedeem);
            RegClickEvent("onPromotion", OnPromotion);
            RegClickEvent("OnRanking", ShowRanking);
            RegClickEvent("OnStore", OpenStore);
            RegClickEvent("onStartWheel", OnStartWheel);
            RegClickEvent("OnInbox", OpenInbox);
            RegClickEvent("OnSetting", OpenSetting);
            RegClickEvent("OnBackpack", OnBackpack);
            RegClickEvent("OnTask", OnTask);

            RegPageEvent("refreshInboxRead", UpdateInboxReadInfo);
            RegPageEvent("setNewLetterNotice", SetNewLetterNotice);
            RegPageEvent("refreshTournamentParticipants", RefreshParticipants);
            RegPageEvent("refreshJackpotClaimedStatus", RefreshJackpotClaimedStatus);
            RegPageEvent("refreshMassionHint", RefreshMassionHint);
            RegPageEvent("initializeRouletteStatus", InitializeRouletteStatus);
            RegPageEvent("refreshRouletteStatus", RefreshRouletteStatus);
            RegPageEvent("RefreshButtons", RefreshButtons);
            RegPageEvent("handleRouletteLevelUp", HandleRouletteLevelUp);
            RegPageEvent("showWheelEntryBtn", ShowWheelEntryBtn);
            RegPageEvent("handleVipActivity", HandleVipActivity);
        }

        /// <summary>
        /// Guards Initialization so that onEnter and onResume together build the screen only once
        /// per entry; ClearData clears it on exit.
        /// </summary>
        private bool isPageInitialized = false;

        private int curUserLvl;
        private int curVipLvl;
        private int curRouletteLvl;

        /// <summary>
        /// Runs Initialization and loads the three wheel sounds only if onEnter has not already
        /// done so. After that it restarts the roulette countdown on every resume and asks the
        /// server for fresh state.
        /// </summary>
        public override void onResume() {
            CustomDebug.DebugLog.Invoke("********** HamePage  onStart ");
            if (!isPageInitialized) {
                Initialization();
                AudioController.Instance.LoadAudioFile("wheelStart");
                AudioController.Instance.LoadAudioFile("wheelHighspeed");
                AudioController.Instance.LoadAudioFile("wheelEnd");
                isPageInitialized = true;
            }
            // Restarts the countdown from the incentives manager's stored next time, so the wheel
            // label is up to date before the server answers.
            ResumeTimeCoroutine();

            CheckStatusFromServer();
            ReGetSomeData();
            // Clears where the VIP flow was opened from, so a later VIP reply is not taken as
            // coming from the home button.
            MgrSingleton<DRAROVOVipModuleManager>.instance.VipStartPosition = VipStartPosition.None;
        }

        /// <summary>
        /// Page message handler. For each cached button it casts buttonIndex to AppModule, fetches
        /// that module's server info from HomePageIconMgr and passes it to the button. It does
        /// nothing if FindButtons has not filled the map.
        /// </summary>
        void RefreshButtons(object[] args)
        {
            foreach(var data in buttonMap.Values)
            {
                var serverData = Singleton<HomePageIconMgr>.instance.GetServerGameInfo((AppModule)data.buttonIndex);
                data.SetData(serverData);
            }
        }

        /// <summary>
        /// Sets every cached button active when isHide is false and inactive when it is true.
        /// </summary>
        void HideAllButtons(bool isHide)
        {
               foreach(var data in buttonMap.Values)
            {
                data.gameObject.SetActive(!isHide);
            }
        }


        /// <summary>
        /// Rebuilds buttonMap from every HomePageButton under the page container. Dictionary.Add
        /// throws if two buttons share a buttonIndex, so each index must be unique within the page.
        /// </summary>
        void FindButtons( )
        {
            buttonMap.Clear();
            var buttonCom = getContainer().GetComponentsInChildren<HomePageButton>();
            for(int i=0;i<buttonCom.Length;i++)
            {
                    buttonMap.Add(buttonCom[i].buttonIndex,buttonCom[i] );
                    CustomDebug.DebugLogFormat.Invoke("-----------------------HomePageButton : {0} ",i);
            }
            CustomDebug.DebugLog.Invoke("-----------------------FindButtons ");
        }

        /// <summary>
        /// Runs on entry, before Initialization. Buttons must be found first, because later
        /// RefreshButtons messages read buttonMap.
        /// </summary>
        public override void onEnter() {
            CustomDebug.DebugLog.Invoke("-----------------------HomePage onEnter  C#");
              FindButtons();
            // The three keys take the current UserID as a prefix, so values saved under them are
            // kept apart for each account on the same device.
            curLevelKey = string.Format("{0}_UserLevel", MgrSingleton<DRAROVOUserManager>.instance.UserID);
            curVipLvlKey = string.Format("{0}_UserVipLevel", MgrSingleton<DRAROVOUserManager>.instance.UserID);
            curRouletteKey = string.Format("{0}_CurrentRouletteLevel", MgrSingleton<DRAROVOUserManager>.instance.UserID);

            // Marks data loading as finished and tells the popup manager the user is on the home
            // page.
            MgrSingleton<DRAROVODataLoadingManager>.instance.IsLoadingEnd = true;
            MgrSingleton<DRAROVOHomePopupManager>.instance.SetIsInHomePage(true);
            MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateTutorialStatus(false);
            if (!isPageInitialized) {
                Initialization();

                // The promotion list is fetched automatically only when both the promotion manager
                // and the general settings allow an automatic popup; otherwise both flags are just
                // logged.
                if (MgrSingleton<PromotionManager>.instance.IsCanAutoShowPromotionPage
                    && MgrSingleton<GeneralDataManager>.instance.IsAutoPopupPromotionPage) {
                    MgrSingleton<PromotionManager>.instance.GetAllPromotions();
                } else {
                    CustomDebug.DebugLogFormat.Invoke("[IsCanAutoShowPromotionPage = {0}] - [IsAutoPopupPromotionPage = {1}]",
                        MgrSingleton<PromotionManager>.instance.IsCanAutoShowPromotionPage,
                        MgrSingleton<GeneralDataManager>.instance.IsAutoPopupPromotionPage);
                }

                AudioController.Instance.LoadAudioFile("wheelStart");
                AudioController.Instance.LoadAudioFile("wheelHighspeed");
                AudioController.Instance.LoadAudioFile("wheelEnd");
                isPageInitialized = true;

                CustomDebug.DebugLog.Invoke("load audio for wheel success");
            }
        }

        /// <summary>
        /// Teardown order: tell the activity tab to exit and leave home popup mode, then stop
        /// coroutines so the countdown and mission tip do not run on cleared fields, then clear
        /// cached data, unregister every handler and destroy the page.
        /// </summary>
        public override void onExit() {
            MgrSingleton<PageManager>.instance.sendPageMessage("ActivityTabPage", "exit");
            MgrSingleton<DRAROVOHomePopupManager>.instance.SetIsInHomePage(false);

            StopAllCoroutines();
            ClearData();

            UnRegClickAllEvent();
            UnRegPageAllEvent();
            onDestroy();
        }

        /// <summary>
        /// Builds the screen once per entry. Order matters: InitializePageObjs and
        /// InitializeSmallWheelObjs must run before SetDefaultWheelStatus and
        /// DisplayActivityContent, which read the nodes they look up, or those calls hit null
        /// references.
        /// </summary>
        void Initialization() {
            // Hides the shared background only if it exists and is currently active in the
            // hierarchy.
            if (MgrSingleton<Global>.instance.globalBG != null
                && MgrSingleton<Global>.instance.globalBG.activeInHierarchy) {
                MgrSingleton<Global>.instance.globalBG.SetActive(false);
            }

            ShowParticleByActive();
            ShowAvailableSlot();

            MgrSingleton<DRAROVOActivityManager>.instance.Initialize();
            MgrSingleton<DRAROVORouletteManager>.instance.InitializeFields();

            UpdateInboxReadInfo(null);

            ShowHeaderPage();
            InitializePageObjs();
            InitializeSmallWheelObjs();

            InitializeWheelRelatedFields();
            SetDefaultWheelStatus();
            DisplayActivityContent();

            CheckRankBoardBonus();

            Singleton<MiniGameMgr>.instance.requirData();

            // Shows the mission tip after a delay of 6 seconds; see HandleMissionsTips.
            StartCoroutine(HandleMissionsTips(6));
            MgrSingleton<MailBindPageManager>.instance.RequestEmailBindingInfo();

            // Removes the loading page once the home screen has been built.
            MgrSingleton<PageManager>.instance.PopLoadingPage();

            TestFixBug();
            Umeng.Analytics.Event("HomePageEnter");
            sendAAID();

            StateFlag.updateConstState();
            Singleton<BagMgr>.instance.RequestGetPackagePropsRequest(null);
        }

        /// <summary>
        /// Runs on every resume. It always requests login rewards, user wins and tournament
        /// participants. Home activities are fetched at most once per 10 minutes. For example, if
        /// the last fetch was 12 minutes ago they are fetched and the time is saved; if it was 4
        /// minutes ago, any pending push pages are shown instead.
        /// </summary>
        void ReGetSomeData() {
            MgrSingleton<IncentiveManager>.instance.RequestGetUserLoginReward();
            MgrSingleton<IncentiveManager>.instance.RequestForGetUserWon();

            MgrSingleton<TournamentManager>.instance.RequestTournamentParticipants();

            var timespan = DateTime.UtcNow - MgrSingleton<GeneralDataManager>.instance.LastGetDataTime;
            if (timespan.TotalMinutes > 10) {
                MgrSingleton<ActivityManager>.instance.GetHomeActivity();
                MgrSingleton<GeneralDataManager>.instance.SetLastGetDataTime(DateTime.UtcNow);
            } else {
                // When push pages are waiting, they take this turn: the method returns before the
                // user, VIP and roulette level-up checks, so those run on a later resume.
                if (MgrSingleton<DRAROVOHomePopupManager>.instance.NeedThePushPageMap.Count > 0) {
                    MgrSingleton<DRAROVOHomePopupManager>.instance.HomePageCheckNeedPushPageCount();
                    return;
                }

                CheckLevelUp();
                MgrSingleton<DRAROVORouletteManager>.instance.CheckRouletteLevelUp();
            }
        }

        #region AAID
        /// <summary>
        /// Sends the identifier from the native getAAID call to the server once per install. The
        /// saved flag is set only after a non-empty value was sent, so an empty result is tried
        /// again on the next Initialization.
        /// </summary>
        public void sendAAID() {
            if (PlayerPrefs.GetInt("sendAAID", 0) > 0) {
                return;
            }
            string aaid = string.Empty;

            aaid = UnityActivity.current.Call<string>("getAAID");
            CustomDebug.DebugLogFormat.Invoke("    sendAAID {0}", aaid);
            if (!string.IsNullOrEmpty(aaid)) {
                sendAAIDToServer(aaid);
                PlayerPrefs.SetInt("sendAAID", 1);
            }
        }

        public void sendAAIDToServer(string Id) {
            MgrSingleton<BehaviorManager>.instance.SendAAIDToServer(Id);
        }

        #endregion

        /// <summary>
        /// Creates and shows the shared header page only if it is not already showing. In both
        /// cases it then asks the header to refresh the account display.
        /// </summary>
        void ShowHeaderPage() {
            if (!MgrSingleton<PageManager>.instance.HeaderPageShown()) {
                var headPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<HeaderPage>("HeaderPage");
                MgrSingleton<PageManager>.instance.AddHeaderPage();
                MgrSingleton<PageManager>.instance.ShowHeaderPage(true);
            } else {
                CustomDebug.DebugLog.Invoke("[HomePage] HeaderPage is shown");
            }

            MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "RefreshAccount");
        }

        /// <summary>
        /// Looks up the nodes used by the message handlers. The jackpot badge is refreshed right
        /// after redDot is assigned, because RefreshJackpotClaimedStatus only logs an error while
        /// it is null.
        /// </summary>
        void InitializePageObjs() {
            activityRootObject = getVarNode("ActivityTab");
            platformObject = getVarNode("Platform");

            redDot = getVarNode("RedDot");
            RefreshJackpotClaimedStatus(null);

            coinTourParticipants = getVar<Text>("CoinTourPeople");
            spinStatusTxt = getVar<Text>("SpinWheelStatusTxt");
            bottomBtnMask = getVarNode("BottomButtonMask");
            wheelEntryBtnObj = getVarNode("StartWheelObj");
        }

        /// <summary>
        /// Looks up the small wheel nodes that SetDefaultWheelStatus, the countdown and the
        /// roulette handlers use.
        /// </summary>
        void InitializeSmallWheelObjs() {
            smallWheelEffect = getVarNode("SmallWheelEffect");
            spinArrowsObj = getVarNode("SpinArrows");
            smallWheelObj = getVarNode("SmallWheelObj1");
            smallWheelContainerImg = getVar<Image>("SmallWheelContainer1");
            spinBtnObj = getVarNode("SpinBtn");
        }

        /// <summary>
        /// Turns the wheel entry on and clears the next claim time to -1. SetDefaultWheelStatus,
        /// which runs next in Initialization, turns the wheel off again until roulette info
        /// arrives.
        /// </summary>
        void InitializeWheelRelatedFields() {
            ifRouletteEnabled = true;
            nextCalcTime = -1;
        }

        /// <summary>
        /// Fires the server requests whose replies refresh the mission hint, the jackpot badge, the
        /// roulette status and the home buttons through page messages.
        /// </summary>
        void CheckStatusFromServer() {
            Singleton<MissionsManager>.instance.GetMissionsHint();
            MgrSingleton<IncentiveManager>.instance.CheckUserJackpotClaimed();
           Singleton<RouletteManager>.instance.RequestGetUserRoulette();
           Singleton<HomePageIconMgr>.instance.requirData();
        }

        /// <summary>
        /// Asks for the ranking board bonus when the user may not have seen this week's result. If
        /// nothing is saved under the per-user key, it requests from the day before the date that
        /// DateTimeExtensions.MondayOfTheWeek returns for now. Otherwise it requests only when the
        /// saved time falls before that Monday's date.
        /// </summary>
        void CheckRankBoardBonus() {
            var bonusKey = string.Format("{0}_LastReadBoardBonus", MgrSingleton<DRAROVOUserManager>.instance.UserID);
            var lastMondayDate = DateTimeExtensions.MondayOfTheWeek(DateTime.UtcNow);
            var lastReadBonusTime = PlayerPrefs.GetString(bonusKey);
            if (string.IsNullOrEmpty(lastReadBonusTime)) {
                MgrSingleton<RankingManager>.instance.GetBoardBonus(common.DateTimeToLong(lastMondayDate.AddDays(-1)));
            } else {
                // The string is written in the culture of its day; one that cannot be read now
                // counts as never read.
                DateTime lastReadBonus;
                if (!DateTime.TryParse(lastReadBonusTime, out lastReadBonus)) {
                    lastReadBonus = lastMondayDate.AddDays(-1);
                }
                var appliableDate = lastMondayDate.Date;
                if (lastReadBonus < appliableDate) {
                    MgrSingleton<RankingManager>.instance.GetBoardBonus(common.DateTimeToLong(lastReadBonus));
                }
            }
        }

        public void TestFixBug() {
            CustomDebug.DebugLog.Invoke("--------TestFixBug");
        }

        /// <summary>
        /// Shows the holiday particle system or the normal one, never both, depending on the
        /// activity flag.
        /// </summary>
        void ShowParticleByActive() {
            CustomDebug.DebugLogFormat.Invoke("{0} - Is In Christmas: {1}", DateTime.Now, MgrSingleton<GeneralDataManager>.instance.IsInChristmasActivity);
            getVarNode("ChristmasParticleSystem").SetActive(MgrSingleton<GeneralDataManager>.instance.IsInChristmasActivity);
            getVarNode("NormalParticleSystem").SetActive(!MgrSingleton<GeneralDataManager>.instance.IsInChristmasActivity);
        }

        /// <summary>
        /// Swaps paired nodes by feature flag: the slot entry or the fallback image, and the active
        /// or disabled redeem button.
        /// </summary>
        void ShowAvailableSlot() {
            CustomDebug.DebugLog.Invoke(string.Format("{0} === ShowAvailableSlot: {1}", DateTime.Now, MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable));
            slotObject = getVarNode("OnSlot");
            slotObject.SetActive(MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);

            var goalObject = getVarNode("GoalOnImage");
            goalObject.SetActive(!MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);

            var enableMallObject = getVarNode("OnRedeem");
            enableMallObject.SetActive(MgrSingleton<GeneralDataManager>.instance.IsMallAvailable);

            var disableMallObject = getVarNode("disableImgRedeem");
            disableMallObject.SetActive(!MgrSingleton<GeneralDataManager>.instance.IsMallAvailable);
        }

        void ShowSlot() {
            CustomDebug.DebugLog.Invoke(string.Format("{0} === ShowSlot", DateTime.Now));
            MgrSingleton<SlotMachineManager>.instance.GetSlotMachine("1.0.0", SlotMachineType.Other);
        }

        void ShowRanking() {
            CustomDebug.DebugLogFormat.Invoke("{0} === ShowRanking", DateTime.Now);
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<RankingPage>("RankingPage");
            MgrSingleton<PageManager>.instance.changePage("RankingPage");
        }

        /// <summary>
        /// Sets the transaction page to show all records, requests the user's orders and shows a
        /// loading page with a value of 30 while the reply is awaited.
        /// </summary>
        void ShowTradingRecord() {
            CustomDebug.DebugLog.Invoke(string.Format("{0} === ShowTradingRecord", DateTime.Now));
            MgrSingleton<DRAROVOTransactionsManager>.instance.SetTransactionPageType(TransactionPageType.ALL);
            MgrSingleton<OrderManager>.instance.RequestUserOrders(0, MgrSingleton<DRAROVOUserManager>.instance.UserID, MgrSingleton<DRAROVOTournamentManager>.instance.TournamentID);
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
        }

        /// <summary>
        /// Marks the solo list as opened from home before requesting match participants; the list
        /// page is not opened here.
        /// </summary>
        void OpenSoloRonda() {
            MgrSingleton<SoloMatchListManager>.instance.isInHomePage = true;
            MgrSingleton<MatchRequest>.instance.RequestGetMatchParticipants();
        }

        void OpenCoinTournaments() {
            MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.CoinsTournamet);
            MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
        }

        /// <summary>
        /// Opens a web view page in place of the home page and gives it a fixed address and title.
        /// </summary>
        void OnGame1() {
            CustomDebug.DebugLog.Invoke(string.Format("{0} === OnGame1", DateTime.Now));

			var url = " http://static.egret-labs.org/h5game/30/index.html";
            var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<WebViewPage>("WebViewPage");
            MgrSingleton<PageManager>.instance.changePage("WebViewPage", false, false);
            page.setUrl(url);
            page.setTitle("扔鸡蛋");
        }

        /// <summary>
        /// Shows a short text prompt and stays on the home page when the mini game manager has no
        /// server info for this game. Otherwise it switches to CupCoinPage.
        /// </summary>
        void OnGameDonotWink() {
			var gameData = Singleton<MiniGameMgr>.instance.GetServerGameInfo(GameMachineType.GameMachine_Type_DonnotWink);
			if(gameData == null){
				MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.PROMPT_PURE_TEXT, string.Empty, "@MiniGameNotAvaliable", 2f);
				return ;
			}

            CustomDebug.DebugLog.Invoke(string.Format("{0} === OnGame3", DateTime.Now));

            var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<CupCoinPage>("CupCoinPage");
            MgrSingleton<PageManager>.instance.changePage("CupCoinPage", false, false);

        }

        void OnGameDune() {
            return;
        }

        /// <summary>
        /// Records the home page as where the VIP flow started, then requests VIP activity info for
        /// the Google Play merchant type. The reply is handled in HandleVipActivity.
        /// </summary>
        void OnVip() {
            var type = MerchantType.GooglePlay;
            MgrSingleton<DRAROVOVipModuleManager>.instance.VipStartPosition = VipStartPosition.HomePage;
            MgrSingleton<VipModuleManager>.instance.RequestForVipActivityInfo((int)type);
        }

        void OnRedeem() {
            MgrSingleton<MallManager>.instance.RequestCoupons();
        }

        /// <summary>
        /// Allows popups again before fetching promotions, so the list can be shown when it
        /// arrives; a loading page covers the wait.
        /// </summary>
        void OnPromotion() {
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
            MgrSingleton<DRAROVOHomePopupManager>.instance.SetAllowPopup(true);
            MgrSingleton<PromotionManager>.instance.GetAllPromotions();
        }

        void OpenStore() {
            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
        }

        void OpenInbox() {
            CustomDebug.DebugLog.Invoke(string.Format("{0} === OpenInbox", DateTime.Now));
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<InboxPage>("InboxPage");
            MgrSingleton<PageManager>.instance.pushPage("InboxPage");
        }

        /// <summary>
        /// Opens the wheel page only when the countdown has reached zero; otherwise it just logs a
        /// warning.
        /// </summary>
        void OnStartWheel() {
            if (ifRouletteEnabled) {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<LuckWheelPage>("LuckWheelPage", false);
                MgrSingleton<PageManager>.instance.pushPage("LuckWheelPage");
            } else {
                CustomDebug.DebugLogWarning.Invoke("Roulette Wheel is not available now");
            }
        }

        /// <summary>
        /// Starts the countdown from the incentives manager's stored next claim time. It stops any
        /// earlier countdown first, so two coroutines never write the label at once.
        /// </summary>
        void ResumeTimeCoroutine() {
            CustomDebug.DebugLog.Invoke("-----------------------ResumeTimeCoroutine  C#");
            isCalculatingTime = true;
            nextCalcTime = MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentRouletteNextTime;
            if (rouletteTimeCoroutine != null) {
                StopCoroutine(rouletteTimeCoroutine);
            }
            rouletteTimeCoroutine = StartCoroutine(CalculateRouletteTime());
        }

        /// <summary>
        /// Ticks once a second until the claim time passes. While time is left it disables the
        /// wheel entry, writes hh:mm:ss and greys the wheel. When time is up it enables the entry,
        /// shows the spin-now text, runs the end handling once and ends the loop.
        /// </summary>
        IEnumerator CalculateRouletteTime() {
            WaitForSeconds timeDelay = new WaitForSeconds(1f);
            while (isCalculatingTime) {
                // Remaining seconds are the claim time minus UTC now, corrected by the server time
                // offset, plus 10. For example, a gap of 3715 s gives 3725, shown as 01:02:05:
                // 3725/3600=1, 3725%3600/60=2, 3725%60=5.
                runningTime = (long)(common.LongToDateTime(nextCalcTime) - DateTime.UtcNow + MgrSingleton<GeneralDataManager>.instance.WithTimeSpanOfTheServer).TotalSeconds + 10;
                if (runningTime > 0) {
                    ifRouletteEnabled = false;
                    string time = string.Format("{0}:{1}:{2}", (runningTime / 3600).ToString("00"), (runningTime % 3600 / 60).ToString("00"), (runningTime % 3600 % 60).ToString("00"));
                    CustomDebug.DebugLogWarningFormat.Invoke("{0} - {1}", runningTime, time);

                    if (spinStatusTxt == null) {
                        spinStatusTxt = getVar<Text>("SpinWheelStatusTxt");
                    }
                    spinStatusTxt.text = time;

                    isTimeEndHandled = false;
                    HandleTimeRunning();
                } else {
                    ifRouletteEnabled = true;
                    // Clearing the flag ends the while loop after this tick's wait; a new
                    // countdown needs ResumeTimeCoroutine again.
                    isCalculatingTime = false;

                    if (spinStatusTxt == null) {
                        spinStatusTxt = getVar<Text>("SpinWheelStatusTxt");
                    }
                    spinStatusTxt.text = LanguageController.GetString("@spinNowTxt");
                    if (!isTimeEndHandled) {
                        HandleTimeEnd();
                        isTimeEndHandled = true;
                    }
                }

                yield return timeDelay;
            }
        }

        /// <summary>
        /// Waiting look: the wheel effect and arrows are hidden and the wheel is tinted grey at
        /// 188/255 per channel.
        /// </summary>
        void HandleTimeRunning() {
            smallWheelEffect.SetActive(false);
            spinArrowsObj.SetActive(false);
            SetSmallWheelColor(new Color(188 / 255f, 188 / 255f, 188 / 255f, 1));
        }

        /// <summary>
        /// Ready look with a white, untinted wheel. It also asks the server for the user's roulette
        /// again, so the next claim time can be refreshed.
        /// </summary>
        void HandleTimeEnd() {
            smallWheelEffect.SetActive(true);
            spinArrowsObj.SetActive(true);
            SetSmallWheelColor(new Color(1, 1, 1, 1));
            Singleton<RouletteManager>.instance.RequestGetUserRoulette();
        }

        void SetSmallWheelColor(Color color) {
            smallWheelContainerImg.color = color;
        }

        void OpenSetting() {
            CustomDebug.DebugLog.Invoke(string.Format("{0} === OpenSetting", DateTime.Now));
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<SettingPage>("SettingPage", false);
            MgrSingleton<PageManager>.instance.pushPage("SettingPage");
        }

        void OnBackpack() {

            BagPage.show(PropType.NULL);
        }

        void OnTask() {

             MgrSingleton<PageManager>.instance.CreatePageByPrefab<TaskPage>("TaskPage");
            MgrSingleton<PageManager>.instance.changePage("TaskPage", false, false);
        }

        /// <summary>
        /// Shows the participant count once InitializePageObjs has found the label, and logs an
        /// error if it has not.
        /// </summary>
        void RefreshParticipants(object[] args) {
            if (coinTourParticipants != null) {
                coinTourParticipants.text = string.Format("{0}", MgrSingleton<DRAROVOTournamentManager>.instance.CoinTournamentParticipants);
            } else {
                CustomDebug.DebugLogError.Invoke("[HomePage] coinTourParticipants object is null");
            }
        }

        /// <summary>
        /// Shows the badge only while the incentives manager reports an unclaimed jackpot.
        /// </summary>
        void RefreshJackpotClaimedStatus(object[] args) {
            CustomDebug.DebugLog.Invoke("refresh jackpot claim status");
            if (redDot != null) {
                redDot.SetActive(MgrSingleton<DRAROVOIncentivesManager>.instance.HasUnclaimedJackpot);
            } else {
                CustomDebug.DebugLogError.Invoke("[HomePage] redDot object is null");
            }
        }

        void RefreshMassionHint(object[] args) {
            getVarNode("missionHint").SetActive(Singleton<MissionsManager>.instance.HasCompletedMissions);
        }

        /// <summary>
        /// Shows the unread tag according to the inbox manager's unread flag.
        /// </summary>
        void UpdateInboxReadInfo(object[] args) {
            getVarNode("UnreadTag").SetActive(MgrSingleton<DRAROVOInboxPageManager>.instance.HasNotReadMsg);
        }

        /// <summary>
        /// Forces the unread tag on when a new letter arrives, without checking the inbox manager.
        /// </summary>
        void SetNewLetterNotice(object[] args) {
            getVarNode("UnreadTag").SetActive(true);
        }


        void HandleRouletteLevelUp(object[] args) {
            MgrSingleton<DRAROVORouletteManager>.instance.CheckRouletteLevelUp();
        }

        /// <summary>
        /// Shows the wheel entry by default. If an argument is passed, the first one must be a
        /// bool, or the cast throws InvalidCastException.
        /// </summary>
        void ShowWheelEntryBtn(object[] args) {
            bool isShow = true;
            if (args != null && args.Length > 0) {
                isShow = (bool)args[0];
            }
            wheelEntryBtnObj.SetActive(isShow);
        }

        /// <summary>
        /// Reply to the VIP info request: opens the activity page if a VIP activity exists, and the
        /// user VIP info page if not.
        /// </summary>
        void HandleVipActivity(object[] args) {
            CustomDebug.DebugLogFormat.Invoke("handling vip activity in home page [HasVipActivity = {0}]", MgrSingleton<DRAROVOVipModuleManager>.instance.HasVipActivity);
            if (MgrSingleton<DRAROVOVipModuleManager>.instance.HasVipActivity) {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<VipActivityPage>("VipActivityPage", false);
                MgrSingleton<PageManager>.instance.pushPage("VipActivityPage");
            } else {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<UserVipInfoPage>("UserVipInfoPage", false);
                MgrSingleton<PageManager>.instance.pushPage("UserVipInfoPage");
            }
        }

        /// <summary>
        /// Disabled, grey wheel with an empty label. It needs spinStatusTxt and the small wheel
        /// nodes already looked up, or it throws.
        /// </summary>
        void SetDefaultWheelStatus() {
            CustomDebug.DebugLogWarning.Invoke("set default wheel status");
            ifRouletteEnabled = false;
            spinStatusTxt.text = string.Empty;
            smallWheelEffect.SetActive(false);
            spinArrowsObj.SetActive(false);
            SetSmallWheelColor(new Color(188 / 255f, 188 / 255f, 188 / 255f, 1));
        }

        /// <summary>
        /// Reply to the roulette request. It saves the next claim time both here and in the
        /// incentives manager, so later resumes start from it, then shows the wheel and restarts
        /// the countdown. If the info is null it only logs an error.
        /// </summary>
        void InitializeRouletteStatus( object[] args) {
            CustomDebug.DebugLog.Invoke("initialize roulette status");
            var rouletteInfo = MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentRouletteInfo;
            if (rouletteInfo != null) {
                isCalculatingTime = true;
                nextCalcTime = rouletteInfo.NextClaimTime;
                MgrSingleton<DRAROVOIncentivesManager>.instance.CurrentRouletteNextTime = rouletteInfo.NextClaimTime;

                smallWheelObj.SetActive(true);
                CustomDebug.DebugLogWarningFormat.Invoke("initial status: chances: {0} - claimable: {1} - id: {2} - next time: {3}",
                    rouletteInfo.DailyChances,
                    rouletteInfo.IsClaimable,
                    rouletteInfo.RouletteID,
                    rouletteInfo.NextClaimTime);

                ResumeTimeCoroutine();
            } else {
                CustomDebug.DebugLogError.Invoke("initial roulette information is null");
            }
        }

        /// <summary>
        /// Shows the wheel and spin button and restarts the countdown from the incentives manager's
        /// stored next time.
        /// </summary>
        void RefreshRouletteStatus(object[] args) {

            smallWheelObj.SetActive(true);
            spinBtnObj.SetActive(true);
            ResumeTimeCoroutine();
        }

        /// <summary>
        /// Hands the activity and platform nodes to the activity manager, which fills them in.
        /// </summary>
        void DisplayActivityContent() {
            MgrSingleton<DRAROVOActivityManager>.instance.ShowHomeActivity(activityRootObject, platformObject);
        }

        void CheckLevelUp() {
            MgrSingleton<DRAROVOAchievementManager>.instance.CheckUserLevelUp();
            MgrSingleton<DRAROVOAchievementManager>.instance.CheckVipLevelUp();
        }

        /// <summary>
        /// Drops cached node references and resets the wheel and page flags, so the next entry
        /// looks up its nodes and builds the screen again.
        /// </summary>
        void ClearData() {
            slotObject = null;
            mallObjectTxt = null;
            activityRootObject = null;
            platformObject = null;

            coinTourParticipants = null;
            ifRouletteEnabled = true;
            spinStatusTxt = null;

            isPageInitialized = false;

            MgrSingleton<DRAROVOVipModuleManager>.instance.VipStartPosition = VipStartPosition.None;

            isTimeEndHandled = false;
        }

        /// <summary>
        /// Waits one frame and then the given number of seconds, and hides the tip. Among daily
        /// missions sorted by ascending Weight, it shows the first one not yet finished in the
        /// localized tip text. Three seconds later it shrinks the tip to scale zero over 0.1 s.
        /// </summary>
        IEnumerator HandleMissionsTips(int time) {
            yield return null;
            yield return new WaitForSeconds(time);
            getVarNode("taskTipsImage").SetActive(false);
            // OrderBy is stable, so missions with equal Weight keep the manager's order, and the
            // first unfinished one among them is chosen.
            dailyMissionList = Singleton<MissionsManager>.instance.DailyMissions.OrderBy(t => t.Weight).ToList();
            for (int i = 0; i < dailyMissionList.Count; i++) {
                if (Singleton<MissionsManager>.instance.GetMissionStatus(dailyMissionList[i].Status) == MissionStatus.NotFinished) {
                    getVarNode("taskTipsImage").SetActive(true);
                    getVar<Text>("taskTips").text = string.Format( LanguageController.GetString("@taskTips"),dailyMissionList[i].Description);
                    break;
                }
            }
            time = 6;
            // DOTween scales the tip node to zero after a 3 s delay, even if no unfinished mission
            // was found.
            getVarNode("taskTipsImage").transform.DOScale(0.0f, 0.1f).SetDelay(3.0f);
        }
    }
}
