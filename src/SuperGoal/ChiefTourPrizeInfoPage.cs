/*
 * Tournament prize info page that pops itself off the page manager's stack on close and, on the
 * more-prize click, opens a separate prize view page. It also holds logic that reads the
 * tournament manager's reward list, caps how many rewards count as shown at three and toggles the
 * more-prize button to match.
 */
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class ChiefTourPrizeInfoPage : BasePage
    {
        private List<TournamentRewardItem> rewardItems;
        private int shownRewardCount = 0;

        public ChiefTourPrizeInfoPage()
            : base()
        {
        }

        public override void onInit()
        {
            RegClickEvent("onClose", OnClose, 2f);
            RegClickEvent("onMorePrize", OnMorePrize, 2f);
        }

        public override void onEnter()
        {
            InitializeUIElemnts();
        }

        public override void onExit()
        {
            UnRegClickAllEvent();
        }

        private void InitializeUIElemnts()
        {
        }

        /// <summary>
        /// The more-prize button appears only when there are more than three rewards, and the shown
        /// count is capped at three. For example, 5 rewards give a visible button and a count of 3,
        /// while 2 rewards give a hidden button and a count of 2. A null list leaves both the
        /// button and the count untouched.
        /// </summary>
        private void InitializeVars()
        {
            rewardItems = MgrSingleton<DRAROVOTournamentManager>.instance.TournamentRewardItems;

            if (rewardItems != null)
            {
                if (rewardItems.Count > 3)
                {
                    getVarNode("onMorePrize").SetActive(true);
                }
                else
                {
                    getVarNode("onMorePrize").SetActive(false);
                }

                if (rewardItems.Count >= 3)
                {
                    shownRewardCount = 3;
                }
                else
                {
                    shownRewardCount = rewardItems.Count;
                }
            }
        }

        private void OnClose()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
        }

        private void OnMorePrize()
        {
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<TournamentPrizeViewPage>("TournamentPrizeViewPage", false, true);
            MgrSingleton<PageManager>.instance.pushPage("TournamentPrizeViewPage");
        }
    }
}
