/*
 * Drives one game run through every home-screen and header button in turn, with the Buttons table
 * as the script. Each row names the button to click, the request the server must then have
 * received (or null to skip that check), a line the shown screen must contain, and the button that
 * closes the page. The home popups are dismissed once before the loop. Every row must end back on
 * the home screen, because the next row's button is clicked from there.
 */
using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J5 home buttons: from the home screen (reached by the saved session, as J3), each button of HomePage and of the
    /// header opens its page or sends its request; the page's own close button leads back home before the next one.
    /// Data: data/homebuttons.json.
    /// </summary>
    public class HomeButtonsTests
    {
        // button, the request the server must receive (or null), a node the page shows, the page's close button
        static readonly string[][] Buttons =
        {
            new[] { "OnSolo", "ws GetMatchProfilesRequest", "SoloMatchListPage(Clone)/MatchScrollView/mMatchContainer/MatchBar(Clone)/homeName \"Northbridge FC\"", "onBack" },
            new[] { "OnSlot", "ws GetSlotMachineRequest", "SlotMachinePage(Clone)/OnPlayButton/OnPlay/FreeSpins/FreeSpinsCount \"x5\"", "OnReturn" },
            new[] { "OnCoinTournaments", "ws GetTournamentsRequest", "TournamentListPage(Clone)/CoinsTournamentEntrance/onFirstTournament/firstTournamentParticipants \"14\"", "onBack" },
            new[] { "OnRanking", "http /api/board/rank/winning/board", "RankingPage(Clone)/RankScrollView/RankContainer/RankBar(Clone)/nickName \"Maya\"", "onBack" },
            new[] { "OnStore", "ws GetMerchantInventoryRequest", "StorePage(Clone)/bg/payParent/payItemTemp(Clone)/onMoneyButtton/money \"$0.99\"", "onBack" },
            new[] { "OnVip", "http /api/vip/vip/activities", "VipActivityPage(Clone)/VipProduct/GoldCount \"75,000\"", "onClose" },
            new[] { "OnRedeem", "http /api/prop/mall/coupon/templates", "RedeemItemContent(Clone)/redeemDescription \"Gift card 10\"", "onBack" },
            new[] { "onPromotion", "http /api/promotion/promotion/list", "PromotionPage(Clone)/BG/DetailsContent/NoticeContent/gameNotice \"Join the weekend cup: double coins on every win.\"", "onClose1" },
            new[] { "OnInbox", null, "InboxPage(Clone)/Container/InboxScrollView/InboxContainer/LetterBar(Clone)/msgTitle", "onClose" },
            new[] { "OnTask", "http /api/achievement/mission/list", "TaskPage(Clone)/taskPageContainer/DailyTaskParent/DailyMissionContainer/MissionBar(Clone)/missionName \"Place 3 bets today\"", "onBack" },
            new[] { "OnBackpack", "http /api/prop/pack/exchangeconfig", "BagPage(Clone)/BagPageParent/contentParent/BagScrollContent/bagItem(Clone)/itemCount \"35\"", "btnReturn" },
            new[] { "OnSetting", null, "SettingPage(Clone)/Pulice resources-1/VersionsText \"1.0.0\"", "onCloseSetting" },
            new[] { "onStartWheel", null, "LuckWheelPage(Clone)/Wheel/luckyWheel/wheelContainer/Sector2/SectorCount2 \"500\"", "onClose" },
            new[] { "OnGameDonotWink", null, "CupCoinPage(Clone)/panelSart/btnFreePlay/txtFreePlayTimes \"x3\"", "btnClose" },
            new[] { "OnTradingRecord", "ws UserSoloOrdersRequest", "AllTransactionPage(Clone)/mContainer/AllTransactionContent/SingleScrollView/SingleContentParent/OrderBar(Clone)/homeName \"Northbridge FC\"", "onClose" },
            new[] { "OnAvatar", "ws UserWeekyWonAmountRequest", "UserInfoPage(Clone)/mContainer/Pulice resources-1/mCoinsNumsText \"12,500 coins\"", "onClose" },
            new[] { "OnBuyCoin", "ws GetDiscounListRequest", "StorePage(Clone)/bg/ticketParent/ticketItemTemp(Clone)/itemButton/price \"4500\"", "onBack" },
            new[] { "OnBuyDiamond", "http /api/achievement/roulette/fortune/roulettes", "DiamondObtainPage(Clone)/onSelect/CurrentBetAmount \"1,000\"", "onReturn" },
            new[] { "onVipInfo", null, "UserVipInfoPage(Clone)/CurrentVipLvl \"VIP 2\"", "onClose" },
        };

        [Fact]
        public void EveryHomeAndHeaderButtonOpensItsPage()
        {
            // A seeded data folder, passed to GameRun together with homebuttons.json; the run is
            // disposed when the using block ends.
            string folder = GameRun.SeededDataFolder();
            using (GameRun run = new GameRun("homebuttons.json", folder))
            {
                // The first home request is awaited with an explicit limit of 20, before any click
                // is sent.
                Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
                // The home popups (daily reward, then the win) close first; the wheel unlocks 10 s after the metadata.
                string screen = run.Run("wait 3", "click onClose", "wait 1", "click onClose", "wait 8", "show");
                // Proves the eight-second wait was long enough: the wheel button must already be
                // on the home page, since the onStartWheel row clicks it.
                Assert.Contains("HomePage(Clone)/StartWheelObj/onStartWheel [button]", screen);
                foreach (string[] b in Buttons)
                {
                    // Two seconds pass between the click and the capture of the screen that the
                    // next checks search.
                    screen = run.Run("click " + b[0], "wait 2", "show");
                    // Rows whose request entry is null (OnInbox, OnSetting, onStartWheel,
                    // OnGameDonotWink and onVipInfo) have only their page checked.
                    if (b[1] != null)
                    {
                        Assert.True(run.Received(b[1]), b[0] + " sends " + b[1]);
                    }
                    // The whole screen dump goes into the failure message, so a missing node can
                    // be compared with what was actually shown.
                    Assert.True(screen.Contains(b[2]), b[0] + " shows " + b[2] + "\n" + screen);
                    screen = run.Run("click " + b[3], "wait 1", "show");
                    // The OnSolo button marks the home page. If a close button did not lead back
                    // there, the next row's click would land on the wrong screen, so the loop
                    // stops here and puts the screen in the message.
                    Assert.True(screen.Contains("HomePage(Clone)/OnSolo [button]"), b[0] + ": " + b[3] + " leads back home\n" + screen);
                }
            }
        }
    }
}
