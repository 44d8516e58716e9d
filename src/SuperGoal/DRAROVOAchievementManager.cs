/*
 * Decides when to show the user level-up page by comparing the last shown level, kept in
 * PlayerPrefs under a key built from the user ID, with the level held by the account manager.
 * UpdateUserLevel, which the account manager calls when an achievement raises the level, goes on
 * to CheckUserLevelUp only while a match page is open and no betting, cashout or loading is in
 * progress. CheckUserLevelUp either requests the settings for the new level, or stores the level
 * and checks the VIP level. HandleUserLevelUp, called once the account manager holds the settings,
 * shows the page and stores the level.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using System.Collections.Generic;
using UnityEngine;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DRAROVOAchievementManager : MgrSingleton<DRAROVOAchievementManager>
    {
        /// <summary>
        /// -1 means the level has not yet been read from storage; RestoreUserLevel loads it then,
        /// and ResetData sets it back to -1.
        /// </summary>
        int curUserLvl = -1;
        int curVipLvl = 0;
        int curRouletteLvl = 0;
        string curLevelKey = string.Empty;
        string curVipLvlKey = string.Empty;
        string curRouletteKey = string.Empty;
        List<UserLevelSetting> lvlSettings;
        int latestLevel = -1;
        public bool CanShowLevelUp = false;
        ExperienceLog todayExpSummaryLog;

        public bool UserExpMaxed
        {
            get
            {
                // False while no log has arrived; true once today's points reach the daily
                // maximum, such as 500 of 500.
                return todayExpSummaryLog != null && todayExpSummaryLog.TodayExperiencePoints >= todayExpSummaryLog.DailyMaxExperiencePoints;
            }
        }

        /// <summary>
        /// Check if current user level is updated and then pops up a reward page.
        /// </summary>
        public void CheckUserLevelUp()
        {
            RestoreUserLevel();
            CustomDebug.DebugLogFormat("checking user level upgrade: {0} - {1}", curUserLvl, MgrSingleton<DRAROVOAccountManager>.instance.UserLevel);

            // With a stored 3 and an account level of 5, the settings for level 5 are requested. A
            // stored 0, meaning nothing saved yet, instead saves 5 without showing the page, and a
            // stored 5 only checks the VIP level.
            if (curUserLvl > 0 && curUserLvl < MgrSingleton<DRAROVOAccountManager>.instance.UserLevel)
            {
                AccountManager.instance.GetUserLevelSettings(MgrSingleton<DRAROVOAccountManager>.instance.UserLevel);
            }
            else
            {
                if (curUserLvl <= 0)
                {
                    UpdateStoredUserLevel();
                }
                CheckVipLevelUp();
            }
        }

        public void UpdateUserLevel()
        {
            RestoreUserLevel();
            latestLevel = MgrSingleton<DRAROVOAccountManager>.instance.UserLevel;
            // Level 0 means there is no achievement yet, so it never enables the page.
            CanShowLevelUp = latestLevel != 0 && curUserLvl < latestLevel;
            CustomDebug.DebugLogFormat("can show level up: [{0}] curUserLvl: [{1}] latestLevel: [{2}]", CanShowLevelUp, curUserLvl, latestLevel);
            // Outside a match page nothing more happens here. Inside one, an unfinished match must
            // also not be betting or cashing out, and in both cases a loading page defers the
            // check.
            if (MgrSingleton<MatchPageManager>.instance.IsInMatchPage)
            {
                if (!MgrSingleton<MatchPageManager>.instance.IsMatchFinished)
                {
                    if (MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_BETTING && MgrSingleton<TradingManager>.instance.CurrentTradingType != TradingType.IN_CASHOUT)
                    {
                        if (!PageManager.instance.IsInLoadingPage)
                        {
                            CheckUserLevelUp();
                        }
                        else
                        {
                            CustomDebug.DebugLogFormat("is loading something when trading type is {0}", MgrSingleton<TradingManager>.instance.CurrentTradingType);
                        }
                    }
                    else
                    {
                        CustomDebug.DebugLogFormat("current trading type = {0}", MgrSingleton<TradingManager>.instance.CurrentTradingType);
                    }
                }
                else
                {
                    if (!PageManager.instance.IsInLoadingPage)
                    {
                        CheckUserLevelUp();
                    }
                    else
                    {
                        CustomDebug.DebugLog("is loading something");
                    }
                }
            }
        }

        public void CheckVipLevelUp()
        {
            curVipLvlKey = string.Format("{0}_UserVipLevel", DRAROVOUserManager.instance.UserID);
            // Reads 0 when nothing is stored; the key is not written here.
            curVipLvl = PlayerPrefs.GetInt(curVipLvlKey);
            if (curVipLvl < MgrSingleton<DRAROVOVipModuleManager>.instance.UserVipLevel)
            {
                VipModuleManager.instance.RequestForUserVipAccount();
            }
        }

        private void RestoreUserLevel()
        {
            // Storage is read only while the cached level is unset, so afterwards the value
            // written by UpdateStoredUserLevel is reused from memory.
            if (curUserLvl <= 0)
            {
                curLevelKey = string.Format("{0}_CurrentUserLevel", DRAROVOUserManager.instance.UserID);
                curUserLvl = PlayerPrefs.GetInt(curLevelKey, 0);
                CustomDebug.DebugLogFormat("get user level from storage: {0}", curUserLvl);
            }
            else
            {
                CustomDebug.DebugLogFormat("curUserLvl = {0}", curUserLvl);
            }
        }

        public void HandleUserLevelUp()
        {
            CustomDebug.DebugLog("handling user level shown up");
            CanShowLevelUp = false;
            lvlSettings = MgrSingleton<DRAROVOAccountManager>.instance.CurrentUserLevelSettings;
            if (lvlSettings != null && lvlSettings.Count > 0)
            {
                CustomDebug.DebugLogFormat("showing user level upgrade ui: {0}", lvlSettings.Count);
                var userLvlUpPage = PageManager.instance.CreatePageByPrefab<UserLevelUpPage>("UserLevelUpPage", false);
                // The old level is passed before UpdateStoredUserLevel overwrites curUserLvl, so
                // the page gets both the old and the new level.
                userLvlUpPage.GetUserLevelInfo(curUserLvl, MgrSingleton<DRAROVOAccountManager>.instance.UserLevel);
                userLvlUpPage.GetUserLevelSetting(lvlSettings[0]);
                PageManager.instance.pushPage("UserLevelUpPage");
                // Storing the level at this point stops the same rise from showing the page again.
                UpdateStoredUserLevel();
            }
            else
            {
                CustomDebug.DebugLogError("user level setting list is empty");
            }
        }

        private void UpdateStoredUserLevel()
        {
            curLevelKey = string.Format("{0}_CurrentUserLevel", DRAROVOUserManager.instance.UserID);
            // The key includes the user ID, so each user on the device keeps a separate last shown
            // level.
            PlayerPrefs.SetInt(curLevelKey, MgrSingleton<DRAROVOAccountManager>.instance.UserLevel);
            curUserLvl = MgrSingleton<DRAROVOAccountManager>.instance.UserLevel;
            CustomDebug.DebugLogFormat("stored user level updated: {0}", curUserLvl);
        }

        public void GetTodayExperienceSummaryLog(List<ExperienceLog> list)
        {
            if (list != null && list.Count > 0)
            {
                // Only the first entry is kept; a null or empty list leaves the previous log in
                // place.
                todayExpSummaryLog = list[0];
                PageManager.instance.refreshPage("UserInfoPage", "refreshExpLimitedStatus");
            }
        }

        public void ResetData()
        {
            // Clears the cached levels so the next check reads storage again under the current
            // user ID; CanShowLevelUp and the experience log are kept.
            curUserLvl = -1;
            latestLevel = -1;
        }
    }
}
