/*
 * Builds the rules list from the GameRule text asset, cloning the template Text once for each
 * non-empty line and adding it to the container. On close, the page tells UserInfoPage to show its
 * effect again and pops itself.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SuperGoal;
using XLua;

namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class GameRulePage : BasePage
	{
		Transform content;
		Text template;
		private string[] s; 
		private const int charPerLine = 12;
		
		public override void onEnter()
		{
			MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "hideEffect");

			content = getVarNode("Container").transform;
			template = getVar<Text>("Text");

			TextAsset ruleText = DRAROVOResourceManager.loadResource<TextAsset>("GameRule");
			var text = ruleText.text;
			// Splits on each newline character separately, so "\r\n" leaves empty entries between
			// lines; the check below drops those as well as blank lines.
			s = text.Split(Environment.NewLine.ToCharArray());
			for (int i = 0; i < s.Length; i++)
			{
				if (!s[i].Equals(string.Empty))
				{
					Text t = Text.Instantiate(template);
					t.text = s[i];
					common.addToParent(t.transform, content);
				}
			}
		}
		public override void onFunction(string name)
		{
			if (name.StartsWith("onClose"))
			{
                MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "showEffect");
                MgrSingleton<PageManager>.instance.popPage( mPageName );
			}
		}
	}
}
