/*
 * Drives a header bar that shows the player's avatar, level progress, VIP level, coin or
 * tournament-chip balance, diamond count, clock and network-signal icon, and slides a timed
 * game-start notice in and out. onInit registers click and page-event handlers by name. onEnter
 * looks up the UI nodes, loads the signal sprites and starts a once-per-second signal poll, then
 * fills in the account data and attaches a child broadcast page. Page events then reread the
 * account, slot and VIP managers into the shared goldValue and the text fields. onExit stops the
 * coroutines, exits the broadcast page and unregisters every handler.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class HeaderPage : BasePage
    {
        // Components
        private Image avatar;
        private Text goldCount;
        private Text diamondCount;
        private GameObject coinIcon;
        private GameObject chipIcon;
        private GameObject rechargeBtn;
        private GameObject buyCoinBtn;
        private Text userLevel;
        private Image avatarCircle;
        private GameObject broadcastObject;
        private Text currentTime;
        private GameObject netObject;
        private Image networkSymbol;
        private Text vipInfoTxt;
        private GameObject gameStartNoticeObj;
        private RectTransform gameStartNoticeObjRect;
        private Text noticeTxt;
        private Sprite[] netWifiImgs;
        private Sprite[] netCellularImgs;
        private DeviceNetworkManager deviceNetworkManager;
        private BroadcastPage broadcastPage;

        /// <summary>
        /// Keeps the signal-polling coroutine looping; ClearData sets it false and InitFields sets
        /// it back to true on the next enter.
        /// </summary>
        private bool isNetConnect = true;

        /// <summary>
        /// The amount in the coin text, which may be the coin balance, the balance minus a pending
        /// bet, or the tournament chips; DisplayGoldValue always formats this field.
        /// </summary>
        private double goldValue;
        private double ticketValue;

        /// <summary>
        /// At or above this level the avatar ring is drawn full instead of as a fraction.
        /// </summary>
        private int maxUserLevel = 30;
        private int maxVipLevel = 15;
        private int currentUserLevel;
        /// <summary>
        /// Starts outside 0–59, so the first UpdateSystemTime call always writes the clock.
        /// </summary>
        private int lastMinute = 61;

        public HeaderPage()
        {
        }

        #region implement of BasePage
        public override void onInit()
        {
            RegClickEvent("OnAvatar", ShowPersonalInformation);
            RegClickEvent("OnBuyCoin", OpenRechargePage);
            RegClickEvent("OnBuyDiamond",OnBuyDiamond);
            RegClickEvent("onVipInfo", OnVipInfo);
            RegPageEvent("RefreshAccount", RefreshAccountInfo);
            RegPageEvent("RefreshSlotAccount", RefreshSlotAccount);
            RegPageEvent("RefreshDiamondObtainAccount", RefreshDiamondObtainAccount);
            RegPageEvent("RefreshAchievement", UpdateAchievement);
            RegPageEvent("showHeaderMask", ShowHeaderMask);
            RegPageEvent("bindingSuccess", UpdateAccountInfo);
            RegPageEvent("showGameStartNotice", ShowGameStartNotice);
            RegPageEvent("refreshVipInfo", RefreshVipInfo);
        }

        /// <summary>
        /// The order matters: InitializeObjects must run before InitNetInfo, which sets the sprite
        /// on networkSymbol, and before the account methods, which write into the looked-up nodes.
        /// InitializeNoticeObjs must also run before any notice event arrives.
        /// </summary>
        public override void onEnter()
        {
            // init suporting components
            InitFields();
            ShowDiamond();
            InitializeObjects();
            InitNetInfo();
            InitAnims();
            InitializeNoticeObjs();

            // The poll reads deviceNetworkManager, so it is started only after InitializeObjects
            // has made sure that component exists.
            StartCoroutine(UpdateNetworkStatus());

            ShowUserAccountInfo();
            ShowUserAchivement();
            UpdateUserVipAccount();
            ShowBroadcast();
        }

        /// <summary>
        /// StopAllCoroutines runs first, so neither the signal poll nor a notice animation can
        /// touch the nodes while the handlers are removed and the page is destroyed.
        /// </summary>
        public override void onExit()
        {
            StopAllCoroutines();

            ClearData();

            UnRegClickAllEvent();
            UnRegPageAllEvent();
            onDestroy();
        }

        /// <summary>
        /// Runs on every execute tick; UpdateSystemTime skips the text write unless the minute has
        /// changed.
        /// </summary>
        public override void onExecute()
        {
            UpdateSystemTime();
        }
        #endregion

        /// <summary>
        /// Puts fixed amounts in the coin and diamond texts, but only while the tutorial is active.
        /// RefreshAccountInfo returns early in the tutorial, so these values are not overwritten
        /// then.
        /// </summary>
        public void ShowMockAccount(int coinAmount, int diamondAmount)
        {
            if (MgrSingleton<DRAROVOUserGuideManager>.instance.IsInTutorial)
            {
                goldCount.text = coinAmount.ToString("#,##0");
                diamondCount.text = diamondAmount.ToString("#,##0");
            }
        }

        private void InitFields()
        {
            isNetConnect = true;
            currentUserLevel = 0;
        }

        private void InitializeObjects()
        {
            coinIcon = getVarNode("CoinIcon");
            chipIcon = getVarNode("ChipIcon");
            goldCount = getVar<Text>("CoinAccount");
            avatarCircle = getVar<Image>("AvatarCircle");
            rechargeBtn = getVarNode("OnRecharge");
            buyCoinBtn = getVarNode("OnBuyCoin");
            avatar = getVar<Image>("Avatar");
            diamondCount = getVar<Text>("DiamondAccount");
            currentTime = getVar<Text>("CurrentTime");
            netObject = getVarNode("NetworkSignal");
            networkSymbol = netObject.GetComponent<Image>();

            // The component is added if it is missing, so the poll can always read SignalStrength
            // and CurrentNetType.
            deviceNetworkManager = netObject.GetComponent<DeviceNetworkManager>();
            if (deviceNetworkManager == null)
            {
                deviceNetworkManager = netObject.AddComponent<DeviceNetworkManager>();
            }

            netObject.SetActive(true);

            broadcastObject = getVarNode("BroadcastContent");
            vipInfoTxt = getVar<Text>("VipInfoTxt");
            userLevel = getVar<Text>("LevelValue");
        }

        /// <summary>
        /// Loads three Wi-Fi sprites (Wifi1–Wifi3) and four cellular sprites (Cellular1–Cellular4).
        /// Index 0 is the weakest bar.
        /// </summary>
        private void InitNetInfo()
        {
            netWifiImgs = new Sprite[3];
            for (int i = 0; i < 3; i++)
            {
                netWifiImgs[i] = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Textures/UI/HomePage/Wifi{0}", i + 1));
            }

            netCellularImgs = new Sprite[4];
            for (int i = 0; i < 4; i++)
            {
                netCellularImgs[i] = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Textures/UI/HomePage/Cellular{0}", i + 1));
            }

            // Picks the starting icon before the first poll, which comes a second later. LAN gets
            // the weakest Wi-Fi icon. Any other reachability, including none, gets the weakest
            // cellular icon.
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                networkSymbol.sprite = netWifiImgs[0];
            }
            else
            {
                networkSymbol.sprite = netCellularImgs[0];
            }
        }

        private void InitAnims() { }

        /// <summary>
        /// The notice starts hidden; ShowGameStartNotice later resets its position and shows it.
        /// </summary>
        private void InitializeNoticeObjs()
        {
            gameStartNoticeObj = getVarNode("GameStartNotice");
            gameStartNoticeObj.SetActive(false);
            gameStartNoticeObjRect = gameStartNoticeObj.GetComponent<RectTransform>();
            noticeTxt = getVar<Text>("NoticeTxt");
        }

        /// <summary>
        /// Amounts from 0 up to 999,999 are shown with thousands separators, so 999999 becomes
        /// "999,999". Amounts of 1,000,000 or more go through common.HandleMoneyFormat. Negative
        /// amounts, such as a balance minus a larger bet, fall to the else branch and get the plain
        /// format, so -1500 becomes "-1,500".
        /// </summary>
        private void DisplayGoldValue()
        {
            if (goldValue >= 0 && goldValue < 1000000)
            {
                if (goldCount != null)
                {
                    goldCount.text = goldValue.ToString("#,##0");
                }
            }
            else
            {
                if (goldCount != null)
                {
                    if (goldValue > 0)
                    {
                        goldCount.text = common.HandleMoneyFormat(goldValue, false);
                    }
                    else
                    {
                        goldCount.text = goldValue.ToString("#,##0");
                    }
                }
            }
        }

        /// <summary>
        /// Shows "0" when the VIP module has no account for the user.
        /// </summary>
        private void UpdateUserVipAccount()
        {
            if (MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipAccount != null)
            {
                vipInfoTxt.text = string.Format("{0}", MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipAccount.VipLevel);
            }
            else
            {
                vipInfoTxt.text = "0";
            }
        }

        /// <summary>
        /// Resets the header to coin mode with ShowChipInfo(true), whatever match type is set, and
        /// refreshes goldValue from the coin balance.
        /// </summary>
        private void ShowUserAccountInfo()
        {
            common.setChatAvatar(this.avatar,MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarCustomization,MgrSingleton<DRAROVOUserManager>.instance.UserInfo.AvatarID);
            goldValue = MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance;
            ticketValue = MgrSingleton<DRAROVOAccountManager>.instance.TournamentTicketCount;
            ShowChipInfo(true);
            DisplayGoldValue();
            diamondCount.text = MgrSingleton<DRAROVOAccountManager>.instance.DisplayDiamondCount.ToString();
        }

        private void ShowUserAchivement()
        {
            ShowUserLevel();
            CustomDebug.DebugLogWarningFormat("cur user lvl:{0} vs now user lvl: {1}",currentUserLevel, MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.UserLevel);
            ShowUserLevelUpAnim();
        }

        /// <summary>
        /// The ring fill is the progress through the current level. For example, with
        /// CurrentLevelMinPoints 100, NextLevelRequiredPoints 300 and ExperiencePoints 250, the
        /// fill is (250−100)/(300−100) = 0.75. The tmpNeedPoint &gt; 0 check gives 0 instead of
        /// dividing by zero when both thresholds are equal.
        /// </summary>
        private void ShowUserLevel()
        {
            if (avatarCircle != null)
            {
                if (MgrSingleton<DRAROVOAccountManager>.instance.UserLevel < maxUserLevel)
                {
                    float tmpNeedPoint = MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.NextLevelRequiredPoints - MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.CurrentLevelMinPoints;
                    float tmpCurrentPoint = (float)(MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.ExperiencePoints - MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.CurrentLevelMinPoints);
                    avatarCircle.fillAmount = tmpNeedPoint > 0 ? tmpCurrentPoint / tmpNeedPoint : 0;
                }
                else
                {
                    avatarCircle.fillAmount = 1;
                }
            }

            if (userLevel != null)
            {
                userLevel.text = MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement != null
                    ? MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.UserLevel.ToString()
                    : "0";
            }
        }

        /// <summary>
        /// Only records the level last shown into currentUserLevel.
        /// </summary>
        private void ShowUserLevelUpAnim()
        {
            currentUserLevel = MgrSingleton<DRAROVOAccountManager>.instance.UserAchievement.UserLevel;
        }

        /// <summary>
        /// The broadcast page is a child page under BroadcastContent. ClearData exits it and drops
        /// the reference. The match type is reset to None here, so the first RefreshAccountInfo
        /// after entering shows coins.
        /// </summary>
        private void ShowBroadcast()
        {
            broadcastPage = new BroadcastPage();
            broadcastPage.loadPrefabs("BroadcastPage");
            broadcastPage.setParent(broadcastObject.transform);
            broadcastPage.onEnter();

            MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.None);
        }

        /// <summary>
        /// Waits one second before the first check, then rereads the signal strength every second
        /// until isNetConnect turns false or the coroutines are stopped.
        /// </summary>
        private IEnumerator UpdateNetworkStatus()
        {
            yield return new WaitForSeconds(1.0f);

            while (isNetConnect)
            {
                UpdateNetworkStatus(deviceNetworkManager.SignalStrength);

                yield return new WaitForSeconds(1.0f);
            }
        }

        /// <summary>
        /// Only LAN and carrier-data types change the icon. Any other type, such as not reachable,
        /// leaves the last sprite in place.
        /// </summary>
        private void UpdateNetworkStatus(int level)
        {
            if (networkSymbol == null)
            {
                return;
            }

            if (deviceNetworkManager.CurrentNetType == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                ShowLocalAreaNetworkSymbol(level);
            }
            else if (deviceNetworkManager.CurrentNetType == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                ShowCarrierDataNetworkSymbol(level);
            }
        }

        /// <summary>
        /// Maps the signal level onto three Wi-Fi sprites: ≤1 gives the first, 2 or 3 give the
        /// second, 4 and above give the third. A sprite that failed to load leaves the current icon
        /// unchanged.
        /// </summary>
        private void ShowLocalAreaNetworkSymbol(int level)
        {
            if (level <= 1)
            {
                if (netWifiImgs[0] != null)
                {
                    networkSymbol.sprite = netWifiImgs[0];
                }
            }
            else if (level == 2 || level == 3)
            {
                if (netWifiImgs[1] != null)
                {
                    networkSymbol.sprite = netWifiImgs[1];
                }
            }
            else
            {
                if (netWifiImgs[2] != null)
                {
                    networkSymbol.sprite = netWifiImgs[2];
                }
            }
        }

        /// <summary>
        /// Maps the signal level onto four cellular sprites: ≤1, 2, 3, and 4 or above. The null
        /// checks keep the current icon if a sprite did not load.
        /// </summary>
        private void ShowCarrierDataNetworkSymbol(int level)
        {
            if (level <= 1)
            {
                if (netCellularImgs[0] != null)
                {
                    networkSymbol.sprite = netCellularImgs[0];
                }
            }
            else if (level == 2)
            {
                if (netCellularImgs[1] != null)
                {
                    networkSymbol.sprite = netCellularImgs[1];
                }
            }
            else if (level == 3)
            {
                if (netCellularImgs[2] != null)
                {
                    networkSymbol.sprite = netCellularImgs[2];
                }
            }
            else
            {
                if (netCellularImgs[3] != null)
                {
                    networkSymbol.sprite = netCellularImgs[3];
                }
            }
        }

        /// <summary>
        /// Formats as zero-padded 24-hour time, so 9:05 shows as "09:05".
        /// </summary>
        private void UpdateSystemTime()
        {
            if (currentTime != null)
            {
                if (lastMinute != DateTime.Now.Minute)
                {
                    lastMinute = DateTime.Now.Minute;
                    currentTime.text = string.Format("{0}:{1}", DateTime.Now.Hour.ToString("00"), DateTime.Now.Minute.ToString("00"));
                }
            }
        }

        /// <summary>
        /// goldValue is stored even when the slot manager blocks the refresh. A later
        /// DisplayGoldValue call therefore shows the newest balance; only the text update is
        /// skipped here.
        /// </summary>
        private void UpdateGoldValue()
        {
            goldValue = MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance;

            CustomDebug.DebugLogFormat("{0} - If Refresh: {1} - Gold Value: {2}", DateTime.Now, MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount, goldValue);

            if (!MgrSingleton<DRAROVOSlotMachineManager>.instance.CanRefreshAccount)
            {
                return;
            }
            CustomDebug.DebugLogFormat("[HeaderPage UpdateGoldValue]{0} - Gold Value: {1}", DateTime.Now, goldValue);
            DisplayGoldValue();
        }

        private void UpdateDiamondAccount()
        {
            if (MgrSingleton<DRAROVOAccountManager>.instance.CanRefreshDiamondAccount)
            {
                diamondCount.text = MgrSingleton<DRAROVOAccountManager>.instance.DisplayDiamondCount.ToString("#,##0");
            }
        }

        /// <summary>
        /// The notice slides from y 60 to −58.5 over 0.5 s. It starts back up 3.5 s after the
        /// start, so it rests for about 3 s, and is deactivated 0.5 s later, after about 4 s in
        /// all.
        /// </summary>
        private IEnumerator SortShowGameStartNotice()
        {
            gameStartNoticeObjRect.DOAnchorPosY(-58.5f, 0.5f);
            yield return new WaitForSeconds(3.5f);
            gameStartNoticeObjRect.DOAnchorPosY(60.0f, 0.5f);
            yield return new WaitForSeconds(0.5f);
            gameStartNoticeObj.SetActive(false);
        }

        /// <summary>
        /// true shows the coin icon with its recharge and buy buttons; false shows only the chip
        /// icon, for tournament balances.
        /// </summary>
        private void ShowChipInfo(bool show)
        {
            coinIcon.SetActive(show);
            chipIcon.SetActive(!show);
            rechargeBtn.SetActive(show);
            buyCoinBtn.SetActive(show);
        }

        /// <summary>
        /// The diamond section stays hidden when the mall is unavailable.
        /// </summary>
        private void ShowDiamond()
        {
            var diamondObj = getVarNode("Diamonds");
            diamondObj.SetActive(MgrSingleton<GeneralDataManager>.instance.IsMallAvailable);
        }

        /// <summary>
        /// Setting isNetConnect false ends the poll loop even if the coroutine were still running.
        /// </summary>
        private void ClearData()
        {
            isNetConnect = false;

            if (broadcastPage != null)
            {
                broadcastPage.onExit();
                broadcastPage = null;
            }
        }

        #region Page Event
        /// <summary>
        /// Chooses the balance from the match state. None and SinglePlayer show coins. Any other
        /// match type shows tournament chips while on the match page, and coins otherwise. The
        /// diamond count is not refreshed in the chip branch.
        /// </summary>
        private void RefreshAccountInfo(params object[] mParams)
        {
            if (MgrSingleton<DRAROVOUserGuideManager>.instance.IsInTutorial)
            {
                return;
            }
            getVarNode("otherBananceContent").SetActive(true);
            if (MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.None ||
                MgrSingleton<MatchPageManager>.instance.MatchType == MatchType.SinglePlayer)
            {
                ShowChipInfo(true);
                UpdateGoldValue();
                UpdateDiamondAccount();
            }
            else if (MgrSingleton<MatchPageManager>.instance.IsInMatchPage)
            {
                ShowChipInfo(false);
                goldValue = MgrSingleton<DRAROVOAccountManager>.instance.DisplayTournamentBalance;
                CustomDebug.DebugLogFormat("{0} - Chips: {1}", DateTime.Now, goldValue);
                DisplayGoldValue();
            }
            else
            {
                ShowChipInfo(true);
                UpdateGoldValue();
                UpdateDiamondAccount();
            }
        }

        /// <summary>
        /// While a slot spin is playing, shows the balance minus the current bet. For example, a
        /// balance of 5000 with a bet of 200 shows 4800.
        /// </summary>
        private void RefreshSlotAccount(params object[] mParams)
        {
            CustomDebug.DebugLogFormat("{0} - Playing Slot: {1}", DateTime.Now, MgrSingleton<DRAROVOSlotMachineManager>.instance.IsPlayingSlot);
            if (MgrSingleton<DRAROVOSlotMachineManager>.instance.IsPlayingSlot)
            {
                ShowChipInfo(true);
                goldValue = MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance - MgrSingleton<DRAROVOSlotMachineManager>.instance.BetAmount;
                CustomDebug.DebugLogFormat("{0} - Total Balance: {1} - Bet Amount: {2} - Gold Value: {3}", DateTime.Now, MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance, MgrSingleton<DRAROVOSlotMachineManager>.instance.BetAmount, goldValue);
                DisplayGoldValue();
            }
        }

        /// <summary>
        /// The optional first parameter must be a boxed double; unboxing a boxed int or another
        /// type throws. Without a parameter nothing is subtracted, so the full balance is shown.
        /// </summary>
        private void RefreshDiamondObtainAccount(params object[] mParams)
        {
            CustomDebug.DebugLogFormat("[HearderPage RefreshDiamondObtainAccount] IsPlayDiamondObtain = {0}", MgrSingleton<DRAROVOIncentivesManager>.instance.IsPlayDiamondObtain);
            if (MgrSingleton<DRAROVOIncentivesManager>.instance.IsPlayDiamondObtain)
            {
                var currentChip = 0d;
                if (mParams != null && mParams.Length > 0)
                {
                    currentChip = (double)mParams[0];
                }

                goldValue = MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance - currentChip;
                DisplayGoldValue();
            }
        }

        private void UpdateAchievement(params object[] mParams)
        {
            ShowUserAchivement();
        }

        private void UpdateAccountInfo(params object[] mParams)
        {
            ShowUserAccountInfo();
        }

        /// <summary>
        /// The notice is deactivated and moved back to y 60 first, so each call starts the slide
        /// from the hidden position. A missing parameter keeps the previous text.
        /// </summary>
        private void ShowGameStartNotice(params object[] msgParams)
        {
            gameStartNoticeObj.SetActive(false);
            gameStartNoticeObjRect.anchoredPosition3D = new Vector3(0, 60.0f, 0);
            gameStartNoticeObj.SetActive(true);
            if (msgParams != null && msgParams.Length > 0)
            {
                noticeTxt.text = msgParams[0].ToString();
            }
            StartCoroutine(SortShowGameStartNotice());
        }

        private void RefreshVipInfo(params object[] mParams)
        {
            UpdateUserVipAccount();
        }

        /// <summary>
        /// The first parameter must be a boxed bool. Without one, the mask is hidden.
        /// </summary>
        private void ShowHeaderMask(params object[] mParams)
        {
            bool isShow = false;
            if (mParams != null && mParams.Length > 0)
            {
                isShow = (bool)mParams[0];
            }
            getVarNode("HeaderMask").SetActive(isShow);
        }
        #endregion

        #region HeaderPage Other Logic
        /// <summary>
        /// Only logs and asks the incentive manager for the weekly won amount; nothing is opened
        /// directly here.
        /// </summary>
        private void ShowPersonalInformation()
        {
            CustomDebug.DebugLog(string.Format("{0} === ShowPersonalInformation", DateTime.Now));
            MgrSingleton<IncentiveManager>.instance.RequestUserWeekyWonAmount();
        }

        private void OpenRechargePage()
        {
            CustomDebug.DebugLog(string.Format("{0} === OpenRechargePage", DateTime.Now));
            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
        }

        /// <summary>
        /// Creates the page from its prefab before switching to it by the same name, since
        /// changePage looks the page up by that name.
        /// </summary>
        private void OnBuyDiamond()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<DiamondObtainPage>("DiamondObtainPage");
            MgrSingleton<PageManager>.instance.changePage("DiamondObtainPage", false, false);
        }

        /// <summary>
        /// The VIP info page is created and then pushed on top of the current page instead of
        /// replacing it.
        /// </summary>
        private void OnVipInfo()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<UserVipInfoPage>("UserVipInfoPage", false, true);
            MgrSingleton<PageManager>.instance.pushPage("UserVipInfoPage");
        }
        #endregion
    }
}
