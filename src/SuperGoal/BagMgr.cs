using System;
using System.Collections.Generic;
using Ucss;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using XLua;

namespace SuperGoal
{
    [Hotfix]
    public class BagMgr : Singleton<BagMgr>
    {

        public List<DRAROVO.GoalOn.Frontend.Protocol.PackageProp> items =new List<DRAROVO.GoalOn.Frontend.Protocol.PackageProp>();
        public double DiscountPoints=0;
        public double Points=0;
        public string PriceItemID;
        bool isGetPackageProps;
        public double GetDiamendCount()
        {
            double count = 0;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].PropType == 6)
                {
                    count = items[i].PropAmount;
                    break;
                }
            }
            return count;
        }

        #region get recommend shop info
        public void GetRecommendRecharge()
        {
            DRAROVO.GoalOn.Frontend.Protocol.MerchantType cur_merchant = DRAROVO.GoalOn.Frontend.Protocol.MerchantType.GooglePlay;
#if UNITY_IPHONE  || UNITY_IOS
         cur_merchant =DRAROVO.GoalOn.Frontend.Protocol.MerchantType.AppleStore;
#elif UNITY_ANDROID
            cur_merchant = DRAROVO.GoalOn.Frontend.Protocol.MerchantType.GooglePlay;
#elif UNITY_WEBGL
        cur_merchant =DRAROVO.GoalOn.Frontend.Protocol.MerchantType.AppleStore;
#endif
            DRAROVO.GoalOn.Frontend.Protocol.GetRecommendedRechargeRequest requestBody = new DRAROVO.GoalOn.Frontend.Protocol.GetRecommendedRechargeRequest
            {
                ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                MerchantID = (int)cur_merchant,
            };

            var data = HttpsUtil.PackEvenlope(requestBody);
            UCSS.HTTP.PostBytesDetail(HttpsUtil.GetRecommendRechargeUrl, data, HttpsUtil.HEARD_HTTPS, GetRecommendRechargeCallback, OnHTTPError, OnHTTPTimeOut);
        }
        private void GetRecommendRechargeCallback(byte[] data, string transactionId)
        {
            DRAROVO.GoalOn.Frontend.Protocol.GetRecommendedRechargeResponse respond = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetRecommendedRechargeResponse>(data);

            if (respond != null)
            {
                DiscountPoints = respond.DiscountPoints;
                Points = respond.Points;
                PriceItemID = respond.MerchantItemID;

                CustomDebug.DebugLogFormat("DiscountPoints: {0} - Points: {1} - PriceItemID:{2}", DiscountPoints, Points, PriceItemID);
                MgrSingleton<PageManager>.instance.sendPageMessage("RouletteResultPage", "showProductInfo");
            }
            else
            {
                CustomDebug.DebugLogError("response of GetRecommendedRechargeResponse is null");
                MgrSingleton<PageManager>.instance.sendPageMessage("RouletteResultPage", "hideProductInfoObj");
            }
        }

        public static void OnHTTPError(string error, HTTPRequest request)
        {
            MgrSingleton<PageManager>.instance.sendPageMessage("RouletteResultPage", "hideProductInfoObj");
            HttpsUtil.OnHTTPError(error, request);
        }

        public static void OnHTTPTimeOut(HTTPRequest request)
        {
            MgrSingleton<PageManager>.instance.sendPageMessage("RouletteResultPage", "hideProductInfoObj");
            HttpsUtil.OnHTTPTimeOut(request);
        }

        #endregion

        static string propsUrl = "/api/prop/pack/props";
        Action RequestGetPackagePropsRequestCallback;
        public void RequestGetPackagePropsRequest( Action cb=null)
        {
            RequestGetPackagePropsRequestCallback = cb;
            MgrSingleton<PageManager>.instance.PushLoadingPage(30);
            var language = MgrSingleton<LanguageController>.instance.GetLanguageType();
            int languageID =(int)MgrSingleton<LanguageController>.instance.CurrentLanguage;

            DRAROVO.GoalOn.Frontend.Protocol.GetPackagePropsRequest requestBody = new DRAROVO.GoalOn.Frontend.Protocol.GetPackagePropsRequest
            {
                ClientID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
                Language = language,
            };

            var data = HttpsUtil.PackEvenlope(requestBody);
            UCSS.HTTP.PostBytesDetail(HttpsUtil.PreUrl + propsUrl, data, HttpsUtil.HEARD_HTTPS, GetPackagePropsRequestCallback, OnHTTPError, OnHTTPTimeOut);
        }
        private void GetPackagePropsRequestCallback(byte[] data, string transactionId)
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();

            DRAROVO.GoalOn.Frontend.Protocol.GetPackagePropsResponse respond = ProtobufConvert.DeserializeObjectByte<DRAROVO.GoalOn.Frontend.Protocol.GetPackagePropsResponse>(data);

            if (respond == null)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of GetPackagePropsRequestCallback is null.", DateTime.Now);
                return;
            }

            List<DRAROVO.GoalOn.Frontend.Protocol.PackageProp> itemList = new List<DRAROVO.GoalOn.Frontend.Protocol.PackageProp>();
            itemList.Clear();
            foreach (var item in respond.Props)
            {
                CustomDebug.DebugLogFormat("PropName:{0}  propType:{1}  PropAmount{2}", item.PropName, item.PropType, item.PropAmount);
                itemList.Add(item);
            }
            Singleton<BagMgr>.instance.items = itemList;
            MgrSingleton<EventMgr>.instance.TriggerEvent(GameEvent.GetPackagePropsRequest, new EventParameter());
            if (RequestGetPackagePropsRequestCallback != null)
                RequestGetPackagePropsRequestCallback();
            MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "bindingSuccess");
        }
    }
}
