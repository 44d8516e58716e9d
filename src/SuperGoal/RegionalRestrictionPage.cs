/*
 * Shows a regional restriction notice. On entry it switches the language controller to its default
 * language, then fills the heading, hint and quit-button texts with localized strings. The only
 * function it handles, QuitAppBtn, quits the application.
 */
namespace SuperGoal
{
	using UnityEngine;
	using UnityEngine.UI;
	using static SuperGoal.CustomDebug;
	using UnityEngine.EventSystems;
	using DRAROVO.GoalOn.Frontend.Protocol;
	using XLuaTest;
	using XLua;
	
	[Hotfix(HotfixFlag.Stateless)]
	public class RegionalRestrictionPage : BasePage
	{
		private DRAROVO.GoalOn.Frontend.Protocol.LanguageType defaultLanguage;
		private Text checkTxt;
		private Text regionCheckHint;
		private Text btnTxt;

		public RegionalRestrictionPage ()
		{
		}

		public override void onEnter()
		{
			checkTxt = this.getVar<Text> ("CheckTxt");
			regionCheckHint = this.getVar<Text> ("RegionCheckHint");
			btnTxt = this.getVar<Text> ("QuitBtnTxt");

			// The language is switched before the strings are looked up, so all three texts come
			// out in the default language rather than the previously current one.
			defaultLanguage = (DRAROVO.GoalOn.Frontend.Protocol.LanguageType)MgrSingleton<LanguageController>.instance.GetDefaultLanguage ();
			MgrSingleton<LanguageController>.instance.UpdateCurrentLanguage ((ClientLanguageType)defaultLanguage);

			checkTxt.text = LanguageController.GetString ("@regionCheck");
			regionCheckHint.text = LanguageController.GetString ("@regionCheckTxt");
			btnTxt.text = LanguageController.GetString ("@Quit");
		}

		public override void onFunction(string name)
		{
			// Any other function name is ignored.
			if (name == "QuitAppBtn") {
				Application.Quit ();
			}
		}
	}
}
