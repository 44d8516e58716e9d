/*
 * A help page whose only action is a close button that pops the page; onExit undoes the click
 * registration.
 */
using UnityEngine;
using UnityEngine.UI;
using SuperGoal;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class VipHelpPage :BasePage
	{
		public override void onInit()
		{
			RegClickEvent("onClose", OnClose);
		}

		public override void onExit()
		{
			UnRegClickAllEvent();
		}

		private void OnClose()
		{
			MgrSingleton<PageManager>.instance.popPage(mPageName);
		}
	}
}
