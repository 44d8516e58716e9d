/*
 * Queues pages to pop up over the home page, shows them one at a time, and runs the level-up
 * checks once the queue is drained. AddPushPageToMap files page names in NeedThePushPageMap under
 * a float key and keeps the map in ascending key order, so its first entry is the next page.
 * CheckPushPage opens that first page only when popups are allowed, four data-ready flags are set
 * and PageManager reports HomePage. CheckNeedPushPageCount then drops the shown page and opens the
 * next, while HomePageCheckNeedPushPageCount opens and removes the head directly. The shared
 * isInPopup flag blocks new entries and home-page checks while a popup chain runs.
 */
namespace SuperGoal {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using XLua;
    
    
    /// <summary>
    /// The Stateless hotfix flag pairs with one static DelegateBridge per member below; when a
    /// bridge is non-null, that member forwards its call to Lua and skips its own body (the
    /// constructor excepted).
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DRAROVOHomePopupManager : MgrSingleton<DRAROVOHomePopupManager> {
        
        private static XLua.DelegateBridge _c__Hotfix0_ctor;
        
        private static XLua.DelegateBridge __Hotfix0_GetUserHomePageIdelTime;
        
        private static XLua.DelegateBridge __Hotfix0_SetActivityDataReady;
        
        private static XLua.DelegateBridge __Hotfix0_SetWonHistoryDataReady;
        
        private static XLua.DelegateBridge __Hotfix0_SetWeeklyRankingDataReady;
        
        private static XLua.DelegateBridge __Hotfix0_SetDailyRewardDataReady;
        
        private static XLua.DelegateBridge __Hotfix0_SetSetverNoticeData;
        
        private static XLua.DelegateBridge __Hotfix0_SetPromotionDataReady;
        
        private static XLua.DelegateBridge __Hotfix0_get_IsInHomePage;
        
        private static XLua.DelegateBridge __Hotfix0_SetIsInHomePage;
        
        private static XLua.DelegateBridge __Hotfix0_SetAllowPopup;
        
        private static XLua.DelegateBridge __Hotfix0_Initialize;
        
        private static XLua.DelegateBridge __Hotfix0_AddPushPageToMap;
        
        private static XLua.DelegateBridge __Hotfix0_CheckPushPage;
        
        private static XLua.DelegateBridge __Hotfix0_CheckNeedPushPageCount;
        
        private static XLua.DelegateBridge __Hotfix0_HomePageCheckNeedPushPageCount;
        
        /// <summary>
        /// Compared with Time.time in GetUserHomePageIdelTime, so it is measured in seconds since
        /// startup; Initialize resets it to 0.
        /// </summary>
        public float lastUseActionTime;
        
        /// <summary>
        /// Starts true and is set false by CheckPushPage whenever it opens a page; SetAllowPopup is
        /// the only member here that can set it back to true.
        /// </summary>
        private bool allowPopup = true;
        
        /// <summary>
        /// Keys order the queue, lowest first; a repeated key replaces that key's page instead of
        /// adding a second entry.
        /// </summary>
        public System.Collections.Generic.Dictionary<float, string> NeedThePushPageMap = new System.Collections.Generic.Dictionary<float, string>();
        
        private bool activityDataReady;
        
        private bool wonHistoryDataReady;
        
        private bool weeklyRankingDataReady;
        
        private bool dailyRewardDataReady;
        
        private bool serverNoticeDataReady;
        
        private bool promotionDataReady;
        
        private bool isInHomePage;
        
        /// <summary>
        /// True from the moment CheckPushPage opens a page until CheckNeedPushPageCount finds the
        /// queue empty.
        /// </summary>
        private bool isInPopup;
        
        /// <summary>
        /// Computed only by AddPushPageToMap for pages outside the three always-queued names, and
        /// read later by CheckPushPage; until then it is TimeSpan.Zero, which fails the
        /// over-10-minutes test.
        /// </summary>
        private System.TimeSpan lastLoginTimeSpan;
        
        public DRAROVOHomePopupManager() {
            if ((_c__Hotfix0_ctor != null)) {
                _c__Hotfix0_ctor.__Gen_Delegate_Imp13(this);
            }
        }
        
        public float GetUserHomePageIdelTime() {
            if ((__Hotfix0_GetUserHomePageIdelTime != null)) {
                return ((float)(__Hotfix0_GetUserHomePageIdelTime.__Gen_Delegate_Imp95(this)));
            }
            // Example: Time.time 95.5 and lastUseActionTime 80 give 15.5 seconds idle; right after
            // Initialize the result equals the time since startup.
            return (UnityEngine.Time.time - this.lastUseActionTime);
        }
        
        /// <summary>
        /// activityDataReady, wonHistoryDataReady, dailyRewardDataReady and serverNoticeDataReady
        /// must all be true before CheckPushPage will open anything.
        /// </summary>
        public void SetActivityDataReady(bool value) {
            if ((__Hotfix0_SetActivityDataReady != null)) {
                __Hotfix0_SetActivityDataReady.__Gen_Delegate_Imp34(this, value);
                return;
            }
            this.activityDataReady = value;
        }
        
        public void SetWonHistoryDataReady(bool value) {
            if ((__Hotfix0_SetWonHistoryDataReady != null)) {
                __Hotfix0_SetWonHistoryDataReady.__Gen_Delegate_Imp34(this, value);
                return;
            }
            this.wonHistoryDataReady = value;
        }
        
        public void SetWeeklyRankingDataReady(bool value) {
            if ((__Hotfix0_SetWeeklyRankingDataReady != null)) {
                __Hotfix0_SetWeeklyRankingDataReady.__Gen_Delegate_Imp34(this, value);
                return;
            }
            this.weeklyRankingDataReady = value;
        }
        
        public void SetDailyRewardDataReady(bool value) {
            if ((__Hotfix0_SetDailyRewardDataReady != null)) {
                __Hotfix0_SetDailyRewardDataReady.__Gen_Delegate_Imp34(this, value);
                return;
            }
            this.dailyRewardDataReady = value;
        }
        
        public void SetSetverNoticeData(bool value) {
            if ((__Hotfix0_SetSetverNoticeData != null)) {
                __Hotfix0_SetSetverNoticeData.__Gen_Delegate_Imp34(this, value);
                return;
            }
            this.serverNoticeDataReady = value;
        }
        
        public void SetPromotionDataReady(bool value) {
            if ((__Hotfix0_SetPromotionDataReady != null)) {
                __Hotfix0_SetPromotionDataReady.__Gen_Delegate_Imp34(this, value);
                return;
            }
            this.promotionDataReady = value;
        }
        
        public bool IsInHomePage {
            get {
                if ((__Hotfix0_get_IsInHomePage != null)) {
                    return ((bool)(__Hotfix0_get_IsInHomePage.__Gen_Delegate_Imp32(this)));
                }
                return this.isInHomePage;
            }
        }
        
        public void SetIsInHomePage(bool value) {
            if ((__Hotfix0_SetIsInHomePage != null)) {
                __Hotfix0_SetIsInHomePage.__Gen_Delegate_Imp34(this, value);
                return;
            }
            this.isInHomePage = value;
        }
        
        public void SetAllowPopup(bool value) {
            if ((__Hotfix0_SetAllowPopup != null)) {
                __Hotfix0_SetAllowPopup.__Gen_Delegate_Imp34(this, value);
                return;
            }
            this.allowPopup = value;
        }
        
        public void Initialize() {
            if ((__Hotfix0_Initialize != null)) {
                __Hotfix0_Initialize.__Gen_Delegate_Imp13(this);
                return;
            }
            // Resets timing, the ready flags and isInPopup; allowPopup, isInHomePage and the queue
            // keep their current values.
            this.lastUseActionTime = 0;
            this.activityDataReady = false;
            this.wonHistoryDataReady = false;
            this.weeklyRankingDataReady = false;
            this.dailyRewardDataReady = false;
            this.serverNoticeDataReady = false;
            this.promotionDataReady = false;
            this.isInPopup = false;
        }
        
        public void AddPushPageToMap(float key, string value) {
            if ((__Hotfix0_AddPushPageToMap != null)) {
                __Hotfix0_AddPushPageToMap.__Gen_Delegate_Imp188(this, key, value);
                return;
            }
            // While a popup chain is running, new pages are dropped, not deferred.
            if ((this.isInPopup == false)) {
                // These three names are queued unconditionally; any other page is queued only if
                // more than 10 minutes have passed since GeneralDataManager's LastLoginTime.
                if (((value == "NewUserRewardPage") 
                            || ((value == "DayRewardPage") 
                            || (value == "WonHistoryPage")))) {
                    this.NeedThePushPageMap[key] = value;
                    // Rebuilds the map in ascending key order so the FirstOrDefault calls below
                    // pick the lowest key; keys added as 3 then 1 come out as 1, 3, and the page
                    // under 1 is shown first. The field then refers to a new dictionary instance.
                    this.NeedThePushPageMap = this.NeedThePushPageMap.OrderBy(t => t.Key).ToDictionary(t => t.Key, t => t.Value);
                }
                else {
                    this.lastLoginTimeSpan = (System.DateTime.UtcNow - MgrSingleton<GeneralDataManager>.instance.LastLoginTime);
                    if ((this.lastLoginTimeSpan.TotalMinutes > 10)) {
                        this.NeedThePushPageMap[key] = value;
                        this.NeedThePushPageMap = this.NeedThePushPageMap.OrderBy(t => t.Key).ToDictionary(t => t.Key, t => t.Value);
                    }
                }
            }
        }
        
        public void CheckPushPage() {
            float _k;
            string _v;
            if ((__Hotfix0_CheckPushPage != null)) {
                __Hotfix0_CheckPushPage.__Gen_Delegate_Imp13(this);
                return;
            }
            if (((((((this.allowPopup && this.dailyRewardDataReady) 
                        && this.activityDataReady) 
                        && this.wonHistoryDataReady) 
                        && this.serverNoticeDataReady) 
                        && (this.isInPopup == false)) 
                        && (MgrSingleton<PageManager>.instance.CurrentpageName == "HomePage"))) {
                // On an empty map FirstOrDefault yields key 0 and a null value, which matches no
                // name and falls through to the level-up checks in both branches below.
                _k = this.NeedThePushPageMap.FirstOrDefault().Key;
                _v = this.NeedThePushPageMap.FirstOrDefault().Value;
                if ((((_v == "NewUserRewardPage") 
                            || (_v == "DayRewardPage")) 
                            || (_v == "WonHistoryPage"))) {
                    // The shown page stays at the head of the map for CheckNeedPushPageCount to
                    // remove later; clearing allowPopup keeps later CheckPushPage calls from
                    // reopening it until SetAllowPopup is called.
                    this.isInPopup = true;
                    this.allowPopup = false;
                    MgrSingleton<PageManager>.instance.CreatePagePrefabName(_v, true, true);
                    MgrSingleton<PageManager>.instance.pushPage(_v);
                    MgrSingleton<GeneralDataManager>.instance.SetLastLoginTime(System.DateTime.UtcNow);
                }
                else if ((this.lastLoginTimeSpan.TotalMinutes > 10)) {
                    if ((this.NeedThePushPageMap.Count > 0)) {
                        this.isInPopup = true;
                        this.allowPopup = false;
                        MgrSingleton<PageManager>.instance.CreatePagePrefabName(_v, true, true);
                        MgrSingleton<PageManager>.instance.pushPage(_v);
                        MgrSingleton<GeneralDataManager>.instance.SetLastLoginTime(System.DateTime.UtcNow);
                    }
                    else {
                        MgrSingleton<DRAROVOAchievementManager>.instance.CheckUserLevelUp();
                        MgrSingleton<DRAROVOAchievementManager>.instance.CheckVipLevelUp();
                        MgrSingleton<DRAROVORouletteManager>.instance.CheckRouletteLevelUp();
                    }
                }
                else {
                    MgrSingleton<DRAROVOAchievementManager>.instance.CheckUserLevelUp();
                    MgrSingleton<DRAROVOAchievementManager>.instance.CheckVipLevelUp();
                    MgrSingleton<DRAROVORouletteManager>.instance.CheckRouletteLevelUp();
                }
            }
        }
        
        public void CheckNeedPushPageCount() {
            System.Collections.Generic.KeyValuePair<float, string> _interval;
            System.Collections.Generic.KeyValuePair<float, string> _second;
            System.Collections.Generic.KeyValuePair<float, string> _key;
            if ((__Hotfix0_CheckNeedPushPageCount != null)) {
                __Hotfix0_CheckNeedPushPageCount.__Gen_Delegate_Imp13(this);
                return;
            }
            // Treats the head as the page just shown: removes it, then opens the new head without
            // clearing isInPopup, so the chain continues. Example: with keys 1 and 3 queued, a
            // call removes 1 and opens the page under 3; the next call removes 3 and, with the map
            // now empty, ends the chain.
            if ((this.NeedThePushPageMap.Count > 0)) {
                _interval = this.NeedThePushPageMap.FirstOrDefault();
                if ((string.IsNullOrEmpty(_interval.Value) == false)) {
                    this.NeedThePushPageMap.Remove(this.NeedThePushPageMap.FirstOrDefault().Key);
                    if ((this.NeedThePushPageMap.Count > 0)) {
                        _second = this.NeedThePushPageMap.FirstOrDefault();
                        MgrSingleton<PageManager>.instance.CreatePagePrefabName(_second.Value, true, true);
                        _key = this.NeedThePushPageMap.FirstOrDefault();
                        MgrSingleton<PageManager>.instance.pushPage(_key.Value);
                    }
                    else {
                        // Ends the popup chain: isInPopup is cleared so AddPushPageToMap and
                        // HomePageCheckNeedPushPageCount accept work again, and the level-up
                        // checks run.
                        this.isInPopup = false;
                        this.NeedThePushPageMap.Clear();
                        MgrSingleton<DRAROVOAchievementManager>.instance.CheckUserLevelUp();
                        MgrSingleton<DRAROVOAchievementManager>.instance.CheckVipLevelUp();
                        MgrSingleton<DRAROVORouletteManager>.instance.CheckRouletteLevelUp();
                    }
                }
                else {
                    // A head with a null or empty page name is removed and the check repeats; each
                    // pass removes one entry, so the recursion stops by the time the map is empty.
                    this.NeedThePushPageMap.Remove(_interval.Key);
                    this.CheckNeedPushPageCount();
                }
            }
            else {
                this.isInPopup = false;
                this.NeedThePushPageMap.Clear();
                MgrSingleton<DRAROVOAchievementManager>.instance.CheckUserLevelUp();
                MgrSingleton<DRAROVOAchievementManager>.instance.CheckVipLevelUp();
                MgrSingleton<DRAROVORouletteManager>.instance.CheckRouletteLevelUp();
            }
        }
        
        public void HomePageCheckNeedPushPageCount() {
            System.Collections.Generic.KeyValuePair<float, string> _interval;
            System.Collections.Generic.KeyValuePair<float, string> _second;
            System.Collections.Generic.KeyValuePair<float, string> _key;
            if ((__Hotfix0_HomePageCheckNeedPushPageCount != null)) {
                __Hotfix0_HomePageCheckNeedPushPageCount.__Gen_Delegate_Imp13(this);
                return;
            }
            // Does nothing while a chain started by CheckPushPage is running.
            if ((this.isInPopup == true)) {
                return;
            }
            if ((this.NeedThePushPageMap.Count > 0)) {
                _interval = this.NeedThePushPageMap.FirstOrDefault();
                if ((string.IsNullOrEmpty(_interval.Value) == false)) {
                    _second = this.NeedThePushPageMap.FirstOrDefault();
                    // Opens the head and removes it at once, without setting isInPopup or
                    // allowPopup as CheckPushPage does.
                    MgrSingleton<PageManager>.instance.CreatePagePrefabName(_second.Value, true, true);
                    _key = this.NeedThePushPageMap.FirstOrDefault();
                    MgrSingleton<PageManager>.instance.pushPage(_key.Value);
                    this.NeedThePushPageMap.Remove(this.NeedThePushPageMap.FirstOrDefault().Key);
                }
                else {
                    // An empty-named head is handed to CheckNeedPushPageCount, which discards it
                    // before going on.
                    this.CheckNeedPushPageCount();
                }
            }
            else {
                // Empty queue: runs the same level-up checks as the end of a chain; isInPopup is
                // already false here because of the guard above.
                this.NeedThePushPageMap.Clear();
                MgrSingleton<DRAROVOAchievementManager>.instance.CheckUserLevelUp();
                MgrSingleton<DRAROVOAchievementManager>.instance.CheckVipLevelUp();
                MgrSingleton<DRAROVORouletteManager>.instance.CheckRouletteLevelUp();
            }
        }
    }
}
