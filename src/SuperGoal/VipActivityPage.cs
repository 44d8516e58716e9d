/*
 * Shows the VIP activity offer and starts its store purchase. onEnter fetches the UI nodes, picks
 * one activity from the VIP module manager's list, and fills either the non-VIP panel (VIP level 0
 * or below) or the VIP panel from it. Buying marks a payment in progress, records the activity ID
 * and an operation ID with the store page manager, and hands the item ID to Soomla's
 * StoreInventory. onExit clears that purchase state again and unregisters every handler.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class VipActivityPage : BasePage
    {
        #region Ui Element
        private GameObject vipProdObj;

        private GameObject nonVipProdObj;

        private Text vipGoldCountTxt;

        private Text vipExpValTxt;

        private Text vipDiscountValTxt;

        private Text nonVipGoldPriceInfoTxt;

        private Text buyProdPriceTxt;

        private Text vipHintTxt;
        #endregion

        private List<VipActivity> curVipActivities;

        private VipActivity curVipActivity;

        /// <summary>
        /// Activity ID sent along with a purchase; it is 0 when no activity is selected.
        /// </summary>
        private int VipActivitID { get { return curVipActivity == null ? 0 : curVipActivity.ActivityID; } }

        public override void onInit()
        {
            // Every handler registered here is removed in onExit by UnRegClickAllEvent and
            // UnRegPageAllEvent.
            RegClickEvent("onClose", OnClose);

            RegClickEvent("onBuy", OnBuy);

            RegClickEvent("onMoreBenefit", OnMoreBenefits);

            // The "closePage" page event closes this page whatever its parameters are.
            RegPageEvent("closePage", DoClosePage);
        }

        public override void onEnter()
        {
            // The UI references must be fetched and InitFields must pick the activity before
            // DisplayVipActivityInfo reads both.
            InitUIElems();

            InitFields();

            DisplayVipActivityInfo();

            base.onEnter();
        }

        public override void onExit()
        {
            // Clears the purchase context that BuyItem set, so it does not outlive this page
            // whether or not the purchase finished.
            MgrSingleton<StorePageManager>.instance.SetPurchaseVipActivityParameter(false, 0);

            MgrSingleton<DRAROVOStorePageManager>.instance.isPayIng = false;

            UnRegClickAllEvent();

            UnRegPageAllEvent();

            onDestroy();

            base.onExit();
        }

        #region Init Methods
        private void InitFields()
        {
            curVipActivities = MgrSingleton<DRAROVOVipModuleManager>.instance.CurrentVipActivities;

            // A null or empty list leaves no activity. With one entry, it is used for everyone.
            // With two or more, users at VIP level 0 or below get index 0 and VIP users get index
            // 1; for example, a level 3 user with three activities sees the second. Entries after
            // index 1 are never chosen.
            if (curVipActivities != null && curVipActivities.Count > 0)
            {
                if (curVipActivities.Count == 1)
                {
                    curVipActivity = curVipActivities[0];
                }
                else if (curVipActivities.Count > 1)
                {
                    if (MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipLevel <= 0)
                    {
                        curVipActivity = curVipActivities[0];
                    }
                    else
                    {
                        curVipActivity = curVipActivities[1];
                    }
                }
            }
            else
            {
                curVipActivity = null;
            }
        }

        private void InitUIElems()
        {
            // page const objects
            vipProdObj = getVarNode("VipProduct");
            nonVipProdObj = getVarNode("NonVipProduct");
            // Both panels start hidden, and DisplayVipActivityInfo turns exactly one of them back
            // on.
            vipProdObj.SetActive(false);
            nonVipProdObj.SetActive(false);
            vipGoldCountTxt = getVar<Text>("GoldCount");
            vipExpValTxt = getVar<Text>("VipExpValue");
            vipDiscountValTxt = getVar<Text>("DiscountValue");
            nonVipGoldPriceInfoTxt = getVar<Text>("GoldPriceInfo");
            buyProdPriceTxt = getVar<Text>("ProductPrice");
            vipHintTxt = getVar<Text>("HintTxt1");
        }
        #endregion

        #region Display Vip Activity Info
        private void DisplayVipActivityInfo()
        {
            if (MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipLevel <= 0)
            {
                nonVipProdObj.SetActive(true);
                if (curVipActivity != null)
                    nonVipGoldPriceInfoTxt.text = string.Format("{0} {1} {2}", 
                        ((int)(curVipActivity.RewardPoints + curVipActivity.MerchantOriginalPoints)).ToString("#,##0"), 
                        LanguageController.GetString("@for"), 
                        LanguageController.GetStoreData(curVipActivity.MerchantItemID));
                else
                    nonVipGoldPriceInfoTxt.text = string.Empty;

                vipHintTxt.text = LanguageController.GetString("@vipActivityHint");
                vipHintTxt.alignment = TextAnchor.MiddleCenter;
                vipHintTxt.lineSpacing = 1f;

                buyProdPriceTxt.text = LanguageController.GetString("@unlockTxt");
            }
            else
            {
                vipProdObj.SetActive(true);
                buyProdPriceTxt.text = LanguageController.GetString("@upgradeLevelBtn");
                vipHintTxt.text = LanguageController.GetString("@vipBenefitContent");
                vipHintTxt.alignment = TextAnchor.MiddleLeft;
                vipHintTxt.lineSpacing = 1f;
                if (curVipActivity != null)
                {
                    vipGoldCountTxt.text = ((int)(curVipActivity.RewardPoints + curVipActivity.MerchantOriginalPoints)).ToString("#,##0");
                    vipExpValTxt.text = ((int)(curVipActivity.MerchantCredit)).ToString("#,##0");
                    // "p0" multiplies by 100 and rounds to a whole percent, so 0.2 shows as 20
                    // with the culture's percent sign, followed on a new line by "@moreTxt".
                    vipDiscountValTxt.text = string.Format("{0}\n{1}", curVipActivity.MerchantCreditPercent.ToString("p0"), LanguageController.GetString("@moreTxt"));
                }
                else
                {
                    vipGoldCountTxt.text = string.Empty;
                    vipExpValTxt.text = string.Empty;
                    vipDiscountValTxt.text = string.Empty;
                }
            }
        }
        #endregion

        #region UiEvent Handlers
        private void OnClose()
        {
            // This page is popped first; the info page is then created and pushed only for VIP
            // users while HasVipActivity holds.
            ClosePage();
            if(MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipLevel > 0 && MgrSingleton<DRAROVOVipModuleManager>.instance.HasVipActivity)
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<UserVipInfoPage>("UserVipInfoPage");
                MgrSingleton<PageManager>.instance.pushPage("UserVipInfoPage");
            }
        }

        private void OnBuy()
        {
            // Without a selected activity or a non-empty item ID, no purchase starts and only an
            // error is logged.
            if (curVipActivity != null && !string.IsNullOrEmpty(curVipActivity.MerchantItemID))
                BuyItem(curVipActivity.MerchantItemID);
            else
                CustomDebug.DebugLogError("current buying item is not available");
        }

        private void OnMoreBenefits()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<DetailedVipBenefitPage>("DetailedVipBenefitPage");
            MgrSingleton<PageManager>.instance.pushPage("DetailedVipBenefitPage");
        }

        private void DoClosePage(object[] mParams)
        {
            ClosePage();
        }
        #endregion

        #region Buy Item
        private void BuyItem(string itemId)
        {
            // All of the purchase context is set before StoreInventory.BuyItem starts the
            // purchase.
            MgrSingleton<DRAROVOStorePageManager>.instance.isPayIng = true;
            MgrSingleton<StorePageManager>.instance.SetPurchaseVipActivityParameter(true, VipActivitID);
            MgrSingleton<StorePageManager>.instance.MakeOperationID(itemId);
            MgrSingleton<StorePageManager>.instance.sendMerchantOperationLog(1);
            Soomla.Store.StoreInventory.BuyItem(itemId);
        }
        #endregion

        #region Close Page
        private void ClosePage()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
        #endregion
    }
}
