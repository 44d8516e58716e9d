/*
 * Drives a promotions screen with a left-hand list of promotion entries, grouped into daily,
 * time-limited and notice tabs, and a detail panel whose layout depends on the selected
 * promotion's type. onEnter registers click and page events, caches UI references and prepares the
 * object pool. After a 0.35 second wait it picks the first non-empty tab, sorts that tab's
 * promotions by descending weight and shows the heaviest one. The PromotionManager singleton holds
 * the shared state (tab type, current promotion and its ID): the tab handlers set it, and the page
 * events RefreshDisplayData and RefreshPromotionData read it back to rebuild the list and the
 * detail panel. Each rebuild exits and discards the child content objects held in the five lists
 * before creating new ones, and onExit clears all of them and unregisters the events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using PathologicalGames;
using Soomla.Store;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// Marks the class for XLua hotfix injection, using the Stateless mode.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class PromotionPage : BasePage
    {
        /// <summary>
        /// Child content objects built for the detail panel. Each list is emptied, after every
        /// object in it is exited, before the panel is rebuilt and again in onExit.
        /// </summary>
        private List<SignInContent> signinContentList;
        private List<LimitExchangeContent> limitExchangeContentList;
        private List<LimitConsumeContent> limitConsumeContentList;
        /// <summary>
        /// Holds the mission rows built by ShowRecommendedMatchMissions; ClearPromotionMatchData
        /// empties it.
        /// </summary>
        private List<RecommendedMatchMission> promotionMatchItemList;
        /// <summary>
        /// Entries of the left-hand list, spawned from the pool by RefreshPromotionItem.
        /// </summary>
        private List<PromotionItem> promotionItemList;

        /// <summary>
        /// Promotions of the selected tab. It first references one of the manager's lists and is
        /// then replaced by a copy sorted by descending Weight in InitData and
        /// RefreshPromotionItem, so sorting never reorders the manager's own list.
        /// </summary>
        private List<PromotionInfo> currentPromotionInfo;
        /// <summary>
        /// Promotion whose detail panel is shown. It is set from the sorted list or from
        /// PromotionManager.CurrentPromotionInfo, and the details, buy and store click handlers act
        /// on it.
        /// </summary>
        private PromotionInfo displayPromotionInfo;

        /// <summary>
        /// Rewards of the first mission of the recharge item shown by ShowRechargeContent. The
        /// claim page event passes them to the confirmation page, so the recharge panel must have
        /// been shown before a claim.
        /// </summary>
        private List<PromotionProp> christmasPromotionProp;

        /// <summary>
        /// Pool looked up by name in InitObjectPool; RefreshPromotionItem spawns list entries from
        /// it.
        /// </summary>
        private SpawnPool spawnPool;
        /// <summary>
        /// Assigned only when the pool had no PromotionItem prefab option yet; otherwise it stays
        /// null.
        /// </summary>
        private PrefabPool promotionContentPool;
        private RectTransform promotionItemScrollView;
        private RectTransform promotionItemParent;
        private RectTransform signInParent;
        private RectTransform limitConsumeParent;
        private RectTransform recommendedMatchMissionParent;

        /// <summary>
        /// Scroll content of the detail panel. Its position is reset to zero whenever another
        /// promotion is shown.
        /// </summary>
        private RectTransform detailsPromotionContent;
        private Text activityTime;
        private Text activityIntroduction;
        private Text limitConsumeTime;
        private Text limitConsumeIntroduction;
        /// <summary>
        /// Rewritten once per elapsed second by onExecute while startCountdown is true.
        /// </summary>
        private Text limitConsumeCountdown;
        private Text accumulatedText;
        private List<Text> christmasGiftDesc;
        private List<Image> christmasGiftImage;
        /// <summary>
        /// Store item ID of the recharge item, kept as text. ShowRechargeContent sets it and
        /// OnBuyChristmas uses it for the purchase.
        /// </summary>
        private string itemId;
        /// <summary>
        /// Date strings and description written by whichever Show method runs. RefreshPromotionData
        /// then copies them into activityTime and activityIntroduction, so a type whose Show method
        /// does not set them displays the values left over from the previous promotion.
        /// </summary>
        private string startTime = string.Empty;
        private string endTime = string.Empty;
        private string introduction = string.Empty;
        /// <summary>
        /// Countdown state: the seconds accumulated since the last tick, the time left, and whether
        /// onExecute should tick at all. Only ShowLimitExchange and ShowLimitConsume can turn the
        /// countdown on, and they do so from IsTimeLimited.
        /// </summary>
        private float timer;
        private TimeSpan remainingTime;
        private bool startCountdown;

        /// <summary>
        /// Closing tweens found by id in InitializeObjects. ClosePage plays both and waits delay
        /// seconds before popping the page.
        /// </summary>
        private DOTweenAnimation pageBGAnim;
        private DOTweenAnimation pageScaleAnim;
        /// <summary>
        /// Default wait before the pop. It is overwritten by the longest duration plus delay of the
        /// closing tweens that are found.
        /// </summary>
        private float delay = 0.3f;


        public PromotionPage()
        {
        }

        /// <summary>
        /// Shows the container again when the page returns to the top; no data is rebuilt here.
        /// </summary>
        public override void onResume()
        {
            mContainer.SetActive(true);
        }

        /// <summary>
        /// The order of calls matters. InitObject creates the content lists that every Clear method
        /// iterates and caches the nodes that the Show methods write to. The object pool must exist
        /// before RefreshPromotionItem spawns from it. Loading the data is deferred to
        /// DelayDisplayPage.
        /// </summary>
        public override void onEnter()
        {
            InitEvent();
            InitObject();
            InitializeObjects();
            InitObjectPool();
            HideChristmasElement();
            StartCoroutine(DelayDisplayPage());
        }

        /// <summary>
        /// Waits 0.35 seconds, then builds the tab, the list and the red points. InitData already
        /// refreshes the red points once through RefreshPromotionData. The notice red point reads
        /// the red-point manager's RedPointData, so RefreshTabButtonRedPoint runs again after that
        /// manager is initialized and its cache has been read.
        /// </summary>
        private IEnumerator DelayDisplayPage()
        {
            yield return new WaitForSeconds(0.35f);
            InitData();
            MgrSingleton<DRAROVOPromotionRedPointManager>.instance.Initialize();
            MgrSingleton<DRAROVOPromotionRedPointManager>.instance.ReadPromotionRedPointCache();
            RefreshPromotionItem();
            RefreshTabButtonRedPoint();
        }

        /// <summary>
        /// Wires UI nodes and page events to their handlers. The 2f argument is passed to
        /// RegClickEvent only for the close, buy and store buttons. The five page events let other
        /// code ask this page to rebuild, show or hide itself, claim a gift, or pop the loading
        /// page.
        /// </summary>
        private void InitEvent()
        {
            // There are two close buttons; HideChristmasElement makes only one of them visible,
            // depending on the Christmas activity flag.
            RegClickEvent("onClose0", OnClose, 2f);
            RegClickEvent("onClose1", OnClose, 2f);
            RegClickEvent("onDailyActivity", OnDailyActivity);
            RegClickEvent("onLimitActivity", OnLimitActivity);
            RegClickEvent("onNotice", OnNotice);
            RegClickEvent("onDetails", OnDetails);
            RegClickEvent("onDetails2", OnDetails);
            RegClickEvent("onJoinNow", OnJoinNow);
            RegClickEvent("onBuyChristmas", OnBuyChristmas, 2f);
            RegClickEvent("onGoToStore", OnGoToStore, 2f);
            RegClickEvent("onGoToStore1", OnGoToStore, 2f);

            // Handlers registered here take an optional object array of arguments.
            RegPageEvent("RefreshPromotionData", RefreshPromotionData);
            RegPageEvent("RefreshDisplayData", RefreshDisplayData);
            RegPageEvent("displayPage", DisplayPage);
            RegPageEvent("claimChristmasGift", ClaimChristmasGift);
            RegPageEvent("PopLoadingPage", PopLoadingPage);
        }

        /// <summary>
        /// Caches UI references by the names used in the page prefab. The Christmas gift slots are
        /// fixed at indices 0 to 2, which is why ShowRechargeContent fills at most three rewards.
        /// </summary>
        private void InitObject()
        {
            signinContentList = new List<SignInContent>();
            limitExchangeContentList = new List<LimitExchangeContent>();
            limitConsumeContentList = new List<LimitConsumeContent>();
            promotionMatchItemList = new List<RecommendedMatchMission>();
            promotionItemList = new List<PromotionItem>();

            promotionItemParent = getVarNode("promotionItemParent").GetComponent<RectTransform>();
            promotionItemScrollView = getVarNode("PromotionScrollView").GetComponent<RectTransform>();
            signInParent = getVarNode("SignInParent").GetComponent<RectTransform>();
            limitConsumeParent = getVarNode("LimitConsumeParent").GetComponent<RectTransform>();
            recommendedMatchMissionParent = getVarNode("RecommendedMatchParent").GetComponent<RectTransform>();

            detailsPromotionContent = getVarNode("DetailsContent").GetComponent<RectTransform>();
            activityTime = getVar<Text>("activityTime");
            activityIntroduction = getVar<Text>("activityIntroduction");
            limitConsumeTime = getVar<Text>("limitConsumeTime");
            limitConsumeIntroduction = getVar<Text>("limitConsumeIntroduction");
            limitConsumeCountdown = getVar<Text>("limitConsumeCountdown");
            accumulatedText = getVar<Text>("accumulatedText");

            christmasGiftDesc = new List<Text>() {
                getVar<Text>("christmasGiftCount0"),
                getVar<Text>("christmasGiftCount1"),
                getVar<Text>("christmasGiftCount2"),
            };
            christmasGiftImage = new List<Image> {
                getVar<Image>("christmasGiftIcon0"),
                getVar<Image>("christmasGiftIcon1"),
                getVar<Image>("christmasGiftIcon2"),
            };
        }

        /// <summary>
        /// Chooses the starting tab: Daily if it has promotions, otherwise TimeLimit, otherwise
        /// Notice. The choice is written through SetTabType so that later reads of TabType agree
        /// with it. Each tab button node is activated only when its list is non-empty. If all three
        /// lists are empty, the tab type ends as Notice and no detail is displayed.
        /// </summary>
        private void InitData()
        {
            // Resets the countdown, so a tick left over from an earlier display does not continue
            // before a time-limited promotion is shown.
            timer = 0f;
            startCountdown = false;
            if (MgrSingleton<PromotionManager>.instance.DailyPromotionInfo.Count != 0) {
                getVarNode("daily").SetActive(true);
            }

            if (MgrSingleton<PromotionManager>.instance.LimitPromotionInfo.Count != 0) {
                getVarNode("limit").SetActive(true);
            }

            if (MgrSingleton<PromotionManager>.instance.NoticePromotionInfo.Count != 0) {
                getVarNode("notice").SetActive(true);
            }

            currentPromotionInfo = MgrSingleton<PromotionManager>.instance.DailyPromotionInfo;
            MgrSingleton<PromotionManager>.instance.SetTabType(PromotionProperty.Promotion_Property_Daliy);
            if (currentPromotionInfo.Count == 0) {
                currentPromotionInfo = MgrSingleton<PromotionManager>.instance.LimitPromotionInfo;
                MgrSingleton<PromotionManager>.instance.SetTabType(PromotionProperty.Promotion_Property_TimeLimit);
                if (currentPromotionInfo.Count == 0) {
                    currentPromotionInfo = MgrSingleton<PromotionManager>.instance.NoticePromotionInfo;
                    MgrSingleton<PromotionManager>.instance.SetTabType(PromotionProperty.Promotion_Property_Notice);
                }
            }

            RefreshTabButtonStatus();

            // Example: weights 5, 20 and 10 sort to 20, 10, 5. The weight-20 promotion then
            // becomes current, both locally and in the manager, before the detail panel is built.
            if (currentPromotionInfo.Count > 0) {
                currentPromotionInfo = currentPromotionInfo.OrderByDescending(t => t.Weight).ToList();
                displayPromotionInfo = currentPromotionInfo.FirstOrDefault();
                MgrSingleton<PromotionManager>.instance.SetCurrentPromotionInfo(displayPromotionInfo);
                MgrSingleton<PromotionManager>.instance.SetCurrentPromotionID(displayPromotionInfo.PromotionID);
                RefreshPromotionData();
            }
        }

        /// <summary>
        /// Finds the closing tweens by id on Blocker and BG and sets delay to the longer of their
        /// total times. Example: closecolor with duration 0.2 and delay 0.1 gives 0.3, and
        /// closescale with 0.25 and 0.15 gives 0.4, so delay becomes 0.4. If closecolor is absent,
        /// delay keeps its default unless closescale exceeds it.
        /// </summary>
        private void InitializeObjects()
        {
            DOTweenAnimation[] bgAnims = getVarNode("Blocker").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < bgAnims.Length; i++) {
                if (bgAnims[i].id == "closecolor") {
                    pageBGAnim = bgAnims[i];
                    delay = bgAnims[i].duration + bgAnims[i].delay;
                }
            }

            DOTweenAnimation[] maskAnims = getVarNode("BG").GetComponents<DOTweenAnimation>();
            for (int i = 0; i < maskAnims.Length; i++) {
                if (maskAnims[i].id == "closescale") {
                    pageScaleAnim = maskAnims[i];
                    if (maskAnims[i].duration + maskAnims[i].delay > delay) {
                        delay = maskAnims[i].duration + maskAnims[i].delay;
                    }
                }
            }
        }

        /// <summary>
        /// Ticks the countdown every frame. Frame time accumulates in timer. Once timer passes one
        /// second, one second is taken off remainingTime, the label is rewritten and timer restarts
        /// from zero.
        /// </summary>
        public override void onExecute()
        {
            if (startCountdown == true) {
                timer += Time.deltaTime;

                if (timer > 1f) {
                    remainingTime = remainingTime.Subtract(new TimeSpan(0, 0, 1));

                    // Hours come from TotalHours, so counts longer than a day do not wrap. For
                    // example, 1 day 2 h 3 min 4 s shows as 26:03:04 inside the localized
                    // @timeLeft format.
                    limitConsumeCountdown.text = string.Format(LanguageController.GetString("@timeLeft"), 
                        ((int)remainingTime.TotalHours).ToString("00")+ ":" + remainingTime.Minutes.ToString("00") + ":" + remainingTime.Seconds.ToString("00"));
                    timer = 0f;
                }
            }
        }

        /// <summary>
        /// Swaps the title and the close button for the Christmas activity. While the activity is
        /// on, the title is hidden and onClose0 is shown; otherwise the title and onClose1 are
        /// shown.
        /// </summary>
        private void HideChristmasElement()
        {
            if (MgrSingleton<GeneralDataManager>.instance.IsInChristmasActivity) {
                getVarNode("Title").SetActive(false);
                getVarNode("onClose0").SetActive(true);
                getVarNode("onClose1").SetActive(false);
            } else {
                getVarNode("Title").SetActive(true);
                getVarNode("onClose0").SetActive(false);
                getVarNode("onClose1").SetActive(true);
            }
        }

        /// <summary>
        /// Makes sure the shared pool can spawn PromotionItem. If no prefab option with that name
        /// exists, one is loaded from Resources with five preloaded instances and no instance
        /// limit, and it is added to the pool's options.
        /// </summary>
        private void InitObjectPool()
        {
            spawnPool = PoolManager.Pools["DRAROVOPool"];
            var names = spawnPool._perPrefabPoolOptions.Select(t => t.prefab.name).ToList();
            if (!names.Contains("PromotionItem")) {
                promotionContentPool = new PrefabPool(Resources.Load<Transform>("PromotionItem"));
                promotionContentPool.preloadAmount = 5;
                promotionContentPool.limitInstances = false;
                promotionContentPool.limitFIFO = false;
                spawnPool._perPrefabPoolOptions.Add(promotionContentPool);
            }
            
            // Creates a prefab pool for every option that does not have one yet. Options whose
            // GetPrefabPool is non-null are skipped, so running this on each onEnter does not
            // create duplicates.
            for (int i = 0; i < spawnPool._perPrefabPoolOptions.Count; i++) {
                if (spawnPool.GetPrefabPool(spawnPool._perPrefabPoolOptions[i].prefab) == null) {
                    spawnPool.CreatePrefabPool(spawnPool._perPrefabPoolOptions[i]);
                }
            }
        }

        /// <summary>
        /// Sets the three tab red points. Daily and TimeLimit show their dot when any promotion has
        /// HideRedPoint false: the loop turns the dot on and stops at the first such entry, and
        /// each earlier hidden entry turns it off. An empty list runs no iteration and leaves the
        /// dot as it was. The notice dot goes on when any value in the red-point table equals 1.
        /// </summary>
        private void RefreshTabButtonRedPoint()
        {
            var dailyIndex = 0;
            while (dailyIndex < MgrSingleton<PromotionManager>.instance.DailyPromotionInfo.Count) {
                if (MgrSingleton<PromotionManager>.instance.DailyPromotionInfo[dailyIndex].HideRedPoint == false) {
                    getVarNode("dailyRedPoint").SetActive(true);
                    break;
                } else {
                    getVarNode("dailyRedPoint").SetActive(false);
                }

                dailyIndex++;
            }

            var limitIndex = 0;
            while (limitIndex < MgrSingleton<PromotionManager>.instance.LimitPromotionInfo.Count) {
                if (MgrSingleton<PromotionManager>.instance.LimitPromotionInfo[limitIndex].HideRedPoint == false) {
                    getVarNode("timeLimitedRedPoint").SetActive(true);
                    break;
                } else {
                    getVarNode("timeLimitedRedPoint").SetActive(false);
                }

                limitIndex++;
            }

            Hashtable promotionData = MgrSingleton<DRAROVOPromotionRedPointManager>.instance.RedPointData;
            foreach (var item in promotionData.Values) {
                // Each value is converted through its string form to an int, so both 1 and "1"
                // count. Any other number turns the dot off until a 1 is found.
                if (int.Parse(item.ToString()) == 1) {
                    getVarNode("noticeRedPoint").SetActive(true);
                    break;
                } else {
                    getVarNode("noticeRedPoint").SetActive(false);
                }
            }
        }

        /// <summary>
        /// Shows the selected node for the current tab and the clickable button for the other two.
        /// Each tab has a highlighted node and an "on" button node, and the two are swapped. A
        /// TabType outside these three cases changes nothing.
        /// </summary>
        private void RefreshTabButtonStatus()
        {
            switch (MgrSingleton<PromotionManager>.instance.TabType) {
            case PromotionProperty.Promotion_Property_Daliy:
                getVarNode("dailyActivity").SetActive(true);
                getVarNode("onDailyActivity").SetActive(false);
                getVarNode("limitActivity").SetActive(false);
                getVarNode("onLimitActivity").SetActive(true);
                getVarNode("Notice").SetActive(false);
                getVarNode("onNotice").SetActive(true);
                break;
            case PromotionProperty.Promotion_Property_TimeLimit:
                getVarNode("dailyActivity").SetActive(false);
                getVarNode("onDailyActivity").SetActive(true);
                getVarNode("limitActivity").SetActive(true);
                getVarNode("onLimitActivity").SetActive(false);
                getVarNode("Notice").SetActive(false);
                getVarNode("onNotice").SetActive(true);
                break;
            case PromotionProperty.Promotion_Property_Notice:
                getVarNode("dailyActivity").SetActive(false);
                getVarNode("onDailyActivity").SetActive(true);
                getVarNode("limitActivity").SetActive(false);
                getVarNode("onLimitActivity").SetActive(true);
                getVarNode("Notice").SetActive(true);
                getVarNode("onNotice").SetActive(false);
                break;
            }
        }

        /// <summary>
        /// Rebuilds the left-hand list. Old entries are exited, the list is sorted by descending
        /// weight, and one pooled PromotionItem is spawned per promotion. The height starts at 10
        /// and grows by 94 per entry, so 3 entries give 10 + 3 × 94 = 292. Scrolling is enabled
        /// only when there are more than seven entries.
        /// </summary>
        private void RefreshPromotionItem()
        {
            ClearPromotionItemData();
            currentPromotionInfo = currentPromotionInfo.OrderByDescending(t => t.Weight).ToList();

            var height = 10f;
            for (int i = 0; i < currentPromotionInfo.Count; i++) {
                // The index passed in is the entry's position after sorting.
                var promotionItem = new PromotionItem(currentPromotionInfo[i], i);
                // Spawns by prefab name, which relies on InitObjectPool having registered
                // PromotionItem.
                promotionItem.LoadPrefabsByPool("PromotionItem", spawnPool.Spawn("PromotionItem"), true, true);
                promotionItem.setParent(promotionItemParent);
                promotionItem.onEnter();
                promotionItemList.Add(promotionItem);
                height += 94f;
            }

            // Keeps the current width and sets only the height computed above.
            promotionItemScrollView.sizeDelta = new Vector2(promotionItemScrollView.rect.width, height);

            if (currentPromotionInfo.Count > 7) {
                promotionItemScrollView.GetComponent<ScrollRect>().enabled = true;
            } else {
                promotionItemScrollView.GetComponent<ScrollRect>().enabled = false;
            }
        }

        /// <summary>
        /// Shows the sign-in panel and hides the others. The details button appears only when
        /// PromotionDetail is non-empty. Dates are converted from the server's long value to local
        /// time and formatted with "d". Items are ordered by SortSignInItem, and one SignInContent
        /// is created per item. If SignInPromotion or its common info is null, only the panel
        /// switch happens and the shared date and text fields keep their old values.
        /// </summary>
        private void ShowSignInContent()
        {
            getVarNode("SignIn").SetActive(true);
            getVarNode("LimitConsume").SetActive(false);
            getVarNode("ChristmasGiftPacks").SetActive(false);
            getVarNode("FirstRecharge").SetActive(false);
            getVarNode("NoticeContent").SetActive(false);
            signInParent.gameObject.SetActive(true);
            recommendedMatchMissionParent.gameObject.SetActive(false);

            if (displayPromotionInfo.SignInPromotion != null &&
                    displayPromotionInfo.SignInPromotion.PromotionCommonInfo != null) {
                if (string.IsNullOrEmpty(displayPromotionInfo.SignInPromotion.PromotionCommonInfo.PromotionDetail) == true) {
                    getVarNode("onDetails").SetActive(false);
                } else {
                    getVarNode("onDetails").SetActive(true);
                }

                startTime = common.GetLocalDateTime(common.LongToDateTime(displayPromotionInfo.SignInPromotion.PromotionCommonInfo.StartTime).ToLocalTime(), "d");
                endTime = common.GetLocalDateTime(common.LongToDateTime(displayPromotionInfo.SignInPromotion.PromotionCommonInfo.EndTime).ToLocalTime(), "d");

                introduction = displayPromotionInfo.SignInPromotion.PromotionCommonInfo.PromotionDescription;

                var signInItemList = SortSignInItem(displayPromotionInfo.SignInPromotion.Items);

                for (int i = 0; i < signInItemList.Count; i++) {
                    SignInContent signinContent = new SignInContent(signInItemList[i]);
                    signinContent.loadPrefabs("SignInContent", true, true);
                    signinContent.setParent(signInParent);
                    signinContent.onEnter();
                    signinContentList.Add(signinContent);
                }
            }
        }
        
        /// <summary>
        /// Reuses the SignIn panel node but shows the mission parent instead of the sign-in parent.
        /// The details button and the dates follow the same rules as sign-in. The missions and up
        /// to two matches are then filled in.
        /// </summary>
        private void ShowRecommendedMatchContent()
        {
            getVarNode("SignIn").SetActive(true);
            getVarNode("LimitConsume").SetActive(false);
            getVarNode("ChristmasGiftPacks").SetActive(false);
            getVarNode("FirstRecharge").SetActive(false);
            getVarNode("NoticeContent").SetActive(false);
            signInParent.gameObject.SetActive(false);
            recommendedMatchMissionParent.gameObject.SetActive(true);

            if (displayPromotionInfo.MatchPromotion != null &&
                displayPromotionInfo.MatchPromotion.PromotionCommonInfo != null) {
                if (string.IsNullOrEmpty(displayPromotionInfo.MatchPromotion.PromotionCommonInfo.PromotionDetail) == true) {
                    getVarNode("onDetails").SetActive(false);
                } else {
                    getVarNode("onDetails").SetActive(true);
                }

                startTime = common.GetLocalDateTime(common.LongToDateTime(displayPromotionInfo.MatchPromotion.PromotionCommonInfo.StartTime).ToLocalTime(), "d");
                endTime = common.GetLocalDateTime(common.LongToDateTime(displayPromotionInfo.MatchPromotion.PromotionCommonInfo.EndTime).ToLocalTime(), "d");

                introduction = displayPromotionInfo.MatchPromotion.PromotionCommonInfo.PromotionDescription;

                ShowRecommendedMatchMissions();
                ShowRecommendedMatch();
            }
        }

        /// <summary>
        /// Fills the two fixed match slots from the first two items. Further items are ignored, and
        /// a slot stays hidden when there are fewer items. Team logos are loaded by team ID from
        /// Textures/TeamLogo and fall back to default_home or default_away when no sprite is found.
        /// The match time is shown as local HH:mm.
        /// </summary>
        private void ShowRecommendedMatch()
        {
            getVarNode("RecommendedMatchContent0").SetActive(false);
            getVarNode("RecommendedMatchContent1").SetActive(false);
            var allList = displayPromotionInfo.MatchPromotion.Items;
            for (int i = 0; i < displayPromotionInfo.MatchPromotion.Items.Count; i++) {
                if (i < 2) {
                    getVarNode("RecommendedMatchContent" + i).SetActive(true);
                    getVar<Text>("homeTeamName" + i).text = displayPromotionInfo.MatchPromotion.Items[i].MatchItem.MatchProfile.HomeTeamName;
                    getVar<Text>("awayTeamName" + i).text = displayPromotionInfo.MatchPromotion.Items[i].MatchItem.MatchProfile.AwayTeamName;

                    var homeImg = common.GetSprite("Textures/TeamLogo/" + displayPromotionInfo.MatchPromotion.Items[i].MatchItem.MatchProfile.HomeTeamID);
                    if (homeImg == null) {
                        homeImg = common.GetSprite("Textures/TeamLogo/default_home");
                    }

                    var awayImg = common.GetSprite("Textures/TeamLogo/" + displayPromotionInfo.MatchPromotion.Items[i].MatchItem.MatchProfile.AwayTeamID);
                    if (awayImg == null) {
                        awayImg = common.GetSprite("Textures/TeamLogo/default_away");
                    }

                    getVar<Image>("homeTeamIcon" + i).sprite = homeImg;
                    getVar<Image>("awayTeamIcon" + i).sprite = awayImg;
                    var time = common.LongToDateTime(displayPromotionInfo.MatchPromotion.Items[i].MatchItem.MatchProfile.MatchTime).ToLocalTime();
                    var ts = time.ToString("HH:mm");
                    getVar<Text>("matchTime" + i).text = ts;
                }      
            }
        }

        /// <summary>
        /// Orders missions by the numeric value of Status, highest first, and creates one
        /// RecommendedMatchMission row per mission under the mission parent.
        /// </summary>
        private void ShowRecommendedMatchMissions()
        {
            var MissionInfo = displayPromotionInfo.MatchPromotion.Missions.OrderByDescending(t => t.Status).ToList();
            for (int i = 0; i < MissionInfo.Count; i++) {
                RecommendedMatchMission MissionItem = new RecommendedMatchMission(MissionInfo[i]);
                MissionItem.loadPrefabs("RecommendedMatchMission", true, true);
                MissionItem.setParent(recommendedMatchMissionParent);
                MissionItem.onEnter();
                promotionMatchItemList.Add(MissionItem);
            }
        }
        
        /// <summary>
        /// Shows the gift pack panel for one recharge item, driven only by its first mission. It
        /// sets the discount label, the store price, an original price computed as the local price
        /// divided by MerchantPriceDiscount, and the button. Example: a local price of 4.99 and a
        /// discount of 0.5 give 9.98, formatted with F2. If the item has no missions, nothing
        /// happens beyond the panel switch and setting itemId.
        /// </summary>
        private void ShowRechargeContent(PromotionRechargeItem rechargeItem)
        {
            getVarNode("SignIn").SetActive(false);
            getVarNode("LimitConsume").SetActive(false);
            getVarNode("ChristmasGiftPacks").SetActive(true);
            getVarNode("FirstRecharge").SetActive(false);
            getVarNode("NoticeContent").SetActive(false);
            signInParent.gameObject.SetActive(false);
            recommendedMatchMissionParent.gameObject.SetActive(false);

            itemId = rechargeItem.MerchantItemID.ToString();

            if (rechargeItem.Missions.FirstOrDefault() != null) {
                var localPrice = MgrSingleton<DRAROVOActivityManager>.instance.GetLocalPrice();
                getVar<Text>("discountText").text = string.Format(LanguageController.GetString("@christmasGiftPercent"), rechargeItem.MerchantPriceDiscountPercent);
                getVar<Text>("currentAmount").text = LanguageController.GetString("@only") + " " + LanguageController.GetStoreData(rechargeItem.MerchantItemID);
                getVar<Text>("originalAmount").text = MgrSingleton<DRAROVOActivityManager>.instance.GePriceIncludeCurrencySymbol((localPrice / rechargeItem.MerchantPriceDiscount).ToString("F2"));

                // The status picks the label and whether the button is clickable. UnPerformed
                // enables buying. Disabled and any unlisted status disable the button. Performed
                // enables it with the collect label, and OnBuyChristmas then claims instead of
                // buying.
                if (rechargeItem.Missions.FirstOrDefault().Status == PromotionMissionStatus.Promotion_MissionStatus_UnPerformed) {
                    getVar<Text>("christmasButton").text = LanguageController.GetString("@buyNow");
                    getVar<Button>("onBuyChristmas").enabled = true;
                } else if (rechargeItem.Missions.FirstOrDefault().Status == PromotionMissionStatus.Promotion_MissionStatus_Disabled) {
                    getVar<Text>("christmasButton").text = LanguageController.GetString("@christmasGiftButton2");
                    getVar<Button>("onBuyChristmas").enabled = false;
                } else if (rechargeItem.Missions.FirstOrDefault().Status == PromotionMissionStatus.Promotion_MissionStatus_Performed) {
                    getVar<Text>("christmasButton").text = LanguageController.GetString("@collectTxt");
                    getVar<Button>("onBuyChristmas").enabled = true;
                } else {
                    getVar<Text>("christmasButton").text = LanguageController.GetString("@christmasGiftButton");
                    getVar<Button>("onBuyChristmas").enabled = false;
                }

                // A new list is built, so the reward list kept for the claim page is a separate
                // list object from the mission's own Props.
                christmasPromotionProp = new List<PromotionProp>();
                christmasPromotionProp.AddRange(rechargeItem.Missions.FirstOrDefault().Props);

                // Only the first three rewards have slots. Each icon is loaded from BagPage's path
                // table, indexed by PropType.
                for (int i = 0; i < christmasPromotionProp.Count; i++) {
                    if (i < 3) {
                        christmasGiftDesc[i].text = christmasPromotionProp[i].PropAmount.ToString();
                        christmasGiftImage[i].sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[christmasPromotionProp[i].PropType]);
                    }
                }
            }
        }

        /// <summary>
        /// Shows only the first-recharge panel. It writes no dates or text, so the shared fields do
        /// not change.
        /// </summary>
        private void ShowFirstRechargeContent()
        {
            getVarNode("SignIn").SetActive(false);
            getVarNode("LimitConsume").SetActive(false);
            getVarNode("ChristmasGiftPacks").SetActive(false);
            getVarNode("FirstRecharge").SetActive(true);
            getVarNode("NoticeContent").SetActive(false);
            signInParent.gameObject.SetActive(false);
            recommendedMatchMissionParent.gameObject.SetActive(false);
        }

        /// <summary>
        /// Shows the notice panel and writes the notice content into the gameNotice label.
        /// </summary>
        private void ShowGameNotice()
        {
            getVarNode("SignIn").SetActive(false);
            getVarNode("LimitConsume").SetActive(false);
            getVarNode("ChristmasGiftPacks").SetActive(false);
            getVarNode("FirstRecharge").SetActive(false);
            getVarNode("NoticeContent").SetActive(true);

            getVar<Text>("gameNotice").text = displayPromotionInfo.Notice.Content;
        }

        /// <summary>
        /// Shows the shared LimitConsume panel with the accumulated label hidden. The type is
        /// passed to each row, so coin and prop exchanges can be told apart. The countdown runs
        /// only if IsTimeLimited is set.
        /// </summary>
        private void ShowLimitExchange(PromotionType type)
        {
            getVarNode("SignIn").SetActive(false);
            getVarNode("LimitConsume").SetActive(true);
            getVarNode("ChristmasGiftPacks").SetActive(false);
            getVarNode("FirstRecharge").SetActive(false);
            getVarNode("NoticeContent").SetActive(false);
            getVarNode("accumulatedText").SetActive(false);

            if (displayPromotionInfo.ExchangePromotion != null &&
                displayPromotionInfo.ExchangePromotion.PromotionCommonInfo != null) {
                if (string.IsNullOrEmpty(displayPromotionInfo.ExchangePromotion.PromotionCommonInfo.PromotionDetail) == true) {
                    getVarNode("onDetails2").SetActive(false);
                } else {
                    getVarNode("onDetails2").SetActive(true);
                }

                // timer is zeroed before the countdown flag is set, so the first tick comes at
                // least one second after the label is first written.
                timer = 0f;
                startCountdown = displayPromotionInfo.ExchangePromotion.PromotionCommonInfo.IsTimeLimited;
                startTime = common.GetLocalDateTime(common.LongToDateTime(displayPromotionInfo.ExchangePromotion.PromotionCommonInfo.StartTime).ToLocalTime(), "d");
                endTime = common.GetLocalDateTime(common.LongToDateTime(displayPromotionInfo.ExchangePromotion.PromotionCommonInfo.EndTime).ToLocalTime(), "d");

                // The end time minus the current UTC time. The dates above are converted to local
                // time only for display.
                remainingTime = common.LongToDateTime(displayPromotionInfo.ExchangePromotion.PromotionCommonInfo.EndTime) - DateTime.UtcNow;
                limitConsumeCountdown.text = string.Format(LanguageController.GetString("@timeLeft"), 
                    ((int)remainingTime.TotalHours).ToString("00") + ":" + remainingTime.Minutes.ToString("00") + ":" + remainingTime.Seconds.ToString("00"));

                introduction = displayPromotionInfo.ExchangePromotion.PromotionCommonInfo.PromotionDescription;
                limitConsumeTime.text = startTime + " - " + endTime;
                limitConsumeIntroduction.text = introduction;

                // Rows follow SortLimitExchangeItem: claimable first, then disabled, then
                // timed-out, each group in ascending weight.
                var exchangeItemList = SortLimitExchangeItem(displayPromotionInfo.ExchangePromotion.Items);
                for (int i = 0; i < exchangeItemList.Count; i++) {
                    LimitExchangeContent exchangeContent = new LimitExchangeContent(){exchangeItem = exchangeItemList[i],promotionType = type};
                    exchangeContent.loadPrefabs("LimitExchangeContent", true, true);
                    exchangeContent.setParent(limitConsumeParent);
                    exchangeContent.onEnter();
                    limitExchangeContentList.Add(exchangeContent);
                }
            }
        }

        /// <summary>
        /// Uses the same panel as the exchange view, but with the accumulated label shown. The
        /// countdown and dates follow the same steps as in ShowLimitExchange.
        /// </summary>
        private void ShowLimitConsume()
        {
            getVarNode("SignIn").SetActive(false);
            getVarNode("LimitConsume").SetActive(true);
            getVarNode("ChristmasGiftPacks").SetActive(false);
            getVarNode("FirstRecharge").SetActive(false);
            getVarNode("NoticeContent").SetActive(false);
            getVarNode("accumulatedText").SetActive(true);

            if (displayPromotionInfo.ConsumePromotion != null &&
                displayPromotionInfo.ConsumePromotion.PromotionCommonInfo != null) {
                if (string.IsNullOrEmpty(displayPromotionInfo.ConsumePromotion.PromotionCommonInfo.PromotionDetail) == true) {
                    getVarNode("onDetails2").SetActive(false);
                } else {
                    getVarNode("onDetails2").SetActive(true);
                }

                // Each check guards the access after it, so the accumulated label is written only
                // when the first item has at least one mission. Otherwise the label keeps its
                // previous text.
                if (displayPromotionInfo.ConsumePromotion.Items != null && 
                    displayPromotionInfo.ConsumePromotion.Items.Count > 0 &&
                    displayPromotionInfo.ConsumePromotion.Items.FirstOrDefault() != null &&
                    displayPromotionInfo.ConsumePromotion.Items.FirstOrDefault().Missions != null &&
                    displayPromotionInfo.ConsumePromotion.Items.FirstOrDefault().Missions.Count > 0) {
                    // FooterDescription is a format string. Its first placeholder receives the
                    // first mission's TotalProgress, wrapped in a rich-text colour tag with a
                    // leading space.
                    accumulatedText.text = string.Format(displayPromotionInfo.ConsumePromotion.PromotionCommonInfo.FooterDescription,
                            " <color=#e19820>" + displayPromotionInfo.ConsumePromotion.Items.FirstOrDefault().Missions[0].TotalProgress + "</color>");
                }

                timer = 0f;
                startCountdown = displayPromotionInfo.ConsumePromotion.PromotionCommonInfo.IsTimeLimited;
                startTime = common.GetLocalDateTime(common.LongToDateTime(displayPromotionInfo.ConsumePromotion.PromotionCommonInfo.StartTime).ToLocalTime(), "d");
                endTime = common.GetLocalDateTime(common.LongToDateTime(displayPromotionInfo.ConsumePromotion.PromotionCommonInfo.EndTime).ToLocalTime(), "d");

                remainingTime = common.LongToDateTime(displayPromotionInfo.ConsumePromotion.PromotionCommonInfo.EndTime) - DateTime.UtcNow;
                limitConsumeCountdown.text = string.Format(LanguageController.GetString("@timeLeft"), 
                    ((int)remainingTime.TotalHours).ToString("00") + ":" + remainingTime.Minutes.ToString("00") + ":" + remainingTime.Seconds.ToString("00"));

                introduction = displayPromotionInfo.ConsumePromotion.PromotionCommonInfo.PromotionDescription;
                limitConsumeTime.text = startTime + " - " + endTime;
                limitConsumeIntroduction.text = introduction;

                // Each item expands into one row per mission, with missions in ascending weight.
                // Example: items with 3 and 2 missions create 5 LimitConsumeContent rows, the
                // first item's three coming first.
                var consumeItemList = SortLimitConsumeItem(displayPromotionInfo.ConsumePromotion.Items);
                for (int i = 0; i < consumeItemList.Count; i++) {
                    var missionItemList = consumeItemList[i].Missions.OrderBy(t => t.Weight).ToList();
                    for (int j = 0; j < missionItemList.Count; j++) {
                        LimitConsumeContent consumeContent = new LimitConsumeContent() {consumeItem = consumeItemList[i], consumeMission = missionItemList[j]};
                        consumeContent.loadPrefabs("LimitConsumeContent", true, true);
                        consumeContent.setParent(limitConsumeParent);
                        consumeContent.onEnter();
                        limitConsumeContentList.Add(consumeContent);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the store purchase parameters that OnBuyChristmas may have set and saves the
        /// red-point data. It then exits every child content object and unregisters all click and
        /// page events registered in InitEvent.
        /// </summary>
        public override void onExit()
        {
            MgrSingleton<StorePageManager>.instance.SetPurchaseParameter(false, 0L, 0L, 0L);
            MgrSingleton<DRAROVOPromotionRedPointManager>.instance.SaveData();
            ClearPromotionItemData();
            ClearSignInData();
            ClearLimitExchangeData();
            ClearLimitConsumeData();
            ClearPromotionMatchData();
            UnRegClickAllEvent();
            UnRegPageAllEvent();
        }

        /// <summary>
        /// Rebuilds the detail panel for PromotionManager.CurrentPromotionInfo rather than the
        /// local list, so callers must set that value first. The scroll position is reset and old
        /// rows are removed, then the switch picks the panel by PromotionType. Sign-in, first
        /// recharge, match and notice turn the countdown off here, and recharge does so when it has
        /// items; exchange and consume set it themselves. A null promotion only refreshes the red
        /// points.
        /// </summary>
        private void RefreshPromotionData(object[] args = null)
        {
            detailsPromotionContent.anchoredPosition = Vector2.zero;
            displayPromotionInfo = MgrSingleton<PromotionManager>.instance.CurrentPromotionInfo;
            ClearSignInData();
            ClearLimitExchangeData();
            ClearLimitConsumeData();
            ClearPromotionMatchData();

            if (displayPromotionInfo != null) {
                CustomDebug.DebugLog("活动类型：" + displayPromotionInfo.PromotionType);
                switch (displayPromotionInfo.PromotionType) {
                case PromotionType.Promotion_Type_SignIn_Fixed:
                case PromotionType.Promotion_Type_SignIn_Continuous:
                case PromotionType.Promotion_Type_SignIn_Accumulated:
                    ShowSignInContent();
                    startCountdown = false;
                    break;
                case PromotionType.Promotion_Type_Recharge_Fixed:
                    // If the recharge promotion is null or has no items, nothing is shown and
                    // startCountdown keeps its value.
                    if (displayPromotionInfo.RechargePromotion != null && displayPromotionInfo.RechargePromotion.Items.Count > 0) {
                        ShowRechargeContent(displayPromotionInfo.RechargePromotion.Items.FirstOrDefault());
                        startCountdown = false;
                    }
                    
                    break;
                case PromotionType.Promotion_Type_Recharge_First:
                    ShowFirstRechargeContent();
                    startCountdown = false;
                    break;
                case PromotionType.Promotion_Type_Exchange_Coin:
                case PromotionType.Promotion_Type_Exchange_Prop:
                    ShowLimitExchange(displayPromotionInfo.PromotionType);
                    break;
                case PromotionType.Promotion_Type_Consume_Accumulated:
                    ShowLimitConsume();
                    break;
                case PromotionType.Promotion_Type_Match_Recommend:
                    ShowRecommendedMatchContent();
                    startCountdown = false;
                    break;
                case PromotionType.Promotion_Type_Notice:
                    ShowGameNotice();
                    startCountdown = false;
                    break;
                }

                // Exchange_Prop is skipped here; its dates and description are written to
                // limitConsumeTime and limitConsumeIntroduction in ShowLimitExchange.
                if (displayPromotionInfo.PromotionType != PromotionType.Promotion_Type_Exchange_Prop) {
                    activityTime.text = startTime + " - " + endTime;
                    activityIntroduction.text = introduction;
                }
            }
            RefreshTabButtonRedPoint();
        }
        
        /// <summary>
        /// Page event handler. It points currentPromotionInfo at the manager's list for the current
        /// tab, rebuilds the tab buttons, the list and the detail panel, and then refreshes the red
        /// points. An unknown TabType keeps the previous list.
        /// </summary>
        private void RefreshDisplayData(object[] args = null)
        {
            switch (MgrSingleton<PromotionManager>.instance.TabType) {
            case PromotionProperty.Promotion_Property_Daliy:
                currentPromotionInfo = MgrSingleton<PromotionManager>.instance.DailyPromotionInfo;
                break;
            case PromotionProperty.Promotion_Property_TimeLimit:
                currentPromotionInfo = MgrSingleton<PromotionManager>.instance.LimitPromotionInfo;
                break;
            case PromotionProperty.Promotion_Property_Notice:
                currentPromotionInfo = MgrSingleton<PromotionManager>.instance.NoticePromotionInfo;
                break;
            }
            RefreshTabData();
            RefreshTabButtonRedPoint();
        }

        /// <summary>
        /// After RefreshPromotionItem sorts the list, the first promotion has the highest weight.
        /// It is written to the manager before RefreshPromotionData runs, because that method reads
        /// it from there. An empty tab leaves the detail panel as it was.
        /// </summary>
        private void RefreshTabData()
        {
            RefreshTabButtonStatus();
            RefreshPromotionItem();
            displayPromotionInfo = currentPromotionInfo.FirstOrDefault();
            if (displayPromotionInfo != null) {
                MgrSingleton<PromotionManager>.instance.SetCurrentPromotionInfo(displayPromotionInfo);
                MgrSingleton<PromotionManager>.instance.SetCurrentPromotionID(displayPromotionInfo.PromotionID);
                RefreshPromotionData();
            }
        }

        /// <summary>
        /// args[0] is parsed from its string form as a bool, so it must read True or False in any
        /// letter case. Showing the page asks the manager for the promotion with the current ID,
        /// passing unknown property and type.
        /// </summary>
        private void DisplayPage(object[] args = null)
        {
            var active = bool.Parse(args[0].ToString());
            mContainer.SetActive(active);
            if (active == true) {
                MgrSingleton<PromotionManager>.instance.GetOnePromotion(PromotionProperty.Promotion_Property_Unkown, PromotionType.Promotion_Type_Unkown,MgrSingleton<PromotionManager>.instance.CurrentPromotionID);
            }
        }

        private void ClaimChristmasGift(object[] args = null)
        {
            var multiplePrizePage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MultiplePrizeConfirmPage>("MultiplePrizeConfirmPage", true, true);
            MgrSingleton<PageManager>.instance.pushPage("MultiplePrizeConfirmPage");
            multiplePrizePage.ShowItemsInfo(christmasPromotionProp);
            multiplePrizePage.SetConfirmAction(ClaimChristmasGift, "@collectTxt");
        }

        /// <summary>
        /// Sends a claim for the first recharge item of the displayed promotion and that item's
        /// first mission. It is called by the confirmation page, or directly from OnBuyChristmas
        /// when the mission is Performed.
        /// </summary>
        private void ClaimChristmasGift()
        {
            CustomDebug.DebugLog("************* Claim Christmas Gift *************");
            MgrSingleton<PromotionManager>.instance.ClaimChristmasGift(
                displayPromotionInfo.RechargePromotion.Items.FirstOrDefault().RechargeItemID,
                displayPromotionInfo.RechargePromotion.Items.FirstOrDefault().Missions.FirstOrDefault().MissionID,
                displayPromotionInfo.RechargePromotion.Items.FirstOrDefault().PromotionID);
        }

        private void PopLoadingPage(object[] args = null)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
        }

        private void OnClose()
        {
            ClosePage();
        }

        /// <summary>
        /// Plays both closing tweens and pops the page only after delay seconds, so the animations
        /// can finish first. It needs InitializeObjects to have found both tweens.
        /// </summary>
        private void ClosePage()
        {
            pageBGAnim.DOPlay();
            pageScaleAnim.DOPlay();
            StartCoroutine(DelayExec());
        }
        
        /// <summary>
        /// After the wait, pops this page by name and asks the home popup manager to check its
        /// pending page count.
        /// </summary>
        private IEnumerator DelayExec()
        {
            yield return new WaitForSeconds(delay);
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
        }

        /// <summary>
        /// The match type is set to GiftTournament before the tournament request is sent.
        /// </summary>
        private void OnJoinNow()
        {
            MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
            MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
        }

        /// <summary>
        /// With the first mission Performed, the gift is claimed without buying. Otherwise the
        /// promotion, recharge item and mission IDs are stored as purchase parameters, an operation
        /// ID is made for itemId and logged with the promotion source, and the purchase starts
        /// through Soomla's StoreInventory.BuyItem.
        /// </summary>
        private void OnBuyChristmas()
        {
            if (displayPromotionInfo.RechargePromotion.Items.FirstOrDefault().Missions.FirstOrDefault().Status == PromotionMissionStatus.Promotion_MissionStatus_Performed) {
                ClaimChristmasGift();
            } else {
                var promotionID = displayPromotionInfo.RechargePromotion.Items.FirstOrDefault().PromotionID;
                var rechargeId = displayPromotionInfo.RechargePromotion.Items.FirstOrDefault().RechargeItemID;
                var missionId = displayPromotionInfo.RechargePromotion.Items.FirstOrDefault().Missions.FirstOrDefault().MissionID;
                MgrSingleton<StorePageManager>.instance.SetPurchaseParameter(true, promotionID, rechargeId, missionId);
                MgrSingleton<StorePageManager>.instance.MakeOperationID(itemId);
                MgrSingleton<StorePageManager>.instance.sendMerchantOperationLog((int)OperationSource.Promotion);
                StoreInventory.BuyItem(itemId);
            }
        }

        /// <summary>
        /// Routes from the displayed exchange promotion. Coin exchanges request the discount list.
        /// Prop exchanges switch on the first item's source prop type: Points and Ticket request
        /// the discount list, with Ticket first setting StorePage.isCoinPanel to false, and the
        /// slot coin and jewel types request gift tournaments. Any other type does nothing.
        /// </summary>
        private void OnGoToStore()
        {
            if (displayPromotionInfo != null) {
                if (displayPromotionInfo.PromotionType == PromotionType.Promotion_Type_Exchange_Coin) {
                    MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
                } else if (displayPromotionInfo.PromotionType == PromotionType.Promotion_Type_Exchange_Prop &&
                    displayPromotionInfo.ExchangePromotion != null &&
                    displayPromotionInfo.ExchangePromotion.Items.Count > 0) {
                    switch ((PropType)displayPromotionInfo.ExchangePromotion.Items[0].SourceProp.PropType) {
                    case PropType.Points:
                        MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
                        break;
                    case PropType.SlotCoin:
                    case PropType.Jewels:
                    case PropType.SlotCoin100:
                    case PropType.SlotCoin1000:
                        MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
                        MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
                        break;
                    case PropType.Ticket:
                        StorePage.isCoinPanel = false;
                        MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each tab handler stores the tab type in the manager, where RefreshDisplayData and
        /// RefreshTabButtonStatus read it, then requests a promotion for that property with an
        /// unknown type.
        /// </summary>
        private void OnDailyActivity()
        {
            MgrSingleton<PromotionManager>.instance.SetTabType(PromotionProperty.Promotion_Property_Daliy);
            MgrSingleton<PromotionManager>.instance.GetOnePromotion(PromotionProperty.Promotion_Property_Daliy, PromotionType.Promotion_Type_Unkown);
        }

        private void OnLimitActivity()
        {
            MgrSingleton<PromotionManager>.instance.SetTabType(PromotionProperty.Promotion_Property_TimeLimit);
            MgrSingleton<PromotionManager>.instance.GetOnePromotion(PromotionProperty.Promotion_Property_TimeLimit, PromotionType.Promotion_Type_Unkown);
        }

        private void OnNotice()
        {
            MgrSingleton<PromotionManager>.instance.SetTabType(PromotionProperty.Promotion_Property_Notice);
            MgrSingleton<PromotionManager>.instance.GetOnePromotion(PromotionProperty.Promotion_Property_Notice, PromotionType.Promotion_Type_Unkown);
        }

        /// <summary>
        /// Fills the HelpPage with the title and detail text from the displayed promotion's common
        /// info. Only the sign-in, consume, exchange and match types supply text. Any other type,
        /// or a null section, opens the page with an empty title and content. The page is created
        /// before the switch and is always pushed.
        /// </summary>
        private void OnDetails()
        {
            var title = string.Empty;
            var content = string.Empty;
            var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<HelpPage>("HelpPage", false, true);
            if (displayPromotionInfo != null) {
                CustomDebug.DebugLog("活动类型：" + displayPromotionInfo.PromotionType);
                switch (displayPromotionInfo.PromotionType) {
                case PromotionType.Promotion_Type_SignIn_Fixed:
                case PromotionType.Promotion_Type_SignIn_Continuous:
                case PromotionType.Promotion_Type_SignIn_Accumulated:
                    if (displayPromotionInfo.SignInPromotion != null && displayPromotionInfo.SignInPromotion.PromotionCommonInfo != null) {
                        title = displayPromotionInfo.SignInPromotion.PromotionCommonInfo.PromotionTitle;
                        content = displayPromotionInfo.SignInPromotion.PromotionCommonInfo.PromotionDetail;
                    }
                    break;
                case PromotionType.Promotion_Type_Consume_Single:
                case PromotionType.Promotion_Type_Consume_Accumulated:
                    if (displayPromotionInfo.ConsumePromotion != null && displayPromotionInfo.ConsumePromotion.PromotionCommonInfo != null) {
                        title = displayPromotionInfo.ConsumePromotion.PromotionCommonInfo.PromotionTitle;
                        content = displayPromotionInfo.ConsumePromotion.PromotionCommonInfo.PromotionDetail;
                    }
                    break;
                case PromotionType.Promotion_Type_Exchange_Coin:
                case PromotionType.Promotion_Type_Exchange_Prop:
                    if (displayPromotionInfo.ExchangePromotion != null && displayPromotionInfo.ExchangePromotion.PromotionCommonInfo != null) {
                        title = displayPromotionInfo.ExchangePromotion.PromotionCommonInfo.PromotionTitle;
                        content = displayPromotionInfo.ExchangePromotion.PromotionCommonInfo.PromotionDetail;
                    }
                    break;
                case PromotionType.Promotion_Type_Match_Recommend:
                    if (displayPromotionInfo.MatchPromotion != null && displayPromotionInfo.MatchPromotion.PromotionCommonInfo != null) {
                        title = displayPromotionInfo.MatchPromotion.PromotionCommonInfo.PromotionTitle;
                        content = displayPromotionInfo.MatchPromotion.PromotionCommonInfo.PromotionDetail;
                    }
                    break;
                }
            }
            page.title = title;
            page.helpContent = content;
            MgrSingleton<PageManager>.instance.pushPage("HelpPage");
        }

        /// <summary>
        /// Groups sign-in items: claimable first, then unreached, each in SignInItemIndex order,
        /// then every other status sorted by SignInDate. Example: index 1 claimed, 2 claimable, 3
        /// unreached and 4 unreached gives the order 2, 3, 4, 1.
        /// </summary>
        private List<PromotionSignInItem> SortSignInItem(List<PromotionSignInItem> signInItemList)
        {
            signInItemList = signInItemList.OrderBy(t => t.SignInItemIndex).ToList();
            var newSignInItemList = new List<PromotionSignInItem>();
            newSignInItemList.AddRange(signInItemList.Where(t => t.Status == PromotionSignInItemStatus.Promotion_SignIn_ItemStatus_Claimable));
            newSignInItemList.AddRange(signInItemList.Where(t => t.Status == PromotionSignInItemStatus.Promotion_SignIn_ItemStatus_Unreached));
            newSignInItemList.AddRange(signInItemList.Where(t => t.Status != PromotionSignInItemStatus.Promotion_SignIn_ItemStatus_Claimable && t.Status != PromotionSignInItemStatus.Promotion_SignIn_ItemStatus_Unreached).OrderBy(t => t.SignInDate));
            return newSignInItemList;
        }

        /// <summary>
        /// Sorts by ascending weight within three status groups. An item whose status is none of
        /// the three is left out of the result.
        /// </summary>
        private List<PromotionExchangeItem> SortLimitExchangeItem(List<PromotionExchangeItem> itemList)
        {
            itemList = itemList.OrderBy(t => t.Weight).ToList();
            var newExchangeItemList = new List<PromotionExchangeItem>();
            newExchangeItemList.AddRange(itemList.Where(t => t.Status == PromotionExchangeItemStatus.Promotion_Exchange_ItemStatus_Claimable));
            newExchangeItemList.AddRange(itemList.Where(t => t.Status == PromotionExchangeItemStatus.Promotion_Exchange_ItemStatus_Disabled));
            newExchangeItemList.AddRange(itemList.Where(t => t.Status == PromotionExchangeItemStatus.Promotion_Exchange_ItemStatus_TimesOut));
            return newExchangeItemList;
        }

        /// <summary>
        /// Consume items are ordered only by ascending weight, with no status grouping.
        /// </summary>
        private List<PromotionConsumeItem> SortLimitConsumeItem(List<PromotionConsumeItem> itemList)
        {
            itemList = itemList.OrderBy(t => t.Weight).ToList();
            return itemList;
        }

        /// <summary>
        /// Exits every entry before emptying the list; with an empty list only Clear runs.
        /// </summary>
        private void ClearPromotionItemData()
        {
            for (int i = 0; i < promotionItemList.Count; i++) {
                promotionItemList[i].onExit();
            }
            promotionItemList.Clear();
        }

        /// <summary>
        /// Sign-in, exchange and consume rows are closed with ExitPage, while list entries and
        /// mission rows are closed with onExit.
        /// </summary>
        private void ClearSignInData()
        {
            for (int i = 0; i < signinContentList.Count; i++) {
                signinContentList[i].ExitPage();
            }
            signinContentList.Clear();
        }

        private void ClearLimitExchangeData()
        {
            for (int i = 0; i < limitExchangeContentList.Count; i++) {
                limitExchangeContentList[i].ExitPage();
            }
            limitExchangeContentList.Clear();
        }

        private void ClearLimitConsumeData()
        {
            for (int i = 0; i < limitConsumeContentList.Count; i++) {
                limitConsumeContentList[i].ExitPage();
            }
            limitConsumeContentList.Clear();
        }

        private void ClearPromotionMatchData()
        {
            for (int i = 0; i < promotionMatchItemList.Count; i++) {
                promotionMatchItemList[i].onExit();
            }
            promotionMatchItemList.Clear();
        }
    }
}
