/*
 * Draws one redeemable coupon tile and starts a redeem attempt from it. SetCoupon must be called
 * before onEnter, because entering reads the coupon's name, jewel cost, remaining amount and prop
 * type to fill the labels, icon and sold-out marker. A redeem attempt records the coupon with
 * MallManager and requests email binding info when the state is not Binded. It then either
 * refreshes the RedeemPage or shows a not-enough-diamonds prompt. Page refresh messages addressed
 * to this page reload the coupon from MallManager's list by ID and redraw it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class RedeemItemContent : BasePage
    {
        CouponTemplate curCoupon;
        float curCouponAmount;
        Text curRedeemAmount;
        GameObject curItem;
        public static string prePath = "ui/bagPage/iconRedeem/";

        public RedeemItemContent()
        {
        }

        public void SetCoupon(CouponTemplate coupon)
        {
            curCoupon = coupon;
        }

        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
            curRedeemAmount = getVar<Text>("amountText");
            RefreshData();
        }

        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, OnReceiveMessage);
        }

        void RefreshData()
        {
            // Negative stock is clamped to zero so it is reported as sold out, e.g. an amount of
            // -3 shows x0 with the soldOut node active.
            curCouponAmount = (float)curCoupon.Amount;
            if (curCouponAmount < 0)
            {
                curCouponAmount = 0;
            }

            common.setTextLabel(this, new Dictionary<string, string>() {
                {"redeemDescription", curCoupon.Name},
                {"redeemCoins", curCoupon.Jewel.ToString("#,##0")},
                {"redeemCoinsDisable", curCoupon.Jewel.ToString("#,##0")}
            });

            // The icon file name comes from BagPage.cardIconPath indexed by the coupon's prop
            // type, appended to prePath.
            getVar<Image>("icon").sprite = DRAROVOResourceManager.LoadAtlas(prePath + BagPage.cardIconPath[curCoupon.PropType]);
            getVar<Image>("icon").SetNativeSize();
            if (curCouponAmount == 0)
            {
                curRedeemAmount.text = "x0";
                getVarNode("soldOut").SetActive(true);
            }
            else
            {
                curRedeemAmount.text = "x" + curCouponAmount;
                getVarNode("soldOut").SetActive(false);
            }
        }

        public override void onFunction(string name)
        {
            // Only the onRedeem function updates the current redeem coupon; the binding check and
            // diamond comparison below run for any function name, against whichever coupon
            // MallManager holds.
            if (name == "onRedeem")
            {
                MgrSingleton<MallManager>.instance.SetCurrentRedeemCoupon(curCoupon);
            }

            MailBindPageManager.BindState state = MgrSingleton<MailBindPageManager>.instance.GetEmailState();
            if (MailBindPageManager.BindState.Binded != state)
            {
                MgrSingleton<MailBindPageManager>.instance.RequestEmailBindingInfo();
            }

            // Whether the player has enough is judged on DisplayDiamondCount, while the shortfall
            // in the prompt below is computed from BagMgr's diamond count.
            double curJewelCount = MgrSingleton<DRAROVOAccountManager>.instance.DisplayDiamondCount;
            double needJewelCount = MgrSingleton<MallManager>.instance.CurrentChooseRedeemCoupon.Jewel;
            if (curJewelCount >= needJewelCount)
            {
                MgrSingleton<PageManager>.instance.refreshPage("RedeemPage", "refreshEmailBindingState");
            }
            else
            {
                // The shortfall fills the localized message: needing 500 with 320 diamonds in the
                // bag gives 180.
                string str = string.Format(LanguageController.GetString("@NotEnoughDiamend!"), needJewelCount - Singleton<BagMgr>.instance.GetDiamendCount());
                // Of the two callbacks passed last, one pops the prompt page and the other opens
                // the diamond page.
                MgrSingleton<PageManager>.instance.PushGeneralPromptPage(PromptType.CLOSE_CONFIRM, str, "@winByRankTournament", 0f,
                    "@cancel", "@GetMoreJewelPrompt", true, null, ()=> 
                    {
                        MgrSingleton<PageManager>.instance.popPage("PromptPage");
                    }, ()=> 
                    {
                        OnbtnJewelGetMore();
                    });                
            }
        }
        
        void OnbtnJewelGetMore()
        {
            //获取钻石界面
            CustomDebug.DebugLogFormat(" === 打开获取 钻石 界面  OnbtnJewelGetMore", new object[0]);
            // The page is created from its prefab before changePage switches to it.
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<DiamondObtainPage>("DiamondObtainPage", true, true);
            MgrSingleton<PageManager>.instance.changePage("DiamondObtainPage", false, false);
        }

        public void OnReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg == eUIMessage.UMSG_PAGE_REFRESH)
            {
                // Messages need at least two entries: the target page name first, then a command
                // string.
                if (msgParams != null && msgParams.Length > 1)
                {
                    string pageName = msgParams[0] as string;
                    string param = msgParams[1] as string;
                    if (!string.IsNullOrEmpty(pageName) && pageName == mPageName)
                    {
                        if (param == "refreshData")
                        {
                            //根据返回的消息刷新
                            for (int i = 0; i < MgrSingleton<MallManager>.instance.Coupons.Count; i++)
                            {
                                if (curCoupon.ID == MgrSingleton<MallManager>.instance.Coupons[i].ID)
                                {
                                    curCoupon = MgrSingleton<MallManager>.instance.Coupons[i];
                                }
                            }

                            RefreshData();
                        }
                        else if (param == "exit")
                        {
                            this.onExit();
                        }
                    }
                }
            }
        }
    }

}
