/*
 * Drives the bag screen: the static show entry asks the bag manager for the player's props, then
 * creates or reuses the page and fetches the exchange price list, whose callback rebuilds the item
 * rows. Prices arrive once per request and are kept per prop type in propExchangeCache; initItems
 * then turns the bag manager's items into one row each, reusing existing rows and restoring the
 * previous selection by prop type. OnItemClickCB fills the detail panel, price line, usage text
 * and button group for the selected type, and the action buttons open redeem, slot, diamond, store
 * or tournament flows, or send a coin upgrade request whose reply refreshes the bag. The selection
 * curProp and the isInBagPage flag are static, so a selection made through SetDefaultSelect or an
 * upgrade reply is held until the next row build, even while no page exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using Ucss;

namespace SuperGoal
{
    /// <summary>
    /// Created through PageManager.CreatePageByPrefab in onShow; onEnter registers the OpenSlot
    /// page event and the bag-props listener, and onExit removes those two again.
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class BagPage : BasePage
    {
        #region 变量
        /// <summary>
        /// contentParent and emptyParent are switched as a pair by initItems, and bagScrollContent
        /// holds one BagItem row per prop.
        /// </summary>
        private GameObject contentParent;
        private GameObject emptyParent;
        private GameObject bagScrollContent;

        /// <summary>
        /// Detail panel widgets, rewritten on every accepted OnItemClickCB call.
        /// </summary>
        private Image DetailImageIcon;
        private Text DetailitemName;
        private Text DetailCount;
        private Text DetailCardInfo;
        private Text DetailCardSaleInfo;
        private Text DetailCardSaleValueText;

        /// <summary>
        /// bagItemList holds the BagItem components in the same order as items and as the scroll
        /// children; the highlight loop in OnItemClickCB walks it.
        /// </summary>
        private List<PackageProp> items = new List<PackageProp>();
        private List<BagItem> bagItemList = new List<BagItem>();

        //门票的兑换 url
        private string exchangeUrl = "/api/prop/pack/exchangeconfig";
        //金币转换的 url
        private string btnSlotUpgradeUrl = "/api/prop/slot/coin/upgrade";
        private GameObject cardParent;
        private GameObject slotParent;
        private GameObject jewelParent;
        private GameObject ticketParent;
        private GameObject btnMyRedeem;
        private GameObject BagPageParent;
        private GameObject btnSlotUpgrade;
        private GameObject DetailCardSaleInfoBG;

        /// <summary>
        /// Keyed by the numeric PropType, cleared and refilled on each price response, and read by
        /// OnItemClickCB to pick propExchange.
        /// </summary>
        private Dictionary<int, PropExchangeDiscount> propExchangeCache = new Dictionary<int, PropExchangeDiscount>();

        public static string prePath = "ui/bagPage/newIcon/";
        /// <summary>
        /// Indexed by the numeric PropType value, so valid values run from 0 to 12; an empty entry
        /// means no icon is loaded, and a larger value would throw an index error.
        /// </summary>
        public static string[] cardIconPath = new string[] { string.Empty, "tankuang_coins_al", "SlotsIcon_10", "tankuang_ticket_al", 
            "tankuang_jd_al", "tankuang_amazon_al", "tankuang_zuanshi_al", string.Empty, "SlotsIcon_100", "SlotsIcon_1000", "EXPIcon_3", "VIPIcon_3", string.Empty };
        /// <summary>
        /// Same indexing as cardIconPath; entries are language keys for
        /// LanguageController.GetString, and an empty entry leaves the usage text blank and logs an
        /// error.
        /// </summary>
        public static string[] cardDetailInfo = new string[] { string.Empty, string.Empty, "@itemDetailUseInfo_slot", "@itemDetailUseInfo_ticket",
               "@itemDetailUseInfo_jd", "@itemDetailUseInfo_amz", "@itemDetailUseInfo_jewel", "@itemDetailUseInfo_slot" ,"@itemDetailUseInfo_slot" , "@itemDetailUseInfo_slot" , string.Empty, string.Empty, string.Empty };

        /// <summary>
        /// Built in onEnter; Points, JDCard and AmazonCard share one group, and the three slot coin
        /// tiers share another.
        /// </summary>
        private Dictionary<PropType, GameObject> btnParent;
        /// <summary>
        /// Loaded on the first initItems call and then reused for every new row.
        /// </summary>
        private GameObject bagItemPrefab;

        private float lastInitTime;

        #region bagIcon
        //点击显示再显示   后面的只刷新数据
        private static bool isInBagPage = false;

        #endregion

        #endregion

        #region 函数
        #region 基础函数

        public BagPage() : base() { }
        /// <summary>
        /// 页面返回时调用接口
        /// </summary>
        /// <param name="prePageName"></param>
        public override void onBackPage(string prePageName)
        {
            // Coming back to this page from another one asks for fresh bag props so counts changed
            // elsewhere show up.
            Singleton<BagMgr>.instance.RequestGetPackagePropsRequest(null);
        }

        /// <summary>
        /// 每次页面显示时调用
        /// </summary>
        public override void onResume()
        {
        }

        /// <summary>
        /// 每次页面隐藏时调用
        /// </summary>
        public override void onPause()
        {
        }

        /// <summary>
        /// 页面删除时调用
        /// </summary>
        public override void onExit()
        {
            // The static flag must be cleared here, or a later onShow would skip changePage and
            // leave the bag screen hidden.
            lastInitTime = 0;

            isInBagPage = false;

            UnRegPageEvent("OpenSlot", OpenSlot);
            MgrSingleton<EventMgr>.instance.RemoveListener(GameEvent.GetPackagePropsRequest, OnGetPackagePropsRequest);
        }

        /// <summary>
        /// 页面创建时调用
        /// </summary>
        public override void onEnter()
        {
            // Marks the page as open so onShow only refreshes data instead of switching pages
            // again.
            isInBagPage = true;

            // Resetting the debounce time lets the first selection after creation go through even
            // if the same prop object is picked.
            lastOnItemClickCB = 0;

            RegClickEvent("btnReturn", OnCloseClick, 2);


            BagPageParent = getVarNode("BagPageParent");
            contentParent = getVarNode("contentParent");
            //默认值
            contentParent.SetActive(false);

            emptyParent = getVarNode("emptyParent");



            //门票充值隐藏
            if (Const.ChannelIsSuperGoal == false)
            {
                // Outside the SuperGoal channel the ticket top-up button follows slot
                // availability; inside that channel it keeps its prefab state.
                var btnTicketGetMore = getVarNode("btnTicketGetMore");
                if (btnTicketGetMore != null)
                {
                    btnTicketGetMore.SetActive(MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);
                }
            }

            bagScrollContent = getVarNode("BagScrollContent");

            btnMyRedeem = getVarNode("btnMyRedeem");
            btnSlotUpgrade = getVarNode("btnSlotUpgrade");

            DetailImageIcon = getVar<Image>("DetailImageIcon");
            DetailitemName = getVar<Text>("DetailitemName");
            DetailCount = getVar<Text>("DetailCount");
            DetailCardInfo = getVar<Text>("DetailCardInfo");
            //消耗金额显示
            DetailCardSaleInfo = getVar<Text>("DetailCardSaleInfo");
            DetailCardSaleInfoBG = getVarNode("DetailCardSaleInfoBG");
            DetailCardSaleValueText = getVar<Text>("DetailCardSaleValueText");

            cardParent = getVarNode("cardParent");
            slotParent = getVarNode("slotParent");
            jewelParent = getVarNode("jewelParent");
            ticketParent = getVarNode("ticketParent");

            // Maps each item type to its button group; a type missing here shows no button group.
            btnParent = new Dictionary<PropType, GameObject>()
            {
                { PropType.Points, cardParent },
                { PropType.JDCard, cardParent },
                { PropType.AmazonCard, cardParent },
                { PropType.SlotCoin, slotParent },
                { PropType.Ticket, ticketParent },
                { PropType.Jewels, jewelParent },
                { PropType.SlotCoin100, slotParent },
                { PropType.SlotCoin1000, slotParent },
            };

            RegClickEvent("btnCardSale", OnbtnCardSale, 2);
            RegClickEvent("btnCardUse", OnbtnCardUse, 2);

            RegClickEvent("btnSlotUse", OnbtnSlotUse, 2);
            RegClickEvent("btnSlotUpgrade", OnbtnSlotUpgrade, 2);

            RegClickEvent("btnJewelUse", OnbtnJewelUse, 2);
            RegClickEvent("btnJewelGetMore", OnbtnJewelGetMore, 2);

            RegClickEvent("btnTicketGetMore", OnbtnTicketGetMore, 2);
            RegClickEvent("btnTicketUse", OnbtnTicketUse, 2);

            RegClickEvent("btnMyRedeem", OnbtnMyRedeem, 2);

            RegPageEvent("OpenSlot", OpenSlot);
            RegPageEvent("HidePage", HidePage);
            RegPageEvent("ShowPage", ShowPage);
            RegPageEvent("RefreshBag", RefreshBag);

            // Each bag-props event starts a new price request, and its reply rebuilds the rows.
            MgrSingleton<EventMgr>.instance.AddListener(GameEvent.GetPackagePropsRequest, OnGetPackagePropsRequest);
        }

        public override bool OnKeyReturn()
        {
            OnCloseClick();
            return true;
        }


        public void RefreshBag(object[] msgParams)
        {
            // Page message hook; the refreshed list comes back through the bag-props event path.
            Singleton<BagMgr>.instance.RequestGetPackagePropsRequest(null);
        }

        private void HidePage(object[] msgParams)
        {
            // BagPageParent is only hidden or shown by these two hooks; the page and its listeners
            // stay alive in between.
            BagPageParent.SetActive(false);
        }

        private void ShowPage(object[] msgParams)
        {
            BagPageParent.SetActive(true);
        }

        #endregion
        #region 按钮函数
        private void ShowBtnParent(PropType type)
        {
            // Every group is hidden first so switching types never leaves two groups visible;
            // cardParent and slotParent appear more than once in Values and are just set inactive
            // again.
            foreach (var item in btnParent.Values)
            {
                item.SetActive(false);
            }
            GameObject parent;
            if (btnParent.TryGetValue(type, out parent))
            {
                parent.SetActive(true);
            }
        }


        #region 兑换

        private void OnbtnCardSale()
        {
            // The loading page stays up while WaitDate polls for propExchange; only the success
            // branch pops it, and on timeout nothing is opened.
            MgrSingleton<PageManager>.instance.PushLoadingPage(30f);

            //有数据
            StartCoroutine(WaitDate(10f, () => { return (propExchange != null); }, (bool bGet) =>
            {
                if (bGet)
                {
                    MgrSingleton<PageManager>.instance.PopLoadingPage();

                    RedeemConfigPage.ShowPage(curProp, propExchange, true);
                }
            }));

        }

        //等待数据不为空
        IEnumerator WaitDate(float time, Func<bool> dataGet, Action<bool> callback)
        {
            // Timeout is measured in real time from the start of the coroutine, while the pause
            // between polls uses WaitForSeconds.
            float curTime = Time.realtimeSinceStartup;

            // With a 0.3 second pause and a 10 second limit, about 34 polls pass before the time
            // check ends the loop, so the 1000-pass cap is only a bound.
            for (int i = 0; i < 1000; i++)
            {
                // The condition is tested before the first yield, so data already present fires
                // the callback at once, inside StartCoroutine.
                if (dataGet())
                {
                    callback(true);
                    CustomDebug.DebugLogFormat("--WaitForDataNotNull{0}", i);
                    break;
                }
                if (Time.realtimeSinceStartup - curTime > time)
                {
                    callback(false);
                    break;
                }
                CustomDebug.DebugLog("--WaitForDataNotNull");
                yield return new WaitForSeconds(0.3f);
            }
        }

        #endregion 兑换

        #region 使用

        //使用卡密
        private void OnbtnCardUse()
        {
            // Without a bound mail the mail page opens with this method as its callback, so the
            // redeem flow runs again once binding completes.
            var type = MgrSingleton<MailBindPageManager>.instance.GetEmailState();
            if (type != MailBindPageManager.BindState.Binded)
            {
                RedeemMailPage.ShowEmail(OnbtnCardUse);
                return;
            }

            // Passes false where OnbtnCardSale passes true, and does not wait for propExchange,
            // which is null when the selected type had no price entry.
            RedeemConfigPage.ShowPage(curProp, propExchange, false);
        }

        private void OnbtnSlotUse()
        {
            MgrSingleton<SlotMachineManager>.instance.GetSlotMachine("1.0.0", SlotMachineType.Other);
        }

        /// <summary>
        /// 金币转换
        /// </summary>
        private void OnbtnSlotUpgrade() {

            //最高档的金币不能再转换
            if (curProp.PropType == (int)PropType.SlotCoin1000) {
                return;
            }

            // Offers the whole amount of the selected coin for conversion; the reply comes back
            // through OnbtnSlotUpgradeCB.
            PromptBagSlotUpgradePage.ShowPage(this.OnbtnSlotUpgradeCB, curProp, curProp.PropAmount);
        }

        private void OnbtnSlotUpgradeCB(bool isOk) {
            if (isOk) {
                // Sends curProp as it is when the prompt closes, so the selection must not change
                // while the prompt is open.
                UpgradeSlotMachineCoinRequestRequest(curProp);
            }
        }

        private void OpenSlot(object[] msgParams)
        {
            // Creates the slot page from its prefab if needed, switches to it, and then tells it
            // to refresh its coins.
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<SlotMachinePage>("SlotMachinePage", true, true);
            MgrSingleton<PageManager>.instance.changePage("SlotMachinePage", true, true);
            MgrSingleton<PageManager>.instance.sendPageMessage("SlotMachinePage", "refreshSlotCoins");
        }

        //支付钻石
        private void OnbtnJewelUse()
        {
            MgrSingleton<MallManager>.instance.RequestCoupons();
        }

        //获取更多钻石
        private void OnbtnJewelGetMore()
        {
            CustomDebug.DebugLogFormat(" === 打开获取 钻石 界面  OnbtnJewelGetMore");
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<DiamondObtainPage>("DiamondObtainPage", true, true);
            MgrSingleton<PageManager>.instance.changePage("DiamondObtainPage", false, false);
        }

        /// <summary>
        /// 获取更多门票
        /// </summary>
        private void OnbtnTicketGetMore()
        {
            CustomDebug.DebugLog(" === 打开获取门票 界面 OnbtnTicketGetMore");
            // The static flag is set before the discount list request so the store page reads
            // false when it opens.
            StorePage.isCoinPanel = false;
            MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
        }

        /// <summary>
        /// 使用门票
        /// </summary>
        private void OnbtnTicketUse()
        {
            CustomDebug.DebugLog(string.Format(" === 使用门票 OnbtnTicketUse"));

            // Match type is set before the tournament request so it is already in place when the
            // list comes back.
            MgrSingleton<MatchPageManager>.instance.SetMatchType(MatchType.GiftTournament);
            MgrSingleton<TournamentManager>.instance.RequestGetTournaments();
        }

        
        /// <summary>
        /// 使用卡密
        /// </summary>
        private void OnbtnMyRedeem()
        {
            RedeemMailPage.ShowRedeemList();
        }
        #endregion




        #endregion
        #region 每项物品的点击

        private void initItems(List<PackageProp> items)
        {
            lastInitTime = Time.time;
            this.items = items;

            // Lazy load keeps the prefab for the page's lifetime.
            if (bagItemPrefab == null)
            {
                bagItemPrefab = DRAROVOResourceManager.loadResource<GameObject>("ui/BagPage/bagItem");
            }

            // Trims surplus rows from the end: with 5 rows and 3 items, end goes 3 then 4, so two
            // rows are removed.
            for (int i = bagScrollContent.transform.childCount, end = items.Count; end < i; end++)
            {
                Transform transform = bagScrollContent.transform.GetChild(bagScrollContent.transform.childCount - 1);
                // Detaching first makes childCount drop at once, because Destroy only takes effect
                // later; otherwise GetChild would return the same row again and the count checks
                // below would be off.
                transform.parent = null;
                GameObject.Destroy(transform.gameObject);
            }

            var lastOneSel = false;

            bagItemList.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                GameObject t = null;

                // A row is added whenever there are fewer rows than items, even if index i already
                // exists, so after pass i there are at least i+1 rows and GetChild(i) is always
                // valid. Example: 2 rows and 4 items add rows in passes 0 and 1.
                if (bagScrollContent.transform.childCount < items.Count)
                {
                    t = GameObject.Instantiate<GameObject>(bagItemPrefab);
                    common.addToParent(t.transform, bagScrollContent.transform);
                }

                Transform transform1 = bagScrollContent.transform.GetChild(i);

                t = transform1.gameObject;

                //强转
                var curItemData = (BagItem)t.GetComponent<BagItem>();

                bagItemList.Add(curItemData);

                curItemData.itemData = items[i];
                
                // Matching is by PropType, not by object, so a placeholder from SetDefaultSelect
                // or an upgrade reply finds the real row.
                if (curProp != null && curProp.PropType == curItemData.itemData.PropType)
                {
                    curItemData.ImageHightLight.gameObject.SetActive(true);

                    // Swaps the placeholder for the real item data, so later clicks and amounts
                    // use the server values.
                    curProp = curItemData.itemData;

                    lastOneSel = true;
                }
                else
                {
                    curItemData.ImageHightLight.gameObject.SetActive(false);
                }


                curItemData.OnClickCB = OnItemClickCB;

                curItemData.itemName.text = curItemData.itemData.Content;
                // Count text is the type's currency symbol followed by the raw amount, the same as
                // DetailCount.
                curItemData.itemCount.text = RedeemConfigPage.GetCurrencySymbol(curItemData.itemData.PropType) + curItemData.itemData.PropAmount;

                // PropType indexes cardIconPath directly; a type with an empty entry keeps the
                // prefab's sprite and only logs.
                if (items[i] != null && !string.IsNullOrEmpty(cardIconPath[items[i].PropType]))
                {
                    curItemData.ImageIcon.sprite = DRAROVOResourceManager.LoadAtlas(prePath + cardIconPath[items[i].PropType]);
                }
                else
                {
                    CustomDebug.DebugLogFormat("item[i] ==null  i:{0}", i);
                }
            }
            //刷新之前选中的Item显示

            if (items.Count == 0)
            {
                contentParent.SetActive(false);
                emptyParent.SetActive(true);
            }
            else
            {
                contentParent.SetActive(true);
                emptyParent.SetActive(false);

                //重新选中上一次选中项   上一次选中没了,就显示第一个
                if (curProp == null || !lastOneSel)
                {
                    // When the old selection is gone or none was set, the first row is selected.
                    OnItemClickCB(items[0]);
                }
                else
                {
                    OnItemClickCB( curProp);
                }
            }

        }

        //当前选择的
        private static PackageProp curProp;

        //封装 兑换 消息
        private PropExchangeDiscount propExchange;

        private float lastOnItemClickCB;
        private void OnItemClickCB(PackageProp prop)
        {
            //如果操作相同，并且小于 了限制时间  则 return
            if (curProp == prop && (Time.realtimeSinceStartup - lastOnItemClickCB) < 2f)
            {
                return;
            }

            lastOnItemClickCB = Time.realtimeSinceStartup;

            curProp = prop;

            CustomDebug.DebugLogFormat("itemType: {0}",prop.PropType);
            DetailitemName.text = prop.Content;
            DetailCount.text = RedeemConfigPage.GetCurrencySymbol(prop.PropType) + prop.PropAmount;

            getVarNode("DetailCardSaleImage").SetActive(false);

            // Price text is filled only for types in the exchange list. Any other type clears the
            // text, the background and the selected exchange data.
            if(propExchangeCache.ContainsKey((int)prop.PropType))
            {
                propExchange = propExchangeCache[(int)prop.PropType];

                //消耗金额显示  
                double minCost = propExchange.DiscountPrice != 0 ? propExchange.DiscountPrice : propExchange.NormalPrice;
                string extra = "";
                if (string.IsNullOrEmpty(propExchange.DiscountPercent))
                {
                    extra = string.Empty;
                }
                else
                {
                    // Placeholders are out of order on purpose of the template: percent first,
                    // then the localized extra word, then minCost and the coin word, giving a line
                    // like "+ 10% extra = 450 coins".
                    extra = string.Format("+ <color=#ffff00ff>{0}</color> {3} = {1} {2}", propExchange.DiscountPercent, minCost, LanguageController.GetString("@Coin"), LanguageController.GetString("@Extra"));
                }

                var propName = RedeemConfigPage.GetCurrencySymbol(prop.PropType);
                // The localized template gets the currency symbol, the normal price and the
                // optional extra part; an empty extra leaves only the normal price line.
                DetailCardSaleInfo.text = string.Format(LanguageController.GetString("@DetailCardSaleInfo"), propName, propExchange.NormalPrice, extra);

                DetailCardSaleInfoBG.SetActive(true);
            }
            else
            {
                propExchange = null;
                DetailCardSaleInfo.text = string.Empty;
                DetailCardSaleInfoBG.SetActive(false);
            }

            #region 按钮状态
            //根据类型显示不同的按钮布局
            ShowBtnParent((PropType)prop.PropType);

            //我的兑换
            if ((PropType)prop.PropType == PropType.AmazonCard
                || (PropType)prop.PropType == PropType.JDCard)
            {
                // The type check after the cache step takes precedence: only AmazonCard and JDCard
                // keep the price line and show its background, even when the cache had no entry
                // and the text is empty. propExchange keeps its cached value for other types, so
                // the sale flow can still use it.
                btnMyRedeem.SetActive(true);
                DetailCardSaleInfoBG.SetActive(true);
            }
            else
            {
                btnMyRedeem.SetActive(false);
                DetailCardSaleInfo.text = string.Empty;
                DetailCardSaleInfoBG.SetActive(false);

            }
            //--金币转换
            btnSlotUpgrade.GetComponent<Button>().interactable = prop.PropType != (int)PropType.SlotCoin1000;
            #endregion

            //图片替换
            if (!string.IsNullOrEmpty(cardIconPath[prop.PropType]))
            {
                // A type with an empty icon entry keeps whatever sprite the detail image showed
                // before.
                DetailImageIcon.sprite = DRAROVOResourceManager.LoadAtlas(prePath + cardIconPath[prop.PropType]);
            }

            // Highlight follows PropType, so exactly the rows with the selected type are lit.
            for (int i = 0; i < bagItemList.Count; i++)
            {
                if (bagItemList[i].itemData.PropType == prop.PropType)
                {
                    bagItemList[i].ImageHightLight.gameObject.SetActive(true);
                }
                else
                {
                    bagItemList[i].ImageHightLight.gameObject.SetActive(false);
                }
            }

            //怎样使用说明
            DetailCardInfo.text = string.Empty;
            // Usage text is cleared first so a type without a key never shows the previous type's
            // text.
            if (!string.IsNullOrEmpty(cardDetailInfo[prop.PropType]))
            {
                var tips = LanguageController.GetString(cardDetailInfo[prop.PropType]);
                DetailCardInfo.text = tips;
            }
            else
            {
                CustomDebug.DebugLogErrorFormat("cardDetailInfo Description:{0}", prop.Description);
            }
        }

        #endregion

        #region 页面相关

        private void OnCloseClick()
        {
            // Runs the exit cleanup before leaving, which clears isInBagPage so a later show
            // switches pages again.
            onExit();
            MgrSingleton<PageManager>.instance.BackPage(true);
        }

        internal static void show(PropType propType = PropType.NULL)
        {
            // The bag request runs before SetDefaultSelect, but onShow only runs when that request
            // completes, so the default selection is in place when rows are built.
            Singleton<BagMgr>.instance.RequestGetPackagePropsRequest(new Action(onShow));

            if (propType != PropType.NULL)
            {
                SetDefaultSelect(propType);
            }
        }

        public static void SetDefaultSelect(PropType propType)
        {
            // A placeholder holding only the type; initItems replaces it with the real item of
            // that type, or selects the first row if none exists.
            curProp = new PackageProp();
            curProp.PropType = (int)propType;
        }

        private static void onShow()
        {
            // Creates the page from its prefab if needed; the returned instance starts the price
            // request.
            BagPage bagPage = MgrSingleton<PageManager>.instance.CreatePageByPrefab<BagPage>("BagPage", true, true);

            if(isInBagPage == false)
            {
                // Skipped while the bag page is already open, so a second show only refreshes its
                // data.
                MgrSingleton<PageManager>.instance.changePage("BagPage", false, true);
            }

            bagPage.GetPackPropsDiscountRequestRequest();
        }

        #endregion
        #region 请求回掉
        //背包请求更新完毕    更新界面数据
        public void OnGetPackagePropsRequest(GameEvent ge, EventParameter parameter)
        {
            // Every bag-props event fetches prices again before rebuilding, so rows and prices are
            // refreshed together.
            GetPackPropsDiscountRequestRequest();
        }

        /// <summary>
        /// 需要兑换来的请求
        /// //物品 和 兑换数据 都会刷新
        /// </summary>
        public void GetPackPropsDiscountRequestRequest(PackageProp prop = null)
        {
            // Paired with PopLoadingPage in the success callback.
            MgrSingleton<PageManager>.instance.PushLoadingPage(30f);

            LanguageType languageType = MgrSingleton<LanguageController>.instance.GetLanguageType();

            // PropType 0 is sent in the request, and the language decides the text fields in the
            // reply.
            GetPackPropsDiscountRequest rp = new GetPackPropsDiscountRequest
            {
                ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                PropType = 0,
                Language = languageType
            };

            // The request is packed into an envelope and posted as bytes; errors and timeouts go
            // to the HttpsUtil handlers, not to this page.
            byte[] sendMsg = HttpsUtil.PackEvenlope(rp);

            UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl + exchangeUrl, sendMsg, HttpsUtil.HEARD_HTTPS,
                new EventHandlerHTTPBytes(GetPackPropsDiscountRequestCallback),
                HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }

        private void GetPackPropsDiscountRequestCallback(byte[] data, string transactionId)
        {
            // The loading page is popped before parsing, so a null reply still removes it.
            MgrSingleton<PageManager>.instance.PopLoadingPage();

            GetPackPropsDiscountResponse response = ProtobufConvert.DeserializeObjectByte<GetPackPropsDiscountResponse>(data, false);

            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of GetPackPropsDiscountRequest is null.", DateTime.Now);
                return;
            }

            //当前的背包push过了 兑换列表
            propExchangeCache.Clear();
            // The cache is cleared before filling; a null reply returns earlier and keeps the old
            // prices and rows. A duplicate PropType in one reply makes Add throw and stops before
            // initItems.
            foreach (var item in response.PropsDiscount)
            {
                CustomDebug.DebugLogFormat("PropName:{0}  propType:{1}  PropAmount{2}", item.Description, item.PropType, item.DiscountPercent);
                propExchangeCache.Add(item.PropType, item); //换成字典 方便取出 背包物品是其子集
            }

            //刷新物品点击 效果--只用一次
            initItems(Singleton<BagMgr>.instance.items);

        }

        public void UpgradeSlotMachineCoinRequestRequest(PackageProp prop = null) {

            // Paired with PopLoadingPage in UpgradeSlotMachineCoinRequestCallback.
            MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
            
            LanguageType languageType = MgrSingleton<LanguageController>.instance.GetLanguageType();
            UpgradeSlotMachineCoinRequest rp = new UpgradeSlotMachineCoinRequest
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID, //UserID
                MachineID = 0, 
                SourcePropType = prop.PropType, //UpgradeType
                SourcePropAmount = (long)prop.PropAmount //消耗掉的道具数量
            };

            //判断是 10万和1000万
            if (prop.PropType == (int)PropType.SlotCoin)
            {
                // Target is the next tier up: SlotCoin goes to SlotCoin100 and SlotCoin100 to
                // SlotCoin1000; any other source leaves TargetPropType at its default.
                rp.TargetPropType = (int)PropType.SlotCoin100; //转换后 道具
            }
            else if (prop.PropType == (int)PropType.SlotCoin100)
            {
                rp.TargetPropType = (int)PropType.SlotCoin1000; //转换后 道具
            }

            byte[] sendMsg = HttpsUtil.PackEvenlope(rp);

            // Posted like the price request; errors and timeouts go to the HttpsUtil handlers.
            UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl + btnSlotUpgradeUrl, sendMsg, HttpsUtil.HEARD_HTTPS,
                new EventHandlerHTTPBytes(UpgradeSlotMachineCoinRequestCallback),
                HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut, 0);
        }

        private void UpgradeSlotMachineCoinRequestCallback(byte[] data, string transactionId)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();

            UpgradeSlotMachineCoinResponse response = ProtobufConvert.DeserializeObjectByte<UpgradeSlotMachineCoinResponse>(data, false);

            if (response == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of UpgradeSlotMachineCoinRequest is null.", DateTime.Now);
                return;
            }

            CustomDebug.DebugLogErrorFormat("TargetPropAmount:{0} ", response.TargetPropAmount);

            //修改当前选中的
            curProp = new PackageProp();
            // Placeholder for the target tier, so the next row build selects the upgraded coin
            // instead of the source tier.
            curProp.PropType = response.TargetPropType;

            //重新请求数据
            Singleton<BagMgr>.instance.RequestGetPackagePropsRequest(null);

            // Success text takes the target amount from the reply.
            PromptSuccessPage.ShowPage(string.Format(LanguageController.GetString("@bagSlotUpSucc"), response.TargetPropAmount), null);
        }

        /// <summary>
        /// 请求的错误处理
        /// </summary>
        public static void OnHTTPError(string error, HTTPRequest request)
        {
            // Static forwarders keep the same signatures as HttpsUtil's handlers.
            HttpsUtil.OnHTTPError(error, request);
        }

        /// <summary>
        /// 请求的超时处理
        /// </summary>
        public static void OnHTTPTimeOut(HTTPRequest request)
        {
            HttpsUtil.OnHTTPTimeOut(request);
        }

        public static void CancelCallback()
        {
        }

        public static void ResendCallback()
        {
        }

        #endregion
        #endregion
    }
}
