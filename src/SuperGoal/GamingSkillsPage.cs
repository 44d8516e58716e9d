/*
 * Shows a tips page that sets nothing up on enter and pops itself through the PageManager when the
 * onConfirm function arrives. onExit simply defers to the base page.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// 游戏技巧界面
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class GamingSkillsPage : BasePage
    {
        public override void onEnter()
        {
        }

        public override void onExit()
        {
            base.onExit();
        }

        public override void onFunction(string name)
        {
            if (name == "onConfirm")
            {
                MgrSingleton<PageManager>.instance.popPage(mPageName);
            }
        }
    }
}
