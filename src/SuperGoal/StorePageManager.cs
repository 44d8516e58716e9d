using System;
using System.Collections.Generic;
using UnityEngine;
using Soomla.Store;
using DRAROVO.GoalOn.Frontend.Protocol;
using Newtonsoft.Json;
using static SuperGoal.CustomDebug;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class StorePageManager : MgrSingleton<StorePageManager>
    {
        bool isQuickPurchase;
        long PromotionID;
        long PromotionRechargeItemID;
        long MissionID;
        int vipActivityID;
        public MerchantType mMerchantType;

        public List<UserMerchantInventoryItem> merchantInventoryItems;

        #region public function
        public void SetPurchaseParameter(bool value, long promotionID = 0, long itemID = 0, long missionID = 0)
        {
            isQuickPurchase = value;
            PromotionID = promotionID;
            PromotionRechargeItemID = itemID;
            MissionID = missionID;
        }

        public void SetPurchaseVipActivityParameter(bool quickPurchase, int activityID = 0)
        {
            isQuickPurchase = quickPurchase;
            vipActivityID = activityID;
        }

        public void OnReceieveDeliverMerchantTransactionResponse(DeliverMerchantTransactionResponse response)
        {

            DebugLog("onReceieveGetMerchantInventoryResponse 接收服务器返回的订单信息");
            if (response.ErrorCode == MerchantErrorCode.None)
            {
                DebugLog("onReceieveGetMerchantInventoryResponse 接收服务器返回的订单信息  成功！！！");
                DebugLogFormat("[StorePageManager] isQuickPurchase = {0}", isQuickPurchase);
                if (isQuickPurchase)
                {
                    MgrSingleton<PageManager>.instance.sendPageMessage("PromotionPage", "claimChristmasGift");
                    MgrSingleton<PageManager>.instance.sendPageMessage("ChristmasGiftPackage", "claimChristmasGift");
                    #region vip account

                    DebugLogFormat("updating vip account 1 [StorePageManager - Merchant response] [level = {0}, credit = {1}, maxCredit = {2}, minCredit = {3}, maxRecharge = {4}, minRecharge = {5}, rouletteLevel = {6}]", response.VipAccount.VipLevel, response.VipAccount.VipCredit, response.VipAccount.MaxVipCredit, response.VipAccount.MinVipCredit, response.VipAccount.MaxRechargeAmount, response.VipAccount.MinRechargeAmount, response.VipAccount.RouletteLevel);

                    MgrSingleton<DRAROVOVipModuleManager>.instance.SetUserVipAccount(response.VipAccount);

                    #endregion
                }
                else
                {
                    if (MgrSingleton<DRAROVOStorePageManager>.instance.QuickBuyCoin)
                    {
                        string text = string.Empty;
                        foreach (DiscountItem item in MgrSingleton<DRAROVOStorePageManager>.instance.DiscountItemList)
                        {
                            if (response.ItemID == item.MerchantItemID)
                            {
                                text = string.Format("{0}\n{1}", string.Format(LanguageController.GetString("@buyCoinSuccess"), response.Coins), LanguageController.GetString("@canBuyTicket"));

                                break;
                            }
                        }

                        PromptSuccessPage.ShowPage(text, delegate ()
                        {
                            MgrSingleton<PageManager>.instance.sendPageMessage("BuyCoinPage", "closePage", null);
                        });
                    }
                    else
                    {                      
                        #region vip account

                        DebugLogFormat("updating vip account 2 [StorePageManager - Merchant response] [level = {0}, credit = {1}, maxCredit = {2}, minCredit = {3}, maxRecharge = {4}, minRecharge = {5}, rouletteLevel = {6}]", response.VipAccount.VipLevel, response.VipAccount.VipCredit, response.VipAccount.MaxVipCredit, response.VipAccount.MinVipCredit, response.VipAccount.MaxRechargeAmount, response.VipAccount.MinRechargeAmount, response.VipAccount.RouletteLevel);

                        MgrSingleton<DRAROVOVipModuleManager>.instance.SetUserVipAccount(response.VipAccount);

                        #endregion
                    }
                    RequestGetDiscounList();
                }
            }
            else
            {
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode);
            }

        }

        public void RequestGetDiscounList()
        {
            MerchantType merchantType = MerchantType.AppleStore;
#if UNITY_ANDROID
            merchantType = MerchantType.GooglePlay;
#endif
            GetDiscounListRequest request = new GetDiscounListRequest
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
                MerchantType = merchantType
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization");
        }
        public void RequestGetMerchantInventory()
        {
            MerchantType merchantType = MerchantType.AppleStore;
#if UNITY_ANDROID
            merchantType = MerchantType.GooglePlay;
#endif
            var request = new GetMerchantInventoryRequest
            {
                MerchantType = merchantType
            };
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization");
        }

        public void HandleGetMerchantInventoryResponse(GetMerchantInventoryResponse response)
        {
            MgrSingleton<DRAROVOStorePageManager>.instance.UpdateGetMerchantInventoryResponse(response);
        }

        public void HandleGetDiscounResponse(GetDiscounResponse response)
        {
            MgrSingleton<DRAROVOStorePageManager>.instance.UpdateGetDiscoun(response);
        }


        public string curOperationID;
        public string curItemId;

        public void MakeOperationID(string itemId)
        {
            MgrSingleton<PaymentManager>.instance.Initialize();
            curItemId = itemId;
            curOperationID = Guid.NewGuid().ToString();
        }
        #endregion
        #region private function

        public void HandleMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
        {
            DebugLog("需要给服务器发收据！！");

            string payloadToken = string.Empty;
            if (extra.ContainsKey("signature"))
                payloadToken = extra["signature"];

            string purchasedToken = string.Empty;
            if (extra.ContainsKey("originalJson"))
            {
                //Json原文要解析出payload同时还有purchaseToken字段，payload == signature还不知道为什么
                JSONObject dri = new JSONObject(extra["originalJson"]);
                if (dri.HasField("purchaseToken"))
                {
                    purchasedToken = dri["purchaseToken"].str;
                }
            }

            //transaction_id 是android的 orderId字段，是transaction——id
            string transactionID = string.Empty;
            if (extra.ContainsKey("orderId"))
            {
                transactionID = extra["orderId"];
            }
            if (transactionID == string.Empty)
            {
                // 订单号为空以后 用purchasedToken代替订单号， 不然后台会发现空统一订单号多次！！！

                transactionID = purchasedToken;
            }
            DebugLogFormat("itemID is: {0}; purchasedReceipt is: {1}; merchantType is: {2}; payloadToken is: {3}; transactionID is: {4}; purchasedToken is: {5};", pvi.ItemId, JsonConvert.SerializeObject(extra), MerchantType.GooglePlay, payloadToken, transactionID, purchasedToken);
            var response = new DeliverMerchantTransactionRequest
            {
                ItemID = pvi.ItemId,
                PurchasedReceipt = JsonConvert.SerializeObject(extra),
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                OperationID = curOperationID,
                PromotionID = PromotionID,
                PromotionRechargeItemID = PromotionRechargeItemID,
                MissionID = MissionID,
                VipActivityID = vipActivityID
            };
#if UNITY_IOS
            response.MerchantType = MerchantType.AppleStore;
            response.TransactionID = payload;
            response.PurchasedToken = pvi.ItemId;
            response.PayloadToken = payload;
#elif UNITY_ANDROID
            response.MerchantType = MerchantType.GooglePlay;
            response.TransactionID = transactionID;
            response.PurchasedToken = purchasedToken;
            response.PayloadToken = payloadToken;
#endif
            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(response, "authorization");

            // AF
            AppsFlyer.trackEvent("af_purchase_success", "success");
            MgrSingleton<PageManager>.instance.PopLoadingPage();
        }

        public void sendMerchantOperationLog(int opType)
        {
            DebugLog(" 发送充值行为！！");
            MerchantOperation mo = new MerchantOperation
            {
                OperationID = curOperationID, //guid  points to the transaction of the order
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                MerchantID = 0, //商家编号
                MerchantItemID = curItemId, //商品编号
                OperationType = opType
            };


            var request = new MerchantOperationLogRequest
            {
                UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Operation = mo,
            };

            MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization");
        }
        #endregion
    }

}
