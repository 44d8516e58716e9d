/*
 * Reports whether the startup data held by other managers has arrived, resets their readiness
 * flags, and sends the requests that fill them. IsDataReady is IsDataCoreReady plus the marquee
 * messages having loaded.
 */
using UnityEngine;
using XLua;

namespace SuperGoal
{    
    [System.Reflection.Obfuscation(Exclude = true)]
    [Hotfix(HotfixFlag.Stateless)]
    public class DRAROVODataLoadingManager : MgrSingleton<DRAROVODataLoadingManager> {

        public bool IsLoadingEnd = false;

        /// <summary>
        ///数据是否加载完毕 
        /// </summary>
        public bool IsDataReady {
            // True only when all six flags are set. Marquee loading is the one flag that
            // IsDataCoreReady does not require.
            get {
                return MgrSingleton<DRAROVOAccountManager>.instance.IsAccountDataReady &&
                    MgrSingleton<DRAROVOAccountManager>.instance.IsAchievementDataReady &&
                    MgrSingleton<DRAROVOAccountManager>.instance.IsPropsDataReady &&
                    MgrSingleton<PositionManager>.instance.IsPositionDataReady &&
                    MgrSingleton<GeneralDataManager>.instance.IsGeneralDataReady &&
                    MgrSingleton<BroadcastManager>.instance.IsMarqueeMessagesLoaded;
            }
        }

        public bool IsDataCoreReady {
            get {
                return MgrSingleton<DRAROVOAccountManager>.instance.IsAccountDataReady &&
                    MgrSingleton<DRAROVOAccountManager>.instance.IsAchievementDataReady &&
                    MgrSingleton<DRAROVOAccountManager>.instance.IsPropsDataReady &&
                    MgrSingleton<PositionManager>.instance.IsPositionDataReady &&
                    MgrSingleton<GeneralDataManager>.instance.IsGeneralDataReady;
            }
        }

        /// <summary>
        /// Clears IsLoadingEnd and each manager's readiness flags, including ActivityManager's,
        /// which neither property here reads.
        /// </summary>
        public void InitializeStatus() {
            IsLoadingEnd = false;
            MgrSingleton<DRAROVOAccountManager>.instance.InitializeDataStatus();
            MgrSingleton<PositionManager>.instance.InitializeDataStatus();
            MgrSingleton<GeneralDataManager>.instance.InitializeDataStatus();
            MgrSingleton<ActivityManager>.instance.InitializeDataStatus();
            MgrSingleton<BroadcastManager>.instance.InitializeDataStatus();
        }

        /// <summary>
        /// Sends the account, props, achievement, position, metadata and marquee requests whose
        /// results the readiness properties check. It also sends inbox and VIP requests, which
        /// neither property checks.
        /// </summary>
        public void RequestData() {
            MgrSingleton<AccountManager>.instance.GetAccountInfo();
            MgrSingleton<AccountManager>.instance.GetPackageProps(6);
            MgrSingleton<AccountManager>.instance.GetAchievementRequest();
            MgrSingleton<AccountManager>.instance.GetPositions();
            MgrSingleton<GeneralDataManager>.instance.RequestForMetaData();
            MgrSingleton<BroadcastManager>.instance.RequestForMarquees();
            HandleInboxData();

            MgrSingleton<VipModuleManager>.instance.RequestForUserVipAccount();
        }

        private void HandleInboxData() {
            MgrSingleton<DRAROVOInboxPageManager>.instance.Initialize();
            MgrSingleton<InboxPageManager>.instance.GetLetterMessage();
        }
    }
}
