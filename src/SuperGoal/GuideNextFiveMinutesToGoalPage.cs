/*
 * Shows either a guide view or a rules view, chosen by the type passed to SetType before onEnter.
 * Play-now finds or creates the TradingPage, moves it to its next-five-minutes-to-goal content,
 * then pops this page. Both close buttons only pop it.
 */
using UnityEngine;
using UnityEngine.UI;
using SuperGoal;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class GuideNextFiveMinutesToGoalPage : BasePage
    {
        int type = 0;
        

        public void SetType(int _type)
        {
            type = _type;
        }

        public override void onEnter()
        {
            RegClickEvent("onPlayNow", OnPlayNow, 2);
            RegClickEvent("onClose", OnClose, 2);
            RegClickEvent("onCloseRules", OnClose, 2);
            // Only type 1 shows the guide. Any other value, including the default 0, shows the
            // rules.
            if (type == 1)
            {
                getVarNode("guideContainer").SetActive(true);
                getVarNode("ruleContainer").SetActive(false);
            }
            else
            {
                getVarNode("guideContainer").SetActive(false);
                getVarNode("ruleContainer").SetActive(true);
            }
        }


        private void OnPlayNow()
        {
            TradingPage page = MgrSingleton<PageManager>.instance.GetPage("TradingPage") as TradingPage;
            if(page == null)
            {
                // Created from its prefab when the trading page is not already open, so the
                // content move below always has a page.
                page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<TradingPage>("TradingPage", true, true);
            }
            page.MoveTradingContent("NextFiveMinutesToGoalContent");
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        private void OnClose()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }
    }
}
