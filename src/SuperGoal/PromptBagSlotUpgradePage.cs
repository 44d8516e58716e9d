/*
 * Confirmation dialog for converting bag cards. ShowPage creates and pushes the page, then stores
 * the result callback and fills in the message, which relies on onEnter having already bound the
 * text and item widgets. Confirm and cancel pass true or false to the callback, then scale the
 * panel down and pop the page after a short delay.
 */
using System;
using DG.Tweening;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	public class PromptBagSlotUpgradePage : BasePage
	{
		private Text promptTxt;
		private Text promptTxt1;
		private BagItem bagItemLeft;
		private BagItem bagItemRight;

		private Action<bool> closeCB;

		public override void onEnter()
		{
			RegClickEvent("onConfirm", onConfirm);
			RegClickEvent("onCancel", OnCloseClick);
			promptTxt = this.getVar<Text>("promptTitile");
			promptTxt1 = this.getVar<Text>("promptTxt-1");
			bagItemLeft = this.getVar<BagItem>("bagItemLeft");
			bagItemRight = this.getVar<BagItem>("bagItemRight");
		}

		public override void onExit()
		{
			base.onExit();
		}

		public void SetMessage(PackageProp prop, double coinCount)
		{
			// temp is 100 by default and 1000 for prop type 8, so the first prompt is formatted
			// with 10 and 100, or with 100 and 1000.
			var temp = 100;
			if (prop.PropType == 8)
			{
				temp = 1000;
			}

			bagItemLeft.itemCount.text = coinCount.ToString();
			// The cast applies to coinCount before integer division, so the right item shows the
			// truncated tenth: 25 shows as 2.
			bagItemRight.itemCount.text = ((int)coinCount / 10).ToString();
			promptTxt.text = string.Format(LanguageController.GetString("@slotUpgradePrompt1"),
				temp / 10, temp);
			promptTxt1.text = string.Format(LanguageController.GetString("@slotUpgradePrompt2"),
				bagItemRight.itemCount.text, temp);
			// Only prop types 2 and 8 change icons: type 2 pairs with the type 8 icon, and type 8
			// pairs with index 9. Other types leave both icons as they were.
			if (prop.PropType == 2)
			{
				bagItemLeft.ImageIcon.sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[prop.PropType]);
				bagItemRight.ImageIcon.sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[8]);
			}
			else if (prop.PropType == 8)
			{
				bagItemLeft.ImageIcon.sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[prop.PropType]);
				bagItemRight.ImageIcon.sprite = DRAROVOResourceManager.LoadAtlas(BagPage.prePath + BagPage.cardIconPath[9]);
			}

			// Confirm is enabled only with at least 10 of the prop.
			getVarNode("onConfirm").GetComponent<Button>().interactable =
				prop.PropAmount >= 10;
		}

		public void setCloseCB(Action<bool> cb)
		{
			closeCB = cb;
		}

		public static void ShowPage(Action<bool> cb, PackageProp prop, double coinCount)
		{
			var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<PromptBagSlotUpgradePage>("PromptBagSlotUpgradePage");
			MgrSingleton<PageManager>.instance.pushPage("PromptBagSlotUpgradePage");
			page.setCloseCB(cb);
			page.SetMessage(prop, coinCount);
		}

		private void OnCloseClick()
		{
			if (closeCB != null)
			{
				closeCB(false);
			}

			playCloseAnim();
		}

		private void playCloseAnim()
		{
			// The 0.35 s pop delay outlasts the 0.3 s scale-down tween, so the panel shrinks fully
			// before the page is removed.
			MgrSingleton<PageManager>.instance.DelayCall(
				delegate() { CloseThisPage(); },
				0.35f );
			var temp1 = getVarNode("PromptSuccessPagePanel");
			temp1.transform.localScale = Vector3.one;
			temp1.transform.DOScale(0, 0.3f).SetEase(Ease.InQuad);
		}

		private void CloseThisPage()
		{
			onExit();
			MgrSingleton<PageManager>.instance.popPage(mPageName);
		}

		private void onConfirm()
		{
			if (closeCB != null)
			{
				closeCB(true);
			}

			playCloseAnim();
		}
	}
}
