using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using SuperGoal;
using DRAROVO.GoalOn.Frontend;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class VipCreditObtainPage : BasePage
	{
		public override void onInit()
		{
			RegClickEvent("onClose", OnClose);
			RegClickEvent("onMoreBenefit", OnMoreBenefit);
			RegClickEvent("onGetCredit", OnGetCredit);

			RegPageEvent("handleVipActivity", HandleVipActivity);
			base.onInit();
		}

		public override void onEnter()
		{
			base.onEnter();
		}

		public override void onExit()
		{
			MgrSingleton<DRAROVOVipModuleManager>.instance.VipStartPosition = VipStartPosition.None;
			UnRegClickAllEvent();
			UnRegPageAllEvent();
			base.onExit();
		}

		private void OnMoreBenefit()
		{
			MgrSingleton<PageManager>.instance.CreatePageByPrefab<DetailedVipBenefitPage>("DetailedVipBenefitPage");
			MgrSingleton<PageManager>.instance.pushPage("DetailedVipBenefitPage");
		}

		private void OnGetCredit()
		{
			var merchant_Type = MerchantType.GooglePlay;

#if UNITY_IOS
			merchant_Type = MerchantType.AppleStore;
#endif
			MgrSingleton<DRAROVOVipModuleManager>.instance.VipStartPosition = VipStartPosition.VipCreditObtainPage;
			MgrSingleton<VipModuleManager>.instance.RequestForVipActivityInfo((int)merchant_Type);
		}

		private void OnClose()
		{
			ClosePage();
		}

		private void HandleVipActivity(params object[] mParams)
		{
			CustomDebug.DebugLog("handling vip activity in vip credit obtain page");
			if (MgrSingleton<DRAROVOVipModuleManager>.instance.HasVipActivity)
			{
				MgrSingleton<PageManager>.instance.CreatePageByPrefab<VipActivityPage>("VipActivityPage");
				MgrSingleton<PageManager>.instance.pushPage("VipActivityPage");
				ClosePage();
				return;
			}
			MgrSingleton<StorePageManager>.instance.RequestGetDiscounList();
		}

		private void ClosePage()
		{
			MgrSingleton<PageManager>.instance.popPage(mPageName);
		}
	}
}
