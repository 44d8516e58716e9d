using System;
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// The daily login reward popup, queued by IncentiveManager (home popup "DayRewardPage") when a
    /// day of the login rewards can be claimed. It lists the days of
    /// IncentiveManager.DailyLoginReward (day0..day6: name, icon, amount, the claimable day marked);
    /// "onClaim" claims the claimable day, and the reply (DRAROVOIncentivesManager:
    /// "receivedCoins"/"receivedSlotCoins"/"receivedTicket") shows the prize in
    /// MultiplePrizeConfirmPage, whose confirm closes this page and lets the next home popup show.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class DayRewardPage : BasePage
    {
        private const int maxDays = 7;

        /// <summary>
        /// Reward type (numbered as PropType) to the suffix of its icon, as MultiplePrizeConfirmPage
        /// names them.
        /// </summary>
        private Dictionary<int, string> iconMap = new Dictionary<int, string>()
        {
            {1, "C"},
            {2, "S"},
            {3, "T"},
            {4, "J"},
        };

        private LoginReward claimableReward;
        private bool isClaiming;
        private GameObject container;

        public DayRewardPage()
        {
        }

        public override void onInit()
        {
            RegClickEvent("onClaim", OnClaim, 2f);
            RegClickEvent("onClose", OnClose, 2f);
        }

        public override void onEnter()
        {
            registerMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            container = getVarNode("Container");
            container.SetActive(true);
            isClaiming = false;
            ShowRewards();
        }

        public override void onExit()
        {
            removeMessageHandler(eUIMessage.UMSG_PAGE_REFRESH, onReceiveMessage);
            UnRegClickAllEvent();
            base.onExit();
        }

        /// <summary>
        /// Fills one slot per day, in LoginDayID order; slots past the last day are hidden.
        /// </summary>
        private void ShowRewards()
        {
            List<LoginReward> rewards = MgrSingleton<IncentiveManager>.instance.DailyLoginReward;
            claimableReward = null;
            for (int i = 0; i < maxDays; i++)
            {
                GameObject day = getVarNode("day" + i);
                if (day == null)
                {
                    continue;
                }
                if (rewards == null || i >= rewards.Count)
                {
                    day.SetActive(false);
                    continue;
                }
                LoginReward reward = rewards[i];
                day.SetActive(true);
                getVar<Text>("dayName" + i).text = reward.LoginDayName;
                getVar<Text>("rewardValue" + i).text = string.Format("{0}{1}", common.GetCurrencySymbol((int)reward.LoginRewardType), ((int)reward.LoginRewardValue).ToString("#,##0"));
                Image icon = getVar<Image>("rewardIcon" + i);
                if (icon != null && iconMap.ContainsKey((int)reward.LoginRewardType))
                {
                    icon.sprite = DRAROVOResourceManager.loadResource<Sprite>(string.Format("Bundle/RewardPrizeIcon/RewardPrizeIcon{0}", iconMap[(int)reward.LoginRewardType]));
                }
                // The first claimable day is the one claimed; it is the day marked.
                bool isToday = reward.Claimable == 1 && claimableReward == null;
                if (isToday)
                {
                    claimableReward = reward;
                }
                GameObject todayMark = getVarNode("today" + i);
                if (todayMark != null)
                {
                    todayMark.SetActive(isToday);
                }
            }
            getVar<Button>("onClaim").interactable = claimableReward != null;
        }

        private void OnClaim()
        {
            if (claimableReward == null || isClaiming)
            {
                return;
            }
            isClaiming = true;
            MgrSingleton<PageManager>.instance.PushLoadingPage(30f);
            MgrSingleton<IncentiveManager>.instance.RequestClaimLoginReward(MgrSingleton<DRAROVOUserManager>.instance.UserID, claimableReward);
        }

        public void onReceiveMessage(eUIMessage msg, object[] msgParams)
        {
            if (msg != eUIMessage.UMSG_PAGE_REFRESH || msgParams == null || msgParams.Length <= 1)
            {
                return;
            }
            var pageName = msgParams[0] as string;
            var action = msgParams[1] as string;
            if (pageName != mPageName)
            {
                return;
            }
            switch (action)
            {
                case "receivedCoins":
                case "receivedSlotCoins":
                case "receivedTicket":
                    ShowClaimedReward();
                    break;
                case "hidePage":
                    container.SetActive(false);
                    break;
                case "showPage":
                    container.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// The claimed prize is shown in MultiplePrizeConfirmPage; confirming it closes this page.
        /// </summary>
        private void ShowClaimedReward()
        {
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            getVar<Button>("onClaim").interactable = false;
            MultiplePrizeConfirmPage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<MultiplePrizeConfirmPage>("MultiplePrizeConfirmPage", true, true);
            MgrSingleton<PageManager>.instance.pushPage("MultiplePrizeConfirmPage");
            page.ShowItemsInfo(MgrSingleton<DRAROVOIncentivesManager>.instance.LoginRewardResponse);
            page.SetConfirmAction(ClosePage);
        }

        private void OnClose()
        {
            ClosePage();
        }

        /// <summary>
        /// After this page, the next queued home popup (if any) is shown.
        /// </summary>
        private void ClosePage()
        {
            MgrSingleton<PageManager>.instance.popPage(mPageName);
            MgrSingleton<DRAROVOHomePopupManager>.instance.CheckNeedPushPageCount();
        }
    }
}
