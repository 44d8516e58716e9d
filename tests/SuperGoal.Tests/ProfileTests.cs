/*
 * Runs two profile scenarios against settings.json, each with a seeded data folder whose stored
 * level for user 1001 decides whether the level-up page appears. With the stored level equal to
 * the server's 5, the profile opens and level settings are never asked for. With 4, the client
 * asks for level 5's settings, shows the level-up page and stores the new level, so a second run
 * on the same folder shows nothing. Both reach home through SettingsTests.ToHome.
 */
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J36 the profile with its experience rules, and the level-up page after a level change, from the program's start
    /// with the saved session against data/settings.json. The level last seen is kept per user in PlayerPrefs
    /// ("1001_CurrentUserLevel"); the server's achievement says level 5.
    /// </summary>
    public class ProfileTests
    {
        /// <summary>
        /// Prefix of the profile content in the screen dump; the spaces and hyphen are part of the
        /// object name as the dump prints it.
        /// </summary>
        const string Profile = "ui_pushPage/UserInfoPage(Clone)/mContainer/Pulice resources-1/";

        [Fact]
        public void TheProfileShowsLevelBalancesAndTheExperienceRules()
        {
            // Seeded level 5 equals the server's level, so no level-up should follow.
            using (GameRun run = new GameRun("settings.json", GameRun.SeededDataFolder(", \"1001_CurrentUserLevel\": 5")))
            {
                SettingsTests.ToHome(run);
                run.Run("click OnAvatar");
                Assert.True(run.WaitFor("ws UserWeekyWonAmountRequest"));
                Assert.True(run.WaitFor("http /api/achievement/experience/logs GetExperienceLogRequest"));
                string screen = run.Run("wait 1", "show");
                // Only the start of the log request body is checked: user 1001 and OperationType
                // 0.
                Assert.Contains("<- http /api/achievement/experience/logs GetExperienceLogRequest {\"UserID\":1001,\"OperationType\":0", run.ServerLog.ToString());
                Assert.Contains(Profile + "mNickName \"Ann\"", screen);
                Assert.Contains(Profile + "mUserLevel \"Lv. 5\"", screen);
                Assert.Contains(Profile + "mBalance \"12,500\"", screen);
                Assert.Contains(Profile + "ticketBG/mTicketNum \"35\"", screen);
                Assert.Contains(Profile + "VipLevelTxt \"2\"", screen);
                Assert.Contains(Profile + "mCoinsNumsText \"12,500 coins\"", screen);
                // Today's log has reached the daily maximum.
                Assert.Contains(Profile + "MaxExpHintTxt \"You have reached today's EXP limit.\"", screen);
                // Stored and server levels agree, so level settings are not requested.
                Assert.False(run.Received("ws GetUserLevelSettingsRequest"));

                screen = run.Run("click onExpTip", "wait 1", "show");
                const string rules = "ui_pushPage/ExperienceObtainRulePage(Clone)/";
                Assert.Contains(rules + "PlayMethod \"How to play\"", screen);
                Assert.Contains(rules + "ContentContainer/RuleContainer/RowItem(Clone)/playMethodLbl \"Place a bet\"", screen);
                // The bet rule's daily cap is shown as 200xp.
                Assert.Contains(rules + "ContentContainer/RuleContainer/RowItem(Clone)/multipleColObj/highestDaily \"200xp\"", screen);
                // A rule without a daily maximum shows "/"; the summary row has one column.
                Assert.Contains(rules + "ContentContainer/RuleContainer/RowItem(Clone)/multipleColObj/highestDaily \"/\"", screen);
                Assert.Contains(rules + "ContentContainer/RuleContainer/RowItem(Clone)/summaryTxt \"You can earn up to 500 EXP a day.\"", screen);

                screen = run.Run("click onClose", "wait 1", "show");
                Assert.DoesNotContain("ExperienceObtainRulePage", screen);
                // Closing the rules leaves the profile open underneath.
                Assert.Contains(Profile + "onExpTip [button]", screen);
            }
        }

        [Fact]
        public void ALevelChangeShowsTheLevelUpPageOnce()
        {
            // Stored level 4 is one below the server's 5, which brings up the level-up page; the
            // same folder is reused by the second run below.
            string folder = GameRun.SeededDataFolder(", \"1001_CurrentUserLevel\": 4");
            using (GameRun run = new GameRun("settings.json", folder))
            {
                SettingsTests.ToHome(run);
                Assert.True(run.WaitFor("ws GetUserLevelSettingsRequest"));
                string screen = run.Run("wait 1", "show");
                // The request asks for the new level 5, not the stored 4.
                Assert.Contains("<- ws GetUserLevelSettingsRequest {\"UserID\":1001,\"Language\":2,\"UserLevel\":5}", run.ServerLog.ToString());
                const string page = "ui_pushPage/UserLevelUpPage(Clone)/";
                Assert.Contains(page + "PreviousLevelTxt \"4\"", screen);
                Assert.Contains(page + "NewLevelTxt \"5\"", screen);
                Assert.Contains(page + "RewardPrizeContainer/RewardPrizeItem(Clone)/PrizeAmount \"5,000\"", screen);
                Assert.Contains(page + "RewardPrizeContainer/RewardPrizeItem(Clone)/PrizeName \"Diamonds\"", screen);
                Assert.Contains(page + "LevelUpRewardTips \"Rewards for reaching level 5\"", screen);
                Assert.Contains(page + "onConfirm/confirmTxt \"OK\"", screen);
                // The unlocked-module text is checked only after two more seconds.
                screen = run.Run("wait 2", "show");
                Assert.Contains(page + "UnlockedModuleText \"Keep playing to unlock more\"", screen);

                screen = run.Run("click onConfirm", "wait 1", "show");
                Assert.DoesNotContain("UserLevelUpPage", screen);
                Assert.Contains("HomePage(Clone)/OnSolo [button]", screen);
            }
            // The new level was stored: the next start shows no level-up.
            using (GameRun run = new GameRun("settings.json", folder))
            {
                SettingsTests.ToHome(run);
                string screen = run.Run("wait 2", "show");
                Assert.DoesNotContain("UserLevelUpPage", screen);
                Assert.False(run.Received("ws GetUserLevelSettingsRequest"));
            }
        }
    }
}
