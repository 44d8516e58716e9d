/*
 * Drives the login lifecycle: it restores saved credentials from PlayerPrefs and sends a token
 * verification over the WebSocket, handles the login result, reconnects, records email-binding
 * results and blocks play in restricted regions. StoreLastLoginDataToLocal writes the UserID and
 * both tokens that Relogin and Reconnect later read back. The isTheRegionAvailable flag gates
 * relogin, reconnect and the data-loading page. Game.isReconnect picks which branch
 * HandleLoginResult takes and is cleared at its end. On a reconnect, ReloginToGetData re-fetches
 * account data and restores either the current match or the home or tutorial pages.
 */
namespace SuperGoal
{
    using System;
    using System.IO;
    using DRAROVO.GoalOn.Frontend.Protocol;
    using UnityEngine;
    using XLua;

    [Hotfix(HotfixFlag.Stateless)]
    internal class DRAROVOLoginManager : MgrSingleton<DRAROVOLoginManager>
    {
        /// <summary>
        /// Read from PlayerPrefs on a fresh login; the stored counter stops increasing at 4, so
        /// this never exceeds 4.
        /// </summary>
        private int loginCount;
        /// <summary>
        /// Set true only when Relogin sends a saved-credential verification, false when it falls
        /// back to a page; Reconnect leaves it alone.
        /// </summary>
        public bool isNeedEventsInformation;
        public TimeSpan _timeDifferenceWithServer;
        public bool slotMachineIsAvailable;
        /// <summary>
        /// Last result passed to HandleLoginResult; StoreLastLoginDataToLocal dereferences it and
        /// its User, so it must be set first.
        /// </summary>
        public LoginResult loginResult;
        private bool isLogout;
        public bool emailConfirmed;
        public LoginErrorCode emailBindResult;
        /// <summary>
        /// Starts true and is only ever set false, by HandleUserLocationAvailable; nothing here
        /// sets it back.
        /// </summary>
        private bool isTheRegionAvailable = true;
        /// <summary>
        /// Starts with UserID 0 and Language 0 and remembers the last saved pair, so the profile
        /// file is rewritten only when either changes.
        /// </summary>
        private JavaUserInfoProfile mJavaUserInfoProfile = new JavaUserInfoProfile();

        public int LoginCount
        {
            get
            {
                return this.loginCount;
            }
        }

        public bool IsLogout
        {
            get
            {
                return this.isLogout;
            }
        }

        public void SetLogoutFlag(bool flag)
        {
            this.isLogout = flag;
        }

        /// <summary>
        /// Does nothing once the region has been flagged unavailable.
        /// </summary>
        public void CheckLastLogin()
        {
            if (this.isTheRegionAvailable)
            {
                this.Relogin();
            }
        }

        public void Relogin()
        {
            // Keys written by StoreLastLoginDataToLocal; GetString returns an empty string for a
            // missing key, which the check below treats as absent.
            string key = PlayerPrefs.GetString("UserID");
            string accessToken = PlayerPrefs.GetString("AccessToken");
            string refreshToken = PlayerPrefs.GetString("RefreshToken");
            CustomDebug.DebugLog("chack last login resule, proceed relogin!!!");
            // All three values are required; long.Parse throws if the stored UserID is not numeric
            // text.
            if (!string.IsNullOrEmpty(key) && (!string.IsNullOrEmpty(accessToken) && !string.IsNullOrEmpty(refreshToken)))
            {
                this.isNeedEventsInformation = true;
                VerifyUserAccessTokenRequest request = new VerifyUserAccessTokenRequest {
                    AccessToken = accessToken,
                    RefreshToken = refreshToken,
                    UserID = long.Parse(key),
                    UserDeviceInfo = DeviceInfo.GetUserDeviceInfo()
                };
                MgrSingleton<DRAROVOUserManager>.instance.SetAccessToken(accessToken);
                // The result of this call is not awaited here.
                MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
                CustomDebug.DebugLogFormat("relogin:{0} ", new object[] { key });
            }
            else
            {
                this.isNeedEventsInformation = false;
                // GetInt returns 0 for a missing key, so a client that has never stored this flag
                // is sent to language selection before the login page.
                int num = PlayerPrefs.GetInt("isFirstOpenClient");
                if (num == 0)
                {
                    MgrSingleton<PageManager>.instance.CreatePageByPrefab<LanguageSelectionPage>("LanguageSelectionPage", false, true);
                    MgrSingleton<PageManager>.instance.changePage("LanguageSelectionPage", true, true);
                }
                else
                {
                    MgrSingleton<PageManager>.instance.CreatePageByPrefab<LoginPage>("LoginPage", false, true);
                    MgrSingleton<PageManager>.instance.changePage("LoginPage", true, true);
                }
            }
        }

        /// <summary>
        /// Uses the same credential check as Relogin, but with missing credentials it clears data
        /// and ends the reconnect state instead of showing a page.
        /// </summary>
        public void Reconnect()
        {
            if (this.isTheRegionAvailable)
            {
                CustomDebug.DebugLog("disconnect!!! Try to reconnect!!!!!");
                string key = PlayerPrefs.GetString("UserID");
                string accessToken = PlayerPrefs.GetString("AccessToken");
                string refreshToken = PlayerPrefs.GetString("RefreshToken");
                if (!string.IsNullOrEmpty(key) && (!string.IsNullOrEmpty(accessToken) && !string.IsNullOrEmpty(refreshToken)))
                {
                    VerifyUserAccessTokenRequest request = new VerifyUserAccessTokenRequest {
                        UserID = long.Parse(key),
                        AccessToken = accessToken,
                        RefreshToken = refreshToken,
                        UserDeviceInfo = DeviceInfo.GetUserDeviceInfo()
                    };
                    MgrSingleton<DRAROVOUserManager>.instance.SetAccessToken(accessToken);
                    MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization", false);
                }
                else
                {
                    MgrSingleton<LoginManager>.instance.ClearDataAndRelogin();
                    // Cleared so the next HandleLoginResult does not take the reconnect branch.
                    MgrSingleton<Game>.instance.isReconnect = false;
                }
            }
        }

        public void StoreLastLoginDataToLocal()
        {
            // Convert.ToString gives the decimal text that Relogin and Reconnect parse back with
            // long.Parse.
            PlayerPrefs.SetString("UserID", Convert.ToString(this.loginResult.User.UserID));
            PlayerPrefs.SetString("AccessToken", this.loginResult.AccessToken);
            PlayerPrefs.SetString("RefreshToken", this.loginResult.RefreshToken);
            MgrSingleton<DRAROVOUserManager>.instance.SetAccessToken(this.loginResult.AccessToken);
        }

        /// <summary>
        /// An ErrorCode of 0 means success; any other value only pushes that code to
        /// ErrorCodeManager.
        /// </summary>
        public void HandleLoginResult(LoginResult result)
        {
            this.loginResult = result;
            // These popup settings are applied before the error check, so they change on failed
            // logins too.
            MgrSingleton<DRAROVOHomePopupManager>.instance.SetIsInHomePage(false);
            MgrSingleton<DRAROVOHomePopupManager>.instance.SetAllowPopup(true);
            if (this.loginResult.ErrorCode == 0)
            {
                MgrSingleton<GeneralDataManager>.instance.SetIsShowActivityPopupPage(false);
                this.SetLogoutFlag(false);
                if (result.User != null)
                {
                    // The key is the user ID followed by the text, e.g. user 42 gives
                    // "42LastLoginDate", and the value is today's date in the current culture's
                    // short format.
                    PlayerPrefs.SetString(result.User.UserID + "LastLoginDate", DateTime.Now.Date.ToShortDateString());
                    CustomDebug.DebugLogFormat("userinfo: {0} - {1} - {2}", new object[] { this.loginResult.User.UserID, this.loginResult.User.NickName, this.loginResult.RecommendName });
                }
                MgrSingleton<DRAROVOUserManager>.instance.SetNewUser(this.loginResult.IsNewUser);
                MgrSingleton<DRAROVOUserManager>.instance.SetRecommendName(this.loginResult.RecommendName);
                if (result.User != null)
                {
                    // Writes the profile file only when the user or the language differs from the
                    // last save.
                    this.mJavaUserInfoProfile.Save(result.User.UserID, (int) MgrSingleton<LanguageController>.instance.GetLanguageType());
                }
                // The reconnect branch needs both the reconnect flag and an existing account;
                // otherwise the result is handled as a fresh login.
                if (MgrSingleton<Game>.instance.isReconnect && (MgrSingleton<DRAROVOAccountManager>.instance.Account != null))
                {
                    Game.status = eGameStatus.GS_GAME;
                    if (result.User == null)
                    {
                        // Without a User, no credentials are stored and no data is re-fetched.
                        MgrSingleton<PageManager>.instance.changePage("LoadingPage", true, true);
                    }
                    else
                    {
                        this.StoreLastLoginDataToLocal();
                        MgrSingleton<DRAROVOUserManager>.instance.SetUser(result.User);
                        MgrSingleton<DRAROVOUserManager>.instance.SetAccessToken(this.loginResult.AccessToken);
                        ReloginToGetData();
                    }
                }
                else
                {
                    MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "exitPage", new object[0]);
                    Game.status = eGameStatus.GS_GAME;
                    MgrSingleton<DRAROVOUserManager>.instance.SetAccessToken(result.AccessToken);
                    MgrSingleton<DRAROVOUserManager>.instance.SetUser(result.User);
                    // Example: a stored 2 gives loginCount 2 and stores 3; a stored 4 stays 4.
                    this.loginCount = PlayerPrefs.GetInt("loginCount", 0);
                    if (this.loginCount < 4)
                    {
                        PlayerPrefs.SetInt("loginCount", this.loginCount + 1);
                    }
                    // New users get the nickname page pushed instead of StartGame, so StartGame's
                    // initialization does not run on this path.
                    if (result.IsNewUser)
                    {
                        ChangeNickNamePage page = MgrSingleton<PageManager>.instance.CreatePageByPrefab<ChangeNickNamePage>("ChangeNickNamePage", false, true);
                        MgrSingleton<PageManager>.instance.pushPage("ChangeNickNamePage");
                    }
                    else
                    {
                        this.StartGame();
                    }
                }
            }
            else
            {
                MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int) this.loginResult.ErrorCode, 2f);
            }
            // Runs on every path, including a failed login.
            MgrSingleton<Game>.instance.isReconnect = false;
        }

        public void HandleEmailBindedResult(EmailBindingInfoResponse response)
        {
            if (response != null)
            {
                // The binding is accepted only when both UserID and Email match the current user;
                // otherwise emailConfirmed keeps its old value.
                if ((response.UserID != MgrSingleton<DRAROVOUserManager>.instance.UserID) || (response.Email != MgrSingleton<DRAROVOUserManager>.instance.UserInfo.Email))
                {
                    CustomDebug.DebugLogFormat("bind email failed: UserID = {0} - Email = {1}", new object[] { response.UserID, response.Email });
                }
                else
                {
                    this.emailConfirmed = response.EmailConfirmed;
                }
            }
        }

        public void HandleBindEmail(EmailBindingResponse response)
        {
            // The loading page is popped before the null check, so even a null response dismisses
            // it.
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            if (response != null)
            {
                this.emailBindResult = response.ErrorCode;
                // With a null response, emailBindResult keeps its previous value and the page is
                // not refreshed.
                MgrSingleton<PageManager>.instance.refreshPage("GiftTournamentClaimPage", "bindEmail");
            }
        }

        /// <summary>
        /// A true value changes nothing, so an unavailable region is never restored here.
        /// </summary>
        public void HandleUserLocationAvailable(bool locationAvailable)
        {
            if (!locationAvailable)
            {
                MgrSingleton<PageManager>.instance.popAllPage();
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<RegionalRestrictionPage>("RegionalRestrictionPage", false, true);
                MgrSingleton<PageManager>.instance.changePage("RegionalRestrictionPage", true, true);
                this.isTheRegionAvailable = false;
            }
        }

        /// <summary>
        /// Popup and promotion managers are initialized, then credentials are stored, which needs
        /// loginResult, then the language and device registration are requested; the data-loading
        /// page is pushed only when the region is available.
        /// </summary>
        public void StartGame()
        {
            MgrSingleton<DRAROVOHomePopupManager>.instance.Initialize();
            MgrSingleton<PromotionManager>.instance.Initialize();
            this.StoreLastLoginDataToLocal();
            MgrSingleton<LanguageSelectionManager>.instance.RequestChangeLanguage(MgrSingleton<LanguageController>.instance.GetLanguageType());
            MgrSingleton<GeneralDataManager>.instance.RegisterDevice();
            if (this.isTheRegionAvailable)
            {
                MgrSingleton<PageManager>.instance.CreatePageByPrefab<DataLoadingPage>("DataLoadingPage", true, true);
                MgrSingleton<PageManager>.instance.pushPage("DataLoadingPage");
            }
        }

        /// <summary>
        /// Resets the store-page state and reloads account data after a reconnect, then either
        /// refreshes the open match or rebuilds the page stack from the home or tutorial page.
        /// </summary>
        private static void ReloginToGetData()
        {
            MgrSingleton<DRAROVOStorePageManager>.instance.IsInStorePage = false;
            MgrSingleton<DRAROVOStorePageManager>.instance.QuickBuyCoin = false;
            MgrSingleton<DRAROVOStorePageManager>.instance.NeededCoin = 0.0;
            MgrSingleton<PageManager>.instance.PopLoadingPage();
            MgrSingleton<AccountManager>.instance.GetAccountInfo();
            MgrSingleton<AccountManager>.instance.GetPackageProps(6);
            MgrSingleton<AccountManager>.instance.GetPositions();
            MgrSingleton<AccountManager>.instance.GetAchievementRequest();
            if (MgrSingleton<MatchPageManager>.instance.IsInMatchPage)
            {
                // Single-player matches re-request the game runner, plus the jackpot once the
                // match is finished; any other match type re-requests the tournament account.
                if (MgrSingleton<MatchPageManager>.instance.MatchType == SuperGoal.MatchType.SinglePlayer)
                {
                    MgrSingleton<TradingManager>.instance.RequestGetGameRunner(MgrSingleton<MatchPageManager>.instance.MatchID);
                    if (MgrSingleton<MatchPageManager>.instance.IsMatchFinished)
                    {
                        MgrSingleton<IncentiveManager>.instance.GetUserMatchJackpot(MgrSingleton<MatchPageManager>.instance.MatchID);
                    }
                }
                else
                {
                    MgrSingleton<TournamentManager>.instance.RequestGetTournamentAccount(MgrSingleton<MatchPageManager>.instance.MatchID, MgrSingleton<DRAROVOTournamentManager>.instance.TournamentID);
                }
                MgrSingleton<PageManager>.instance.refreshPage("InPlayTransactionPage", "closePage");
                // Match orders are fetched only with a nonzero match ID and loaded user info.
                if ((MgrSingleton<MatchPageManager>.instance.MatchID != 0L) && (MgrSingleton<DRAROVOUserManager>.instance.UserInfo != null))
                {
                    MgrSingleton<OrderManager>.instance.RequestGetMatchOrders(MgrSingleton<MatchPageManager>.instance.MatchID, MgrSingleton<DRAROVOTournamentManager>.instance.TournamentID, 360, 0L);
                }
            }
            else
            {
                // Clears both page managers, the solo match list and the match type before leaving
                // the match page, so no stale match state remains.
                MgrSingleton<PageManager>.instance.resetAllPages();
                MgrSingleton<PrefabResManager>.instance.resetAllPages();
                MgrSingleton<DRAROVOSoloMatchListManager>.instance.ClearData();
                MgrSingleton<MatchPageManager>.instance.SetMatchType(SuperGoal.MatchType.None);
                MgrSingleton<PageManager>.instance.sendPageMessage("MatchPage", "exitPage", new object[0]);
                // With the tutorial available, level 1 and level 2 users get their guide pages
                // with tutorial status true; any other level goes home with status false.
                if (MgrSingleton<GeneralDataManager>.instance.IsNewPlayerTutorialAvailable)
                {
                    MgrSingleton<DRAROVOUserGuideManager>.instance.IsFromTutorial = false;
                    if (MgrSingleton<DRAROVOAccountManager>.instance.UserLevel == 1)
                    {
                        MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateTutorialStatus(true);
                        MgrSingleton<PageManager>.instance.CreatePageByPrefab<NewUserGuidePage>("NewUserGuidePage", false, true);
                        MgrSingleton<PageManager>.instance.changePage("NewUserGuidePage", true, true);
                    }
                    else if (MgrSingleton<DRAROVOAccountManager>.instance.UserLevel == 2)
                    {
                        MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateTutorialStatus(true);
                        MgrSingleton<PageManager>.instance.CreatePageByPrefab<SecondLevelUserGuidePage>("SecondLevelUserGuidePage", false, true);
                        MgrSingleton<PageManager>.instance.changePage("SecondLevelUserGuidePage", true, true);
                    }
                    else
                    {
                        MgrSingleton<DRAROVOUserGuideManager>.instance.UpdateTutorialStatus(false);
                        MgrSingleton<PageManager>.instance.CreatePageByPrefab<HomePage>("HomePage", true, true);
                        MgrSingleton<PageManager>.instance.changePage("HomePage", true, true);
                    }
                }
                else
                {
                    MgrSingleton<PageManager>.instance.CreatePageByPrefab<HomePage>("HomePage", true, true);
                    MgrSingleton<PageManager>.instance.changePage("HomePage", true, true);
                }
            }
        }

        /// <summary>
        /// Holds the user ID and language last written to a JSON file under persistentDataPath,
        /// together with channel, device, platform and URL details.
        /// </summary>
        private class JavaUserInfoProfile
        {
            public long UserID { get; set; }

            public int Language { get; set; }

            public void Save(long _UserID, int _Language)
            {
                // Example: a fresh instance (0, 0) saving user 42 with language 1 writes the file;
                // repeating the same call writes nothing.
                if ((this.UserID != _UserID) || (this.Language != _Language))
                {
                    this.UserID = _UserID;
                    this.Language = _Language;
                    this.Save();
                }
            }

            private void Save()
            {
                string filepath = Application.persistentDataPath + "/JavaUserInfoProfile.json";
                // Each key is added to the config's hashTable, and saveFile then writes the file.
                JsonConfig config = new JsonConfig(filepath);
                config.hashTable.Add("Version", "1.0.0");
                config.hashTable.Add("ChannelID", Const.ChannelID);
                config.hashTable.Add("DeviceID", DeviceInfo.UUID);
                config.hashTable.Add("Platform", Const.Platform.ToString());
                config.hashTable.Add("DeviceType", SystemInfo.deviceType.ToString());
                config.hashTable.Add("UserID", this.UserID);
                config.hashTable.Add("Language", this.Language);
                config.hashTable.Add("PreUrl", HttpsUtil.PreUrl);
                config.saveFile();
                new JsonConfig(filepath).readFile();
            }
        }
    }
}
