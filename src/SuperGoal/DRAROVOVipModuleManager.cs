/*
 * Holds the user's VIP account, activities and benefits, and tells pages to refresh by sending
 * them named messages through PageManager. SetUserVipAccount also updates the roulette level. It
 * then compares the new VIP level with the last one saved in PlayerPrefs under the user's ID and
 * shows an upgrade page when the level rose. UpdateVipActivities picks the page to notify from
 * VipStartPosition, which needs to be set beforehand.
 */
using System.Collections.Generic;
using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DRAROVOVipModuleManager : MgrSingleton<DRAROVOVipModuleManager>
    {
        /// <summary>
        /// UpdateVipActivities reads this to pick the page it notifies. Any value besides the three
        /// it checks only logs an error, but the list is still stored.
        /// </summary>
        public VipStartPosition VipStartPosition;

        private VipAccount userVipAccount;
        /// <summary>
        /// Last VIP level saved for this user, where -1 means none has been saved.
        /// </summary>
        private int curUserVipLvl;

        private List<VipActivity> currentVipActivityList = new List<VipActivity>();

        private List<VipBenefit> currentVipBenefits = new List<VipBenefit>();

        public VipAccount UserVipAccount { get { return userVipAccount; } }
        public List<VipActivity> CurrentVipActivities { get { return currentVipActivityList; } }
        public List<VipBenefit> CurrentVipBenefits { get { return currentVipBenefits; } }

        public int UserVipLevel
        {
            get
            {
                // A missing account counts as level 0.
                return userVipAccount == null ? 0 : userVipAccount.VipLevel;
            }
        }

        public bool HasVipActivity { get { return currentVipActivityList.Count > 0; } }

        /// <summary>
        /// A null list is logged and leaves the previous activities unchanged. Otherwise the new
        /// items are copied into the existing list, so references from CurrentVipActivities stay
        /// valid.
        /// </summary>
        public void UpdateVipActivities(List<VipActivity> list)
        {
            if (list != null)
            {
                currentVipActivityList.Clear();
                currentVipActivityList.AddRange(list);
                CustomDebug.DebugLogFormat("[DRAROVOVipModuleManager UpdateVipActivities] Vip Activities count = {0}", new object[] { currentVipActivityList.Count });
                if (VipStartPosition == VipStartPosition.HomePage)
                {
                    MgrSingleton<PageManager>.instance.sendPageMessage("HomePage", "handleVipActivity");
                }
                else if (VipStartPosition == VipStartPosition.VipInfoPage)
                {
                    MgrSingleton<PageManager>.instance.sendPageMessage("UserVipInfoPage", "handleVipActivity");
                }
                else if (VipStartPosition == VipStartPosition.VipCreditObtainPage)
                {
                    MgrSingleton<PageManager>.instance.sendPageMessage("VipCreditObtainPage", "handleVipActivity");
                }
                else
                {
                    CustomDebug.DebugLogError("wrong vip start position");
                }
            }
            else
            {
                CustomDebug.DebugLogError("vip activity list is null");
            }
        }

        public void SetUserVipAccount(VipAccount account)
        {
            userVipAccount = account;
            MgrSingleton<PageManager>.instance.sendPageMessage("UserVipInfoPage", "refreshUserVipInfo");
            MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "refreshVipInfo");
            // Without an account the roulette level falls back to 1.
            MgrSingleton<DRAROVORouletteManager>.instance.UpdateRouletteLevel(account == null ? 1 : account.RouletteLevel);
            curUserVipLvl = PlayerPrefs.GetInt(string.Format("{0}_UserVipLevel",MgrSingleton<DRAROVOUserManager>.instance.UserID), -1);
            CustomDebug.DebugLogFormat("[DRAROVOVipModuleManager SetUserVipAccount] curUserVipLvl = {0} UserVipLevel = {1}", new object[] { curUserVipLvl, UserVipLevel });
            // The upgrade page shows only when a level was saved before and the new one is higher,
            // for example saved 2 and new 4. If loading has not ended, nothing is saved, so the
            // same upgrade can still show on a later call.
            if (curUserVipLvl >= 0 && curUserVipLvl < UserVipLevel)
            {
                if (MgrSingleton<DRAROVODataLoadingManager>.instance.IsLoadingEnd)
                {
                    CustomDebug.DebugLog("[DRAROVOVipModuleManager SetUserVipAccount] Showing VIP Upgrade Animation");
                    var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<UserVipUpgradePage>("UserVipUpgradePage", false, true);
                    MgrSingleton<PageManager>.instance.pushPage("UserVipUpgradePage");
                    page.ShowVipInfo(curUserVipLvl, userVipAccount);
                    PlayerPrefs.SetInt(string.Format("{0}_UserVipLevel", MgrSingleton<DRAROVOUserManager>.instance.UserID), UserVipLevel);
                    curUserVipLvl = UserVipLevel;
                }
            }
            else
            {
                // Covers the cases of no saved level, an equal level or a lower level. The current
                // level is saved without animation, so a drop from 3 to 1 is recorded silently.
                PlayerPrefs.SetInt(string.Format("{0}_UserVipLevel", MgrSingleton<DRAROVOUserManager>.instance.UserID), UserVipLevel);
            }
        }

        /// <summary>
        /// A null list is ignored without logging and keeps the earlier benefits.
        /// </summary>
        public void UpdateVipBenefits(List<VipBenefit> list)
        {
            if (list != null)
            {
                currentVipBenefits.Clear();
                currentVipBenefits.AddRange(list);
                MgrSingleton<PageManager>.instance.sendPageMessage("DetailedVipBenefitPage", "handleVipBenefitResult");
            }
        }
    }
}
