/*
 * Drives a dialog where the player picks how many units of a bag item to redeem or exchange, then
 * posts one of two protobuf requests. ShowPage creates and pushes the page, sets the redeemCoin
 * mode and calls SetProp, which loads the item and calls refreshAmounts to fill the texts. The
 * dec, add and max buttons move curAmount between 1 and maxAmount and redraw. Confirm either sends
 * the exchange request directly or, in the other mode, first checks for a bound email and then
 * sends the redeem request. Each success callback reloads the same item from the returned package
 * or closes the page, and tells the bag page to refresh.
 */
using Ucss;
using System;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DRAROVO;
using DRAROVO.GoalOn.Frontend.Protocol;
using DG.Tweening;
using XLua;

namespace SuperGoal
{
    [Hotfix]
    public class RedeemConfigPage : BasePage
    //兑奖配置页面
    {
        Text msgText;
        Image DetailImageIcon;
        Text DetailitemName;
        Text DetailCount;
        Text DetailCount1;
        Text txtPercent;
        Text txtDespersed;
        Text DetailCardInfo;
        Text DetailCardSaleInfo;
        Text txtTitle;

        /// <summary>
        /// Units chosen by the player; the buttons keep it between 1 and maxAmount, and it is sent
        /// as Denomination.
        /// </summary>
        double curAmount = 1.0f;
        /// <summary>
        /// Upper bound for curAmount, set by SetProp to the item's PropAmount.
        /// </summary>
        double maxAmount = 10;
        string currencySymbol = string.Empty;
        private string NewRedeemCouponRequestUrl = "/api/prop/mall/coupon/redeem";
        string ExchangeCouponRequestUrl = "/api/prop/mall/coupon/exchange";
        GameObject cardParent;
        GameObject slotParent;
        GameObject jewelParent;
        GameObject ticketParent;

        GameObject btnMyRedeem;
        /// <summary>
        /// Set only in the redeemCoin branch of refreshAmounts; the exchange request and its
        /// success text multiply it by curAmount.
        /// </summary>
        double finalPrice;//卡片兑换的时候，默认是普通价，如果有折扣则选择折扣价

        public override void onEnter()
        {
            RegClickEvent("onConfirm", OnCloseClick, 2f);
            DetailImageIcon = getVar<Image>("DetailImageIcon");
            DetailitemName = getVar<Text>("DetailitemName");
            DetailCount = getVar<Text>("DetailCount");
            DetailCount1 = getVar<Text>("DetailCount1");
            txtPercent = getVar<Text>("txtPercent");
            txtDespersed = getVar<Text>("txtDespersed");
            txtTitle = getVar<Text>("txtTitle");

            RegClickEvent("btnDec", btnDec, 0f);
            RegClickEvent("btnAdd", btnAdd, 0f);
            RegClickEvent("btnMax", btnMax, 2f);
            RegClickEvent("btnComfirm", btnComfirm, 2f);
            RegClickEvent("btnCancel", btnCancel, 2f);
            RegClickEvent("onClose", onClose, 2f);

            var state = MgrSingleton<MailBindPageManager>.instance.GetEmailState();
            if(state != MailBindPageManager.BindState.Binded)
            {
                //请求一下 用于本界面兑换卡券时判断是否已经绑定邮箱
                MgrSingleton<MailBindPageManager>.instance.RequestEmailBindingInfo();
            }
        }
        /// <summary>
        /// Rewrites the title, unit line, total line and counter from curAmount, maxAmount and the
        /// mode. The redeemCoin branch reads curPropExchange, so SetProp must have stored it first.
        /// </summary>
        void refreshAmounts()
        {
            if (!redeemCoin)
            {
                txtTitle.text = LanguageController.GetString("@Withdraw");
                DetailCount1.text = string.Format(LanguageController.GetString("@ReDeemCoin1"), maxAmount);
                txtDespersed.text = string.Format(LanguageController.GetString("@ReDeemCoin2"), currencySymbol, curAmount);
            }
            else
            {
                txtTitle.text = LanguageController.GetString("@Exchange");
                // A zero DiscountPrice falls back to NormalPrice: DiscountPrice 0 and NormalPrice
                // 50 give finalPrice 50, so 3 units cost 150.
                finalPrice = curPropExchange.DiscountPrice != 0 ? curPropExchange.DiscountPrice : curPropExchange.NormalPrice;
				string strDiscountPercent;
                // With no discount percent the total line gets no suffix; otherwise it gets "+ p =
                // total" plus the coin label, e.g. "+ p = 150" for curAmount 3 and finalPrice 50.
                if(string.IsNullOrEmpty( curPropExchange.DiscountPercent))
                {
					strDiscountPercent = string.Empty;
					
				}else{
					strDiscountPercent =string.Format("+ {0} = {1} {2}", curPropExchange.DiscountPercent,curAmount * finalPrice,LanguageController.GetString("@Coin"));	
				}
                //以一张充值卡为单位
				DetailCount1.text = string.Format(LanguageController.GetString("@ReDeemCash1") + " {3}", currencySymbol,1, curPropExchange.NormalPrice, LanguageController.GetString("@Coin"));
                
                // The base amount uses NormalPrice even when a discount exists; the discounted
                // total appears only inside strDiscountPercent.
                txtDespersed.text = string.Format(LanguageController.GetString("@ReDeemCash2"), curAmount * curPropExchange.NormalPrice, strDiscountPercent);
            }
            // The counter reads "3/10" for curAmount 3 and maxAmount 10.
            txtPercent.text = string.Format("{0}/{1}", curAmount, maxAmount);
        }
        public override bool OnKeyReturn()
        {
            OnCloseClick();
            return true;
        }
        void btnDec()
        {
            curAmount--;
            // Clamps at 1 so a request never asks for zero units.
            if (curAmount < 1.0f) curAmount = 1.0f;
            refreshAmounts();
        }
        void btnAdd()
        {
            curAmount++;
            // Clamps to maxAmount: with maxAmount 10, pressing add at 10 leaves it at 10.
            if (curAmount > maxAmount) curAmount = maxAmount;
            refreshAmounts();
        }
        void btnMax()
        {
            curAmount = maxAmount;
            refreshAmounts();
        }
        void btnComfirm()
        {
            // redeemCoin mode posts the exchange request without an email check; the other mode
            // needs a bound email, and if none is bound it opens RedeemMailPage, passing OnConfirm
            // to it.
            if(redeemCoin)
            {
                OnConfirmRedeemCoin();
            }
            else
            {
                var state = MgrSingleton<MailBindPageManager>.instance.GetEmailState();
                if(state != MailBindPageManager.BindState.Binded)
                {
                    RedeemMailPage.ShowEmail(OnConfirm);
                }else{
                    OnConfirm();
                }
            }
            
        }

        void OnConfirmRedeemCoin()
        {
            ExchangeCouponRequestRequest(curProp);
        }
        void OnConfirm()
        {
            //方法说明 赠送卡卷
			NewRedeemCouponRequestRequest(curProp);
        }
        /// <summary>
        /// 如果不是充值卡，返回空字符串。这里用充值卡代表 gift自身的freecard
        /// </summary>
        public static string GetCurrencySymbol(int propType)
        {
            // Types 5 and 4 map to these symbols; every other type gives an empty prefix, so
            // amounts show without a symbol.
            if (propType == 5)
            {
                return "$";
            }
            else if (propType == 4)
            {
                return "￥";
            }
            return string.Empty;
        }

        PackageProp curProp;
        void btnCancel()
        {
            OnCloseClick();
        }
        void onClose()
        {
            OnCloseClick();
        }
        public override void onExit()
        {
            base.onExit();
        }
        //显示信息
        public void SetProp(PackageProp prop,PropExchangeDiscount propExchange,bool redeemCoin)
        {
            // Stores the item and discount data that refreshAmounts and both requests read later.
            // The redeemCoin parameter is not stored here, so ShowPage assigns the field before
            // calling.
            curProp = prop;
            curPropExchange = propExchange;
            currencySymbol = GetCurrencySymbol(prop.PropType);
            // Icon paths are indexed by PropType; an empty path leaves the current sprite in
            // place.
            if (!string.IsNullOrEmpty(BagPage.cardIconPath[prop.PropType]))
            {
                DetailImageIcon.sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[prop.PropType]);
            }
            DetailitemName.text = prop.Content;
            DetailCount.text = string.Format("{0}{1}", currencySymbol, prop.PropAmount);
            // Overwritten by refreshAmounts below, which sets DetailCount1 in both modes.
            DetailCount1.text = DetailCount.text;
            // Each call, including the one after a successful request, resets the count to 1 and
            // the ceiling to the item's current PropAmount.
            curAmount = 1;
            maxAmount = prop.PropAmount;

            refreshAmounts();
        }
        /// <summary>
        /// Invoked once in CloseThisPage, before onExit and the page pop.
        /// </summary>
        Action closeCB;
        public void setCloseCB(Action cb)
        {
            closeCB = cb;
        }

        PropExchangeDiscount curPropExchange; 
        bool redeemCoin;
        //传入参数用来判断是否是从兑换进入
        public static void ShowPage(PackageProp prop, PropExchangeDiscount propExchange, bool redeemCoin) 
        {
            var p = MgrSingleton<PageManager>.instance.CreatePageByPrefab<RedeemConfigPage>("RedeemConfigPage", false, true);
            // Assigned before SetProp because refreshAmounts reads this field to choose its
            // branch.
            p.redeemCoin = redeemCoin;
            MgrSingleton<PageManager>.instance.pushPage("RedeemConfigPage");
            p.SetProp(prop, propExchange, redeemCoin);
        }
        void OnCloseClick()
        {
            // The 0.35 s delay outlasts the 0.3 s shrink tween below, so the page is popped after
            // the background reaches zero scale; the scale is reset to one first so the tween
            // always starts from full size.
            MgrSingleton<PageManager>.instance.DelayCall(CloseThisPage, 0.35f);
            GameObject obj1 = getVarNode("RawBackground");
            obj1.transform.localScale = Vector3.one;
            obj1.transform.DOScale(0.0f, 0.3f).SetEase(Ease.InQuad);
        }
        void CloseThisPage()
        {
            if (closeCB != null)
            {
                closeCB();
            }
            onExit();
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
		#region network

        public void NewRedeemCouponRequestRequest(PackageProp prop)
		{
			//向服务器发起赠送请求
			LanguageType lang = MgrSingleton<LanguageController>.instance.GetLanguageType();
			// Denomination carries the chosen unit count; unlike the exchange request, no price is
			// sent on this path.
			var request = new NewRedeemCouponRequest() {
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Denomination = curAmount,
				PropType = prop.PropType,
				Language = lang,
			};
			byte[] postData = HttpsUtil.PackEvenlope(request);

			var url = HttpsUtil.PreUrl + NewRedeemCouponRequestUrl;
			UCSS.HTTP.PostBytesDetail(url,postData,HttpsUtil.HEARD_HTTPS,NewRedeemCouponRequestCallback,HttpsUtil.OnHTTPError,HttpsUtil.OnHTTPTimeOut,0);
		}
		private void NewRedeemCouponRequestCallback(byte[] data, string transactionId)
		{
			// A null result is only logged, and the page stays open unchanged.
			var serverPackage = ProtobufConvert.DeserializeObjectByte<NewRedeemCouponResponse>(data, false);
            if (null == serverPackage)
            {
                CustomDebug.DebugLogErrorFormat("{0} - response of NewRedeemCouponRequest is null.   ", DateTime.Now);
                return;
            }
			// Any code other than success is only logged; the page stays open with its current
			// amounts.
			if (serverPackage.ErrorCode != NewRedeemCouponErrorCode.Redeem_Success)
            {
				CustomDebug.DebugLogErrorFormat(" responseErrorCode:    {0}", serverPackage.ErrorCode.ToString());
            }
            else
            {
				var strTempGiftHint = LanguageController.GetString("@collectSuccessHint");
				string mailText = string.Format("{0}\n Email:{1}", strTempGiftHint, MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email); 
				PromptSuccessPage.ShowPage(mailText, null);

				// Finds the item of the same type in the returned package; if several match, the
				// last one wins. If none match the page is popped, otherwise SetProp redraws it
				// with the new amount.
				int propType = curProp.PropType;
				curProp = null;
				for (int i = 0; i < serverPackage.Package.Count; i++)
				{
					//根据prop类型 找到对应的物品
					if (propType == serverPackage.Package[i].PropType)
					{
						curProp = serverPackage.Package[i];
					}
				}
				if (null == curProp)
					MgrSingleton<PageManager>.instance.popPage(mPageName);
				else
					SetProp(curProp, curPropExchange, redeemCoin);
                // Tells the bag page to reload and applies the account data returned by the
                // server.
                MgrSingleton<PageManager>.instance.sendPageMessage("BagPage", "RefreshBag");
                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(serverPackage.Account);
            }
		}

        public void ExchangeCouponRequestRequest(PackageProp prop)
        {
			//获得当前传入的语言
			LanguageType lang = MgrSingleton<LanguageController>.instance.GetLanguageType();
			var request = new ExchangeCouponRequest() {
				UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID,
				Denomination = curAmount,
				PropType = prop.PropType,
				Language = lang,
                Price = (curAmount * finalPrice),
			};
            byte[] postData = HttpsUtil.PackEvenlope(request);
			var url = HttpsUtil.PreUrl + ExchangeCouponRequestUrl;
			UCSS.HTTP.PostBytesDetail(url,postData,HttpsUtil.HEARD_HTTPS,ExchangeCouponRequestCallback,HttpsUtil.OnHTTPError,HttpsUtil.OnHTTPTimeOut,0);
        }
		private void ExchangeCouponRequestCallback(byte[] data, string transactionId)
		{
			var serverPackage = ProtobufConvert.DeserializeObjectByte<ExchangeCouponResponse>(data, false);
			if (null == serverPackage)
			{
				CustomDebug.DebugLogErrorFormat("{0} - response of ExchangeCouponRequest is null.   ", DateTime.Now);
				return;
			}
			if (serverPackage.ErrorCode != ExchangeCouponErrorCode.Exchange_Success)
			{
				CustomDebug.DebugLogErrorFormat(" responseErrorCode:    {0}", serverPackage.ErrorCode.ToString());
			}
			else
			{
				// The success text receives the symbol joined to the count, e.g. "$3", and the
				// coin cost curAmount * finalPrice.
				string mailText = string.Format(LanguageController.GetString("@RedeemCoinSuccessHint"), currencySymbol + curAmount.ToString(), curAmount * finalPrice); 
				PromptSuccessPage.ShowPage(mailText, null);

                // Same lookup as in the redeem callback: the last matching type is reloaded, or
                // the page is popped when nothing matches.
                int propType = curProp.PropType;
				curProp = null;
				for (int i = 0; i < serverPackage.Package.Count; i++)
				{
					//根据prop类型 找到对应的物品
					if (propType == serverPackage.Package[i].PropType)
					{
						curProp = serverPackage.Package[i];
					}
				}
				if (null == curProp)
					MgrSingleton<PageManager>.instance.popPage(mPageName);
				else
					SetProp(curProp, curPropExchange, redeemCoin);
                MgrSingleton<PageManager>.instance.sendPageMessage("BagPage", "RefreshBag");
                MgrSingleton<DRAROVOAccountManager>.instance.SetAccount(serverPackage.Account);
            }
		}

		#endregion
    }
}
