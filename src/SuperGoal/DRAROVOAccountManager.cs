/*
 * Holds the signed-in user's account, tournament account, achievement, tickets, package props,
 * level settings, mission data and transaction history, and refreshes pages whenever one of them
 * is replaced. Server data arrives through the Set, Update, Handle and Get methods. These store
 * the data, raise the matching ready flag where there is one, and message the header or user info
 * pages, which read the display properties. A rise in achievement level passes control to the
 * achievement manager's UpdateUserLevel, and level settings given to GetCurrentUserLevelSettings
 * pass it to HandleUserLevelUp.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperGoal
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    class DRAROVOAccountManager : MgrSingleton<DRAROVOAccountManager>
    {
        /// <summary>
        /// Main account, replaced by SetAccount for any changed account whose TournamentID is zero
        /// or less.
        /// </summary>
        Account account;
        /// <summary>
        /// Account whose TournamentID is positive; only DisplayTournamentBalance reads it.
        /// </summary>
        Account tournamentAccount;
        Achievement achievement;
        /// <summary>
        /// Each ready flag is set true by its setter and cleared only by InitializeDataStatus, so
        /// callers can poll the flags to learn that each data set has arrived at least once since
        /// then.
        /// </summary>
        bool isAccountDataReady;
        bool isAchievementDataReady;
        bool isTicketDataReady;
        bool isPropsDataReady;
        List<UserLevelSetting> currentUserLevelSettings = new List<UserLevelSetting>();
        /// <summary>
        /// Guards only the two account assignments; the other fields are written without it.
        /// </summary>
        object syncRoot = new object();
        UserLevelSetting claimedUserLevelProps = null;
        Mission tutorialMission = null;
        List<MissionProp> claimedMissionProps = new List<MissionProp>();
        List<RewardTournamentTicket> totalTickets = new List<RewardTournamentTicket>();
        /// <summary>
        /// Keyed by the local date string built in HandleUserTransactionSummary; each list holds
        /// that day's transactions, newest first.
        /// </summary>
        Dictionary<string, List<UserTransaction>> userTransactions = new Dictionary<string, List<UserTransaction>>();
        List<PackageProp> packageProps = new List<PackageProp>();
        public bool CanRefreshTicketAccount = true;
        public bool CanRefreshDiamondAccount = true;
        /// <summary>
        /// Sums the amounts of the diamond (Jewels) props only; props of other types are not counted.
        /// </summary>
        public double DisplayDiamondCount
        {
            get
            {
                double count = 0;
                for (int i = 0; i < packageProps.Count; i++)
                {
                    if (packageProps[i].PropType == (int)PropType.Jewels)
                        count += packageProps[i].PropAmount;
                }
                return count;
            }
        }

        public List<UserLevelSetting> CurrentUserLevelSettings
        {
            get
            {
                return currentUserLevelSettings;
            }
        }

        public UserLevelSetting ClaimedUserLevelProps
        {
            get
            {
                return claimedUserLevelProps;
            }
        }

        public Mission TutorialMission
        {
            get
            {
                return tutorialMission;
            }
        }

        public List<MissionProp> ClaimedMissionProps
        {
            get
            {
                return claimedMissionProps;
            }
        }

        public Achievement UserAchievement
        {
            get
            {
                return achievement;
            }
        }

        public List<RewardTournamentTicket> TotalTickets
        {
            get
            {
                return totalTickets;
            }
        }

        public bool IsAccountDataReady
        {
            get
            {
                return isAccountDataReady;
            }
        }

        public bool IsAchievementDataReady
        {
            get
            {
                return isAchievementDataReady;
            }
        }

        public bool IsTicketDataReady
        {
            get
            {
                return isTicketDataReady;
            }
        }

        public bool IsPropsDataReady
        {
            get
            {
                return isPropsDataReady;
            }
        }

        /// <summary>
        /// userTransactions are grouped by their local transaction date.
        /// </summary>
        /// <value>The user transactions.</value>
        public Dictionary<string, List<UserTransaction>> UserTransactions
        {
            get
            {
                return userTransactions;
            }
        }

        public Account Account
        {
            get
            {
                return account;
            }
        }

        /// <summary>
        /// Yields 0 until an achievement is set, and the level comparisons treat 0 as no level.
        /// </summary>
        public int UserLevel
        {
            get
            {
                return achievement == null ? 0 : achievement.UserLevel;
            }
        }
        public void InitializeDataStatus()
        {
            isAccountDataReady = false;
            isAchievementDataReady = false;
            isTicketDataReady = false;
            isPropsDataReady = false;
        }
        public double DisplayAccountBalance
        {
            get
            {
                var balance = 0.0;
                if (account != null)
                {
                    // Shows whole units only and never a negative value: 12.7 shows 12, while 0.9
                    // and -3.2 show 0.
                    if (Math.Floor(account.Balance) <= 0)
                    {
                        balance = 0;
                    }
                    else
                    {
                        balance = Math.Floor(account.Balance);
                    }
                }
                return balance;
            }
        }

        public double DisplayTournamentBalance
        {
            get
            {
                var balance = 0.0;
                if (tournamentAccount != null)
                {
                    // Applies the same flooring and clamping as DisplayAccountBalance to the
                    // tournament account.
                    if (Math.Floor(tournamentAccount.Balance) <= 0)
                    {
                        balance = 0;
                    }
                    else
                    {
                        balance = Math.Floor(tournamentAccount.Balance);
                    }
                }
                return balance;
            }
        }

        public int TournamentTicketCount
        {
            get
            {
                // Sums TicketNum over tournament-ticket entries only; a total below zero, such as
                // 3 plus -5, is shown as 0.
                int count = 0;
                if (totalTickets != null)
                {
                    for (int i = 0; i < totalTickets.Count; i++)
                    {
                        if (totalTickets[i].TicketType == IncentiveRewardType.TournamentTicket)
                        {
                            count += totalTickets[i].TicketNum;
                        }
                    }
                }
                if (count < 0)
                {
                    count = 0;
                }
                return count;
            }
        }

        /// <summary>
        /// Stores the account, then refreshes the header and redraws the user info page; the ready
        /// flag is raised only after those calls.
        /// </summary>
        public void SetAccount(Account acc)
        {
            lock (syncRoot)
            {
                account = acc;
            }
            PageManager.instance.sendPageMessage("HeaderPage", "RefreshAccount");
            PageManager.instance.refreshPage("UserInfoPage", "refreshPage");
            isAccountDataReady = true;
        }

        public void SetTournamentAccount(Account acc)
        {
            lock (syncRoot)
            {
                tournamentAccount = acc;
            }
            PageManager.instance.sendPageMessage("HeaderPage", "RefreshAccount");
        }

        /// <summary>
        /// Set only when a new achievement raises the level, and cleared once the achievement
        /// manager has been told, so it does not carry over between calls.
        /// </summary>
        bool levelChanged = false;
        public void SetAchievement(Achievement Achievement)
        {
            // The first achievement, when the old one is null, never counts as a level change; a
            // move from level 4 to 5 does, but 5 to 5 or lower does not.
            if(achievement != null && Achievement != null && achievement.UserLevel < Achievement.UserLevel)
            {
                CustomDebug.DebugLogFormat("current Level: {0} vs new Level {1}", achievement.UserLevel, Achievement.UserLevel);
                levelChanged = true;
            }
            else
            {
                CustomDebug.DebugLog("no achievement change");
            }
            // A null argument is stored as well, after which UserLevel reads 0.
            achievement = Achievement;
            PageManager.instance.sendPageMessage("HeaderPage", "RefreshAchievement");
            PageManager.instance.refreshPage("UserInfoPage", "refreshPage");
            if (levelChanged)
            {
                CustomDebug.DebugLog("update the flag of user level upgrade");
                // Runs after the new achievement is stored, because UpdateUserLevel reads
                // UserLevel from this manager.
                MgrSingleton<DRAROVOAchievementManager>.instance.UpdateUserLevel();
                levelChanged = false;
            }
            isAchievementDataReady = true;
        }

        public void SetTotalTickets(List<RewardTournamentTicket> tickets)
        {
            // Logs the count from the previous ticket list, because the new list is assigned
            // below.
            CustomDebug.DebugLogFormat("………… current ticket count is {0} …………", TournamentTicketCount);
            isTicketDataReady = true;
            totalTickets = tickets;
            PageManager.instance.refreshPage("HeaderPage", "refreshTournamentTickets");
            PageManager.instance.refreshPage("UserInfoPage", "refreshTournamentTickets");
        }

        public void SetPackageProp(List<PackageProp> props)
        {
            packageProps = props;
            isPropsDataReady = true;
            PageManager.instance.sendPageMessage("HeaderPage", "RefreshAccount");
        }

        public void UpdatePackageProp(PropsChangedMessage message)
        {
            // Overwrites the amount of every entry whose type matches; a type that is not yet in
            // the list is not added.
            for (int i = 0; i < packageProps.Count; i++)
            {
                if (packageProps[i].PropType == message.PropType)
                {
                    packageProps[i].PropAmount = message.PropAmount;
                }
            }

            PageManager.instance.sendPageMessage("HeaderPage", "RefreshAccount");
        }

        public void OnReceieveAccountsChangedMessage(string opcode, byte[] buf)
        {
            AccountsChangedMessage message = ProtobufConvert.DeserializeObjectByte<AccountsChangedMessage>(buf);
            if (message != null)
            {
                for (int i = 0; i < message.Accounts.Count; i++)
                {
                    var acc = message.Accounts[i];
                    // A positive TournamentID sends the account to the tournament slot; if the
                    // message carries several accounts of one kind, the last one wins.
                    if (acc.TournamentID > 0)
                    {
                        SetTournamentAccount(acc);
                    }
                    else
                    {
                        SetAccount(acc);
                    }
                }
                for (int i = 0; i < message.Achievements.Count; i++)
                {
                    var acv = message.Achievements[i];
                    // Achievements for other clients in the same message are ignored.
                    if (acv.ClientID == DRAROVOUserManager.instance.UserID)
                    {
                        SetAchievement(acv);
                    }
                }
            }
        }

        public void HandleChangeNickNameResponse(ChangeUserNickNameResponse response)
        {
            PageManager.instance.PopLoadingPage();
            // A positive error code means failure and the page stays open; the name-taken case
            // goes to the page itself and every other code goes to the error code manager.
            if (response.ErrorCode > 0)
            {
                if (response.ErrorCode == LoginErrorCode.NickNameAlreadyExists)
                {
                    // 用户名已被使用
                    PageManager.instance.refreshPage("ChangeNickNamePage", "NameExist");
                }
                else
                {
                    MgrSingleton<ErrorCodeManager>.instance.PushErrorCode((int)response.ErrorCode);
                }
            }
            else
            {
                // On success the name is stored, the page is closed and the game is started, in
                // that order.
                DRAROVOUserManager.instance.SetNickName(response.NewNickName);
                PageManager.instance.popPage("ChangeNickNamePage");
                DRAROVOLoginManager.instance.StartGame();
            }
        }

        public void HandleUserTransactionSummary(UserTransactionSummaryResponse response)
        {
            // Cleared before the null check, so a null response leaves an empty history and the
            // page still opens.
            userTransactions.Clear();

            if (response != null)
            {
                // Zero-amount entries are dropped, and the newest-first sort makes each day's list
                // fill newest first as entries are appended.
                var newSummaries = response.Items.Where(t => t.Amount != 0)
                                                 .ToList();

                var ordered = newSummaries.OrderByDescending(t => t.TransactionDate).ToList();
                for (int i = 0; i < ordered.Count; i++)
                {
                    // The reported time is converted to local time before formatting with "d", so
                    // grouping follows the device's time zone and entries from the same local day
                    // share a key.
                    DateTime reported = common.LongToDateTime(ordered[i].TransactionDate);
                    var localDate = common.GetLocalDateTime(reported.ToLocalTime(), "d");
                    if (userTransactions.ContainsKey(localDate))
                    {
                        userTransactions[localDate].Add(ordered[i]);
                    }
                    else
                    {
                        var forMonth = new List<UserTransaction>() { ordered[i] };
                        userTransactions[localDate] = forMonth;
                    }
                }
            }

            // The history page is created and pushed on every call, even when no transaction
            // remains.
            PageManager.instance.CreatePageByPrefab<AccountHistoryPage>("AccountHistoryPage", false);
            PageManager.instance.pushPage("AccountHistoryPage");
        }

        public void GetCurrentUserLevelSettings(List<UserLevelSetting> list)
        {
            // A null list only logs an error and keeps the previous settings. An empty list clears
            // them, skips the roulette update and still calls HandleUserLevelUp, which then logs
            // that the list is empty.
            if (list != null)
            {
                // Replaced in place, so a list obtained earlier from CurrentUserLevelSettings sees
                // the new contents.
                currentUserLevelSettings.Clear();
                currentUserLevelSettings.AddRange(list);
                if (list.Count > 0)
                {
                    // The roulette level comes from the first setting only.
                    MgrSingleton<DRAROVORouletteManager>.instance.UpdateRouletteLevel(list[0].RouletteLevel);
                }
                // Must follow the copy above, because HandleUserLevelUp reads
                // CurrentUserLevelSettings.
                MgrSingleton<DRAROVOAchievementManager>.instance.HandleUserLevelUp();
            }
            else
            {
                CustomDebug.DebugLogError("user level setting list is empty");
            }
        }

        public void GetClaimedUserLevelProps(UserLevelSetting levelSetting)
        {
            claimedUserLevelProps = levelSetting;
            // With no claimed setting, the roulette falls back to level 1.
            MgrSingleton<DRAROVORouletteManager>.instance.UpdateRouletteLevel(levelSetting == null ? 1 : levelSetting.RouletteLevel);
            PageManager.instance.sendPageMessage("NewUserGuidePage", "handleLevelUp");
        }

        public void GetTutorialMission(Mission mission)
        {
            tutorialMission = mission;
        }

        public void GetClaimedMissionProps(List<MissionProp> missionProps)
        {
            // A null argument keeps the previous list; otherwise the list is refilled in place, so
            // a list obtained earlier from ClaimedMissionProps sees the new contents.
            if (missionProps != null)
            {
                claimedMissionProps.Clear();
                claimedMissionProps.AddRange(missionProps);
            }
        }

        /// <summary>
        /// Drops the account, tournament account, achievement and transaction history. The ready
        /// flags, tickets, package props, level settings and mission data are left as they are, and
        /// InitializeDataStatus resets the flags separately.
        /// </summary>
        public void ClearData()
        {
            levelChanged = false;
            account = null;
            tournamentAccount = null;
            achievement = null;
            userTransactions.Clear();
        }
    }
}
