/*
 * Drives the store screen, which has a coin tab built from the merchant inventory and a ticket tab
 * built from an HTTP ticket-template request. onEnter hides or adjusts other pages, binds UI nodes
 * and starts the ticket request. It then builds the pay items at once, while ticket rows appear
 * only when the response reaches GetTicketTemplateRequestCallback. Buying coins goes through
 * BuyItem. Buying tickets checks the balance, asks for confirmation and keeps the chosen template
 * in BuyConfirmTicket until BuyConfirm runs.
 */
using Ucss;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using static SuperGoal.CustomDebug;
using XLua;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class StorePage : BasePage
    {
        /// <summary>
        /// Read by onEnter to pick the starting tab and set back to true in onExit, so setting it
        /// to false affects only the next entry.
        /// </summary>
        public static bool isCoinPanel = true;

        /// <summary>
        /// Relative path that GetTicketTemplateRequestRequest appends to HttpsUtil.PreUrl.
        /// </summary>
        string GetTicketTemplateRequestUrl = "/api/prop/ticket/templates";

        private DiscountItem firstChargeItem;

        private List<DiscountItem> rewardItemList;         //除首充外的倒计时折扣礼包列表
        private List<Text> countDownTextList;                  //所有类型的倒计时文本列表
        private List<DiscountItem> countDownItemList;      //所有类型的倒计时礼包列表
        private float timer;

        private List<string> paymentAmountList;
        private Toggle ToggleCoin;
        private Toggle ToggleTicket;

        private GameObject ticketItemTemp;
        private GameObject ticketParent;

        private GameObject payItemTemp;
        private GameObject payParent;

        public Text textVipTier { get; private set; }
        
        public Text vipExpBotton { get; private set; }

        TicketTemplate BuyConfirmTicket;

        public StorePage() : base()
        {
           
        }

        public override void onEnter()
        {
            // Must run before LoadPayItems at the end of this method, which reads
            // discountItemArray by index.
            MgrSingleton<DRAROVOStorePageManager>.instance.MakeDiscountItemArray();

            // Each page change here is reversed in onExit or CloseThisPage.
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "hideGlow");
            MgrSingleton<PageManager>.instance.refreshPage("SignUpTournamentPage", "hideContainer");
            MgrSingleton<PageManager>.instance.sendPageMessage("KeepJumpEntryPage", "showParentPage", false);
            MgrSingleton<PageManager>.instance.sendPageMessage("BagPage", "HidePage");
            MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "displayPage", false);

            RegPageEvent("PopLoadingPage", delegate (object[] args)
            {
                MgrSingleton<PageManager>.instance.PopLoadingPage();
            });

            RegPageEvent("closePage", ClosePage);
            RegPageEvent("RefreshStoreData", RefreshStoreData);

            RegClickEvent("onBack", ClosePage, 2f);

            ToggleCoin = getVar<Toggle>("ToggleCoin");
            ToggleTicket = getVar<Toggle>("ToggleTicket");


            textVipTier = getVar<Text>("textVipTier");
            vipExpBotton = getVar<Text>("vipExpBotton");


            ticketItemTemp = getVarNode("ticketItemTemp");
            ticketParent = getVarNode("ticketParent");

            payItemTemp = getVarNode("payItemTemp");
            payParent = getVarNode("payParent");

            // Outside the SuperGoal channel, the tab bar is shown only when slots are available.
            if (Const.ChannelIsSuperGoal == false)
            {
                GameObject slotTab = getVarNode("PanelToggle");
                if (slotTab != null)
                {
                    slotTab.SetActive(MgrSingleton<GeneralDataManager>.instance.IsSlotAvailable);
                }
            }

            // Reset on every entry, so state from an earlier visit is not carried over.
            MgrSingleton<DRAROVOStorePageManager>.instance.IsInStorePage = true;
            timer = 0f;
            paymentAmountList = new List<string>();
            countDownTextList = new List<Text>();
            countDownItemList = new List<DiscountItem>();

            // Asynchronous: ticket rows are added later by the callback, after the pay items below
            // are already built.
            GetTicketTemplateRequestRequest();
            if (isCoinPanel)
            {
                ToggleCoin.isOn = true;
            }
            else
            {
                ToggleTicket.isOn = true;
            }

            vipExpBotton.text = MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipAccount.VipCredit.ToString();
            textVipTier.text = MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipAccount.VipLevel.ToString();
            LoadPayItems();
        }

        private void OnApplicationFocus()
        {
        }
        

        public override void onExit()
        {
            // Restores the coin tab as the default for the next entry.
            isCoinPanel = true;
            MgrSingleton<DRAROVOStorePageManager>.instance.IsInStorePage = false;
            MgrSingleton<PageManager>.instance.refreshPage("JackpotCollectPage", "showGlow");

            UnRegPageEvent("PopLoadingPage", null);
            UnRegPageEvent("closePage", null);
            UnRegPageEvent("RefreshStoreData", null);

            MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "displayPage", true);
        }

        public void BuyItem(string itemId)
        {
            // Must come first, because sendMerchantOperationLog sends curOperationID and
            // curItemId, which this call sets.
            MgrSingleton<StorePageManager>.instance.MakeOperationID(itemId);
            MgrSingleton<StorePageManager>.instance.sendMerchantOperationLog((int)MerchantOperationType.MerchantOperationType_Click);

            // Starts the store purchase; on the Soomla market purchase path, HandleMarketPurchase
            // sends the receipt to the server.
            Soomla.Store.StoreInventory.BuyItem(itemId);
        }

        void CloseThisPage()
        {
            // Undoes the changes onEnter made to BagPage, KeepJumpEntryPage and
            // SignUpTournamentPage, and clears the store flag.
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            MgrSingleton<DRAROVOStorePageManager>.instance.IsInStorePage = false;
            MgrSingleton<PageManager>.instance.sendPageMessage("BagPage", "ShowPage");
            MgrSingleton<PageManager>.instance.sendPageMessage("KeepJumpEntryPage", "showParentPage", true);
            MgrSingleton<PageManager>.instance.refreshPage("SignUpTournamentPage", "showContainer");
            MgrSingleton<PageManager>.instance.sendPageMessage("TaskPage", "displayPage");
        }
        private void ClosePage(object[] args)
        {
            ClosePage();
        }

        void ClosePage()
        {
            // Scale is set to 1 before tweening to 0 over 0.3 seconds. The page is popped after
            // 0.35 seconds, so the animation ends before the page goes.
            GameObject bg = getVarNode("bg");
            bg.transform.localScale = new Vector3(1f, 1f, 1f);
            bg.transform.DOScale(0f, 0.3f).SetEase(Ease.InQuad);
            MgrSingleton<PageManager>.instance.DelayCall(CloseThisPage, 0.35f);
        }

        private void RefreshStoreData(object[] args)
        {
            // Only logs; the store is not rebuilt when this event fires.
            DebugLog("  --  In StorePage RefreshStoreData");

        }
        private void LoadPayItems()
        {
            // Height grows by one template height per row, for example 4 rows with a 120-unit
            // template give 480. The container's sizeDelta is then set to that height with zero
            // width.
            float totalHeight = 0;
            RectTransform itemSize = payItemTemp.GetComponent<RectTransform>();
            for (int i = 0; i < MgrSingleton<DRAROVOStorePageManager>.instance.MerchantInventoryItemList.Count; i++)
            {
                MerchantInventoryItem item = MgrSingleton<DRAROVOStorePageManager>.instance.MerchantInventoryItemList[i];
                GameObject tmp = GameObject.Instantiate(payItemTemp);
                totalHeight += itemSize.rect.size.y;
                tmp.SetActive(true);
                common.addToParent(tmp.transform, payParent.transform);

                PayItem itemCompo = tmp.GetComponent<PayItem>();
                DiscountItem discountItemLocal = null;
                // Inventory and discounts are paired by index. With 5 inventory items and 3
                // discounts, rows 3 and 4 get a null discount.
                if (i < MgrSingleton<DRAROVOStorePageManager>.instance.discountItemArray.Length)
                    discountItemLocal = MgrSingleton<DRAROVOStorePageManager>.instance.discountItemArray[i];
                itemCompo.buttonCB = new Action<DRAROVO.GoalOn.Frontend.Protocol.MerchantInventoryItem>(OnClickPayItem);
                itemCompo.setData(item, discountItemLocal);
            }
            payParent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, totalHeight);
        }

        void OnClickPayItem(DRAROVO.GoalOn.Frontend.Protocol.MerchantInventoryItem t)
        {
            DebugLog("----------------OnClickPayItem ");
            BuyItem(t.ItemID);
        }

        public void GetTicketTemplateRequestRequest()
        {
            LanguageType _language_type = MgrSingleton<LanguageController>.instance.GetLanguageType();

            GetTicketTemplateRequest mGetTicketTemplateRequest = new GetTicketTemplateRequest
            {
                ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Language = _language_type,
            };
            // Packs the request into an envelope and posts it. Success goes to
            // GetTicketTemplateRequestCallback, while errors and timeouts go to HttpsUtil's
            // handlers.
            byte[] data = HttpsUtil.PackEvenlope(mGetTicketTemplateRequest);
            UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl + GetTicketTemplateRequestUrl, data, HttpsUtil.HEARD_HTTPS, GetTicketTemplateRequestCallback, HttpsUtil.OnHTTPError, HttpsUtil.OnHTTPTimeOut);
        }


        private void GetTicketTemplateRequestCallback(byte[] data, string transactionId)
        {
            GetTicketTemplateResponse response = ProtobufConvert.DeserializeObjectByte<GetTicketTemplateResponse>(data);
            // On a null decode the list is left empty and nothing else shows the failure.
            if (response == null)
            {
                DebugLogErrorFormat("{0} - response of GetTicketTemplateRequest is null.   ", DateTime.Now);
                return;
            }

            // Same height summing as LoadPayItems, applied to the ticket container.
            float totalHeight = 0;
            RectTransform itemSize = ticketItemTemp.GetComponent<RectTransform>();
            for (int i = 0; i < response.Templates.Count; i++)
            {
                TicketTemplate item = response.Templates[i];
                GameObject tmp = GameObject.Instantiate(ticketItemTemp);
                tmp.SetActive(true);
                common.addToParent(tmp.transform, ticketParent.transform);
                totalHeight += itemSize.rect.size.y;
                TicketItem itemCompo = tmp.GetComponent<TicketItem>();
                itemCompo.setData(item);
                itemCompo.OnClickCB = new Action<TicketTemplate>(OnClickTicketItem);
                DebugLogFormat("Content {0}  Denomination {1}   Description {2}   DiscountPercent{3}   DiscountPrice{4}   ExtraTicket{5}  NormalPrice  {6}   PricePerTicket {7}  IconID {8} ", item.Content, item.Denomination, item.Description, item.DiscountPercent, item.DiscountPrice, item.ExtraTicket, item.NormalPrice, item.PricePerTicket, item.IconID);
            }
            ticketParent.GetComponent<RectTransform>().sizeDelta = new Vector2(0, totalHeight);
        }

        void OnClickTicketItem(TicketTemplate t)
        {
            // A positive discount price wins. With DiscountPrice 0 and NormalPrice 50, the check
            // uses 50.
            double buyAmount = t.DiscountPrice > 0 ? t.DiscountPrice : t.NormalPrice;
            if (MgrSingleton<DRAROVOAccountManager>.instance.DisplayAccountBalance < buyAmount)
            {
                // When the balance is too low, a recharge prompt is shown, and the given action
                // switches to the coin tab.
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(
                  PromptType.PROMPT_NO_TITLE
                  , string.Empty
                  , "@entryFeeCoinNotEnough"
                  , 0f
                  , "@recharge"
                  , "@cancel"
                  , true
                  , null
                  , () =>
                   {
                       ToggleCoin.isOn = true;
                   });
            }
            else
            {
                // Stored here because BuyConfirm only gets a bool and needs to know which template
                // was chosen.
                BuyConfirmTicket = t;
                // The price is cast to int for display, so 49.9 is shown as 49.
                PromptConfirmBuyPage.ShowPage(BuyConfirm, t.Denomination, (int)buyAmount);
            }
        }


        void BuyConfirm(bool isOk)
        {
            // Nothing is sent when the player cancels. BuyConfirmTicket keeps the last chosen
            // template until the next confirmed choice replaces it.
            if (isOk)
            {
                MgrSingleton<TicketManager>.instance.BuyTicketRequestRequest(BuyConfirmTicket);
            }
        }

    }
}
