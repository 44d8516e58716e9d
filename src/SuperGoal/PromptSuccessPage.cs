/*
 * Single-button success dialog. ShowPage creates and pushes the page, sets a localized message
 * from the given key, and stores an optional callback. Clicking confirm runs the callback if
 * present, then exits and pops the page at once, with no close animation.
 */
using System;
using UnityEngine.UI;

namespace SuperGoal
{
	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	public class PromptSuccessPage : BasePage
	{
		private Text msgText;

		private Action closeCB;

		public override void onEnter()
		{
			RegClickEvent("onConfirm", OnCloseClick);
			msgText = this.getVar<Text>("promptTxt-1");
		}

		public override void onExit()
		{
			base.onExit();
		}

		public void SetMessage(string msg)
		{
			msgText.text = LanguageController.GetString(msg);;
		}

		public void setCloseCB(Action cb)
		{
			closeCB = cb;
		}

		public static void ShowPage(string msg, Action cb = null)
		{
			var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<PromptSuccessPage>("PromptSuccessPage");
			MgrSingleton<PageManager>.instance.pushPage("PromptSuccessPage");
			page.SetMessage(msg);
			page.setCloseCB(cb);
		}

		private void OnCloseClick()
		{
			if (closeCB != null)
			{
				closeCB();
			}

			this.onExit();
			MgrSingleton<PageManager>.instance.popPage("PromptSuccessPage");
		}
	}
}
