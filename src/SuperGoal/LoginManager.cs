/*
 * Handles the server's replies to OAuth login and to logout, and resets client state when the user
 * must log in again or resources must be updated. A successful OAuth result is routed by
 * PlatformManager's current optionType, either into the login flow or into account binding. A
 * failed result is shown on a page chosen by that same optionType. A successful logout removes the
 * saved credentials and then runs ClearData followed by Relogin. ReCheckUpdate reuses ClearData
 * before it disconnects the socket and moves to the update page.
 */
using System;
using UnityEngine;
using static SuperGoal.CustomDebug;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    class LoginManager : MgrSingleton<LoginManager>
    {
        public void HandleLoginOAuthResponse(LoginOAuthResponse response)
        {
            // ErrorCode None counts as success; only then is the login result passed on, to
            // exactly one handler chosen by the option type.
            if (response.LoginResult.ErrorCode == LoginErrorCode.None)
            {
                DebugLog("option type is, " + MgrSingleton<PlatformManager>.instance.optionType);
                switch (MgrSingleton<PlatformManager>.instance.optionType)
                {
                    case PlatformManager.OptionType.Login:
                        MgrSingleton<DRAROVOLoginManager>.instance.HandleLoginResult(response.LoginResult);
                        break;
                    case PlatformManager.OptionType.Bind:
                    case PlatformManager.OptionType.GuideBind:
                        BindAccountManager.HandleBindResult(response.LoginResult);
                        break;
                    // Any other option type drops a successful result, though the loading page is
                    // still popped below.
                    default:
                        break;
                }
            }
            else
            {
                DebugLog("ErrorCode is : " + response.LoginResult.ErrorCode);
                DebugLog("option Type is " + MgrSingleton<PlatformManager>.instance.optionType);
                // For Bind, the error is shown only if UserInfoPage already exists and has a
                // container. For GuideBind, BindAccountPage is created first, so the error shows
                // even when that page was not open. Any other type falls back to a pushed error
                // code.
                if (MgrSingleton<PlatformManager>.instance.optionType == PlatformManager.OptionType.Bind)
                {
                    var page = MgrSingleton<PageManager>.instance.GetPage("UserInfoPage") as UserInfoPage;
                    if (page != null && page.getContainer())
                        page.SetErrorCode(MgrSingleton<ErrorCodeManager>.instance.GetErrorById((int)response.LoginResult.ErrorCode));
                }
                else if (MgrSingleton<PlatformManager>.instance.optionType == PlatformManager.OptionType.GuideBind)
                {
                    var page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<BindAccountPage>("BindAccountPage",true,false);
                    if (page != null && page.getContainer())
                        page.SetErrorCode(MgrSingleton<ErrorCodeManager>.instance.GetErrorById((int)response.LoginResult.ErrorCode));
                }
                else
                {
                    MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.LoginResult.ErrorCode, 3);
                }
            }
            // This runs after both the success and the failure branch, so the loading page is
            // removed whatever the outcome.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
        }

        public void HandleUserLogOut(string opcode, byte[] buf)
        {
            LogoutUserResponse response = ProtobufConvert.DeserializeObjectByte<LogoutUserResponse>(buf);
            if (response.ErrorCode == LoginErrorCode.None)
            {
                // Backdating the last fetch time by one hour means any later comparison against
                // the current time sees the cached data as at least an hour old.
                MgrSingleton<GeneralDataManager>.instance.SetLastGetDataTime(DateTime.UtcNow.AddHours(-1));
                // Deleting these three keys means a later read of the saved user ID and tokens
                // finds nothing.
                PlayerPrefs.DeleteKey("UserID");
                PlayerPrefs.DeleteKey("AccessToken");
                PlayerPrefs.DeleteKey("RefreshToken");
                MgrSingleton<DRAROVOLoginManager>.instance.SetLogoutFlag(true);
                ClearDataAndRelogin();
            }
            else
            {
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode, 2);
            }
        }

        /// <summary>
        /// ClearData runs first, so the login page is created after resetAllPages has run and not
        /// before it.
        /// </summary>
        public void ClearDataAndRelogin()
        {
            ClearData();
            Relogin();
        }

        void Relogin()
        {
            // The page is created from its prefab before changePage switches to it by the same
            // name.
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<LoginPage>("LoginPage", false, true);
            MgrSingleton<PageManager>.instance.changePage("LoginPage", true, true);
        }

        /// <summary>
        /// Resets per-account state across many managers and turns the global background back on.
        /// Logout, ClearDataAndRelogin and ReCheckUpdate all share it.
        /// </summary>
        public void ClearData()
        {
            MgrSingleton<PageManager>.instance._popHeaderPage();
            MgrSingleton<MatchPageManager>.instance.SetIsInMatchPage(false);
            MgrSingleton<PageManager>.instance.resetAllPages();
            MgrSingleton<PrefabResManager>.instance.resetAllPages();
            MgrSingleton<DRAROVOAccountManager>.instance.ClearData();
            MgrSingleton<DRAROVOAchievementManager>.instance.ResetData();
            MgrSingleton<SlotMachineManager>.instance.ClearData();
            MgrSingleton<DRAROVOIncentivesManager>.instance.AccountInfo = null;
            MgrSingleton<PositionManager>.instance.ClearData();
            MgrSingleton<DRAROVOHomePopupManager>.instance.NeedThePushPageMap.Clear();
            MgrSingleton<DRAROVORankingManager>.instance.ClearRrefreshFlags();
            MgrSingleton<IncentiveManager>.instance.ClearData();
            MgrSingleton<Global>.instance.globalBG.SetActive(true);

        }

        /// <summary>
        /// The game status is set before the data is cleared and the socket is stopped. The server
        /// address is fetched only after the update page is showing.
        /// </summary>
        public void ReCheckUpdate()
        {
            DebugLogFormat("---   ReCheckUpdate ");
            Game.status = eGameStatus.GS_UPDATINGRESOURCE;
            MgrSingleton<LoginManager>.instance.ClearData();
            MgrSingleton<WebSocketWorker>.instance.DisconnectAndStop();
            MgrSingleton<PageManager>.instance.CreatePageByPrefab<UpdatePage>("UpdatePage", false, true);
            MgrSingleton<PageManager>.instance.changePage("UpdatePage", true, true);
            MgrSingleton<Global>.instance.GetServerAddress();
        }
    }
}
