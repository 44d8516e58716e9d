/*
 * Drives the client through the tournament screens against scripted server data and checks both
 * what it sends and what it draws. Start seeds a session flagged so the tournament popup is
 * queued, waits for the home screen and closes the two other popups. Each test then steps through
 * clicks, drags and waits with Run, reads the screen text from "show" and searches ServerLog for
 * request prefixes. Some tests feed the client server pushes mid-run: ticket changes, a ranking
 * refresh, and FullTime's finished-match notice. Together with the settled ranking strings, these
 * drive the result panel. One test rewrites tournaments.json into a temporary file to add a second
 * cup.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J21-J24 tournaments: from home by the saved session (as J3), the coin tiers and the gift cards, the tier
    /// missions, joining and entering, my tournaments and the tournament popup. Data: data/tournaments.json (coin
    /// tournaments, a coin popup) and data/tournaments-gift.json (gift tournaments, a gift popup); the server time is
    /// 23 minutes after the kick-off of both matches.
    /// </summary>
    public class TournamentTests
    {
        /// <summary>
        /// Path prefix of the tournament list page. Most screen lines asserted below start with it.
        /// </summary>
        const string List = "TournamentListPage(Clone)/";
        /// <summary>
        /// Card path relative to a list container. It follows List plus "TournamentList/" on the
        /// tier list, or the joined page's root on my tournaments, so one constant serves both
        /// pages.
        /// </summary>
        const string Card = "TournamentContentParent/TournamentContent(Clone)/Container/";

        /// <summary>
        /// Every tournament test starts here and owns the returned run, releasing it through its
        /// using block.
        /// </summary>
        static GameRun Start(string dataFile)
        {
            // newUserWithActivity: not the first visit, so the tournament popup is queued.
            string folder = GameRun.SeededDataFolder(", \"newUserWithActivity1001\": 1");
            GameRun run = new GameRun(dataFile, folder);
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            // The home popups: the daily reward and the win close first; the tournament popup follows.
            run.Run("wait 3", "click onClose", "wait 1", "click onClose", "wait 2");
            return run;
        }

        [Fact]
        public void CoinTiersShowPlayersFeesMissionsAndCards()
        {
            using (GameRun run = Start("tournaments.json"))
            {
                string screen = run.Run("show");
                Assert.Contains("TournamentActivity(Clone)/ActivityContainer/tournamentContent/homeTeamName \"Northbridge FC\"", screen);
                // The popup is closed before OnCoinTournaments. The check below confirms it did
                // not stay over the list.
                screen = run.Run("click onClose", "wait 1", "click OnCoinTournaments", "wait 2", "show");
                Assert.DoesNotContain("TournamentActivity", screen);
                // ServerLog lines read "<- ws" or "<- http", then the request name and its JSON
                // body. The expected text stops before the closing brace, so fields after Type are
                // not pinned. Type 0 and Rewardable "0" mark the coin list, against 1 and "1" in
                // the gift test.
                Assert.Contains("<- ws GetTournamentsRequest {\"UserID\":1001,\"Language\":2,\"Type\":0", run.ServerLog.ToString());
                Assert.Contains("<- ws GetTournamentParticipantsByTypeRequest {\"UserID\":1001,\"Rewardable\":\"0\"}", run.ServerLog.ToString());
                Assert.Contains(List + "CoinsTournamentEntrance/onFirstTournament/firstTournamentParticipants \"14\"", screen);
                Assert.Contains(List + "CoinsTournamentEntrance/onSecondTournament/secondTournamentEnterFree \"Entry fee: 5000 Coins\"", screen);
                // The third tier's mission reads 3 of 3. That is why clicking onThirdTask later
                // claims it, instead of opening the detail page as onFirstTask does.
                Assert.Contains(List + "CoinsTournamentEntrance/onThirdTask/thirdTaskText \"Progress: 3/3\"", screen);

                // An unfinished tier mission opens its detail with the tier's fee.
                screen = run.Run("click onFirstTask", "wait 1", "show");
                Assert.Contains("TournamentMissionPage(Clone)/content/CanNotCollectContent/promptText \"Play 3 matches with an entry fee of 1000 to win 300 Coins.\"", screen);
                screen = run.Run("click onClose", "wait 1", "click onFirstTournament", "wait 2", "show");
                Assert.DoesNotContain("TournamentMissionPage", screen);
                // Opening the first tier asks for the members of the cup on match 501 with
                // definition 801, the same pair the join request later carries.
                Assert.Contains("<- ws GetTournamentMembersRequest {\"UserID\":1001,\"MatchID\":501,\"TournamentDefinitionID\":801", run.ServerLog.ToString());
                Assert.Contains(List + "TournamentList/" + Card + "onEntry/entryFee \"Entry fee: 1,000\"", screen);
                Assert.Contains(List + "TournamentList/" + Card + "members/membersCount \"14\"", screen);
                Assert.Contains(List + "TournamentList/" + Card + "notFinishedContainer/CoinsPoolContent/coinsPoolValue \"9,000\"", screen);
                // The data's server time is past kick-off, so the card reads "In play".
                Assert.Contains(List + "TournamentList/" + Card + "matchStatus \"In play\"", screen);
                Assert.Contains(List + "TournamentList/onTask/currentTaskText \"Progress: 1/3\"", screen);

                screen = run.Run("click onCoinsHelp", "wait 1", "show");
                // Only the start of the help text is matched, so the rest of the rules text may
                // change without breaking the test.
                Assert.Contains("HelpPage(Clone)/RawBackground/helpText \"Entry: 900 coins.", screen);
                // Back returns to the tiers; a finished mission is claimed.
                run.Run("click onClose", "wait 1", "click onBack", "wait 1", "click onThirdTask");
                // Waits on the path alone. The request name and mission ID are checked in the log
                // after the prize page has had time to open.
                Assert.True(run.WaitFor("http /api/achievement/mission/claim"));
                screen = run.Run("wait 2", "show");
                Assert.Contains("<- http /api/achievement/mission/claim ClaimMissionRequest {\"UserID\":1001,\"MissionID\":63", run.ServerLog.ToString());
                // Assert.True with the screen as its message prints the whole screen text when the
                // prize amount is missing, which helps locate a changed path.
                Assert.True(screen.Contains("MultiplePrizeConfirmPage(Clone)/RewardContainer/PrizeContainer/PrizeItemContent(Clone)/PrizeAmount \"3,000\""), screen);
            }
        }

        [Fact]
        public void GiftPopupOpensTheGiftCardsAndMyTournaments()
        {
            using (GameRun run = Start("tournaments-gift.json"))
            {
                string screen = run.Run("show");
                // The countdown is matched only up to the minutes. The seconds tick between runs,
                // so including them would tie the test to timing.
                Assert.Contains("TournamentActivity(Clone)/ActivityContainer/tournamentContent/countDown \"Ends in 47:36:", screen);
                // In this data the popup belongs to a gift cup, so onTournamentMatch opens the
                // gift list. Type 1 and Rewardable "1" in the requests below show this.
                screen = run.Run("click onTournamentMatch", "wait 3", "show");
                Assert.Contains("<- ws GetTournamentsRequest {\"UserID\":1001,\"Language\":2,\"Type\":1", run.ServerLog.ToString());
                Assert.Contains("<- ws GetTournamentParticipantsByTypeRequest {\"UserID\":1001,\"Rewardable\":\"1\"}", run.ServerLog.ToString());
                Assert.DoesNotContain("TournamentActivity", screen);
                // The first gift visit shows how to play; gift cards show the ticket count and the prize.
                Assert.Contains("PlayDescriptionPage(Clone)/ClaimDetail/onConfirm [button]", screen);
                // For gift cups the fee is a ticket count, printed without a thousands separator
                // or currency.
                Assert.Contains(List + "TournamentList/" + Card + "onEntry/entryFee \"Entry fee: 2\"", screen);
                Assert.Contains(List + "TournamentList/" + Card + "notFinishedContainer/GiftPoolContent/giftValueTxt \"Headphones\"", screen);
                Assert.Contains(List + "TournamentList/" + Card + "poolDesc \"Prize\"", screen);
                Assert.Contains(List + "TournamentList/onTask/currentTaskText \"Progress: 1/2\"", screen);
                // Gift cards show the gift pool instead of the coin pool, so no coin pool line may
                // appear at all.
                Assert.DoesNotContain("CoinsPoolContent", screen);

                // onConfirm dismisses the how-to-play page before my tournaments is opened.
                screen = run.Run("click onConfirm", "wait 1", "click onMyTournament", "wait 3", "show");
                Assert.Contains("<- ws GetJoinedTournamentsRequest {\"UserID\":1001,\"Language\":2,\"RequestType\":1}", run.ServerLog.ToString());
                // The day bars are dated month/day/year, and in this data the later day comes
                // first.
                Assert.Contains("MyJoinedTournamentPage(Clone)/BarParent/onFirstBar/firstBarText \"6/1/2030\"", screen);
                Assert.Contains("MyJoinedTournamentPage(Clone)/BarParent/onSecondBar/secondBarText \"5/30/2030\"", screen);
                Assert.Contains("MyJoinedTournamentPage(Clone)/" + Card + "notFinishedContainer/GiftPoolContent/giftValueTxt \"Gift card 50\"", screen);
                // A joined cup's entry button reads "Play" rather than showing a fee.
                Assert.Contains("MyJoinedTournamentPage(Clone)/" + Card + "onEntry/entryText \"Play\"", screen);
                screen = run.Run("click onBack", "wait 1", "show");
                Assert.DoesNotContain("MyJoinedTournamentPage", screen);
                // onBack returns to the gift list, recognised here by its gift help button.
                Assert.Contains(List + "giftHelp/onGiftHelp [button]", screen);
            }
        }

        [Fact]
        public void MyCoinTournamentsKeepOnlyTheChosenTier()
        {
            using (GameRun run = Start("tournaments.json"))
            {
                // This time the coin popup's onTournamentMatch leads to the tiers. The first tier
                // is picked before opening my tournaments, which then holds only that tier's cups.
                string screen = run.Run("click onTournamentMatch", "wait 2", "click onFirstTournament", "wait 2", "click onMyTournament", "wait 3", "show");
                // Two joined bronze cups on two days; the joined silver cup belongs to the second tier.
                Assert.Contains("MyJoinedTournamentPage(Clone)/BarParent/onSecondBar/secondBarText \"5/31/2030\"", screen);
                // No third bar means the joined bronze cups fall on exactly two days.
                Assert.DoesNotContain("onThirdBar", screen);
                Assert.DoesNotContain("Entry fee: 5,000", screen);
                // Splitting on the fee label and subtracting one counts its occurrences. Two
                // bronze cards give three pieces, so 3 − 1 = 2.
                Assert.Equal(2, screen.Split("onEntry/entryFee \"Entry fee: 1,000\"").Length - 1);
            }
        }
        /// <summary>
        /// Root of the sign-up page's content, used by the join tests below.
        /// </summary>
        const string SignUp = "SignUpTournamentPage(Clone)/allContainer/";
        /// <summary>
        /// Match page inside the client's page switcher. A successful join or a joined card lands
        /// here.
        /// </summary>
        const string Match = "ui_changePage/MatchPage(Clone)/";

        [Fact]
        public void CoinJoinShowsThePrizesThenOpensTheMatchWithItsChips()
        {
            using (GameRun run = Start("tournaments.json"))
            {
                string screen = run.Run("click onClose", "wait 1", "click OnCoinTournaments", "wait 2", "click onFirstTournament", "wait 2",
                    "click onEntry", "wait 2", "show");
                // Pressing onEntry asks for the cup's prizes, which fill the sign-up page.
                Assert.Contains("<- ws GetTournamentRewardRequest {\"UserID\":1001,\"MatchID\":501,\"TournamentDefinitionID\":801", run.ServerLog.ToString());
                // The prizes sorted by rank, coin values; a fourth prize shows "more".
                Assert.Contains(SignUp + "SignUpContainer/FirstPrize/FirstPrizeValue \"5000\"", screen);
                Assert.Contains(SignUp + "SignUpContainer/ThirdPrize/ThirdPrizeValue \"1000\"", screen);
                Assert.Contains(SignUp + "SignUpContainer/RewardHint \"The top 4 players win prizes\"", screen);
                Assert.Contains(SignUp + "SignUpContainer/onRules/RuleBtnText \"How to play\"", screen);
                // onMore opens the full prize list, where rank 4 appears as its own bar after the
                // three podium slots.
                screen = run.Run("click onMore", "wait 1", "show");
                Assert.Contains("PrizeViewContainer/PrizeBar(Clone)/coin/coinCount \"2500\"", screen);
                Assert.Contains("PrizeViewContainer/PrizeBar(Clone)/otherRanking/rank \"4\"", screen);
                Assert.Contains("PrizeViewContainer/PrizeBar(Clone)/coin/coinCount \"500\"", screen);

                // OutBound/onClose shuts the prize list without leaving sign-up, so the next
                // onConfirm is the sign-up's join button.
                screen = run.Run("click OutBound/onClose", "wait 1", "click onConfirm", "wait 1", "show");
                // A coin join sends ticket ID 0 and join type 0. The game-runner request that
                // follows marks an accepted join; the refused-join test checks for its absence.
                Assert.Contains("<- ws JoinTournamentRequest {\"UserID\":1001,\"TournamentDefinitionID\":801,\"MatchID\":501,\"RewardTournamentTicketID\":0,\"JoinType\":0", run.ServerLog.ToString());
                Assert.True(run.Received("ws GetGameRunnerRequest"));
                Assert.DoesNotContain("SignUpTournamentPage", screen);
                Assert.Contains(Match + "MatchTypeText1 \"Bronze Tournament\"", screen);
                Assert.Contains(Match + "MatchLivePageContainer/MatchLivePageContent(Clone)/MatchPageRoot/HomeTeamName \"Northbridge FC\"", screen);
                // The chips banner shows on entering the match after a fresh join and is gone
                // after a further wait of 3.
                Assert.Contains("TournamentChipsAnimation(Clone)/chipsTxt \"You have 10,000 chips\"", screen);
                screen = run.Run("wait 3", "show");
                Assert.DoesNotContain("TournamentChipsAnimation", screen);
            }
        }

        [Fact]
        public void JoiningACupLeavesTheSameCupOnAnotherMatchOpenInTheTier()
        {
            // The bronze cup (definition 801) runs on match 502 too, listed first in the tier; leaving the match
            // asks for its cups, answered with the joined one.
            JObject world = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "tournaments.json")));
            // Reads the first scripted response to GetTournamentsRequest and edits its cup list in
            // memory. The data file on disk is left as it is.
            JArray cups = (JArray)world["ws"]["GetTournamentsRequest"][0]["body"]["Tournaments"];
            // First throws if no cup matches, so the test fails early if the data no longer holds
            // the bronze cup on match 501. DeepClone keeps the edits below off the original cup.
            JToken otherMatchCup = cups.First(t => (long)t["MatchID"] == 501 && (long)t["TournamentDefinitionID"] == 801).DeepClone();
            otherMatchCup["MatchID"] = 502;
            // The clone takes match 502's profile from a cup already on that match, so its card
            // shows that match's teams rather than match 501's.
            otherMatchCup["MatchProfile"] = cups.First(t => (long)t["MatchID"] == 502)["MatchProfile"].DeepClone();
            // Inserting at index 0 puts the new cup ahead of the original in the tier. That is why
            // the drag below is needed to reach the match 501 card.
            cups.Insert(0, otherMatchCup);
            // The joined cup from the join response is reused as the only answer to the match's
            // cup request.
            JToken joined = world["ws"]["JoinTournamentRequest"][0]["body"]["PlayerTournament"].DeepClone();
            world["ws"]["GetMatchTournamentsRequest"] = new JArray(new JObject
            {
                ["type"] = "GetMatchTournamentsResponse",
                ["body"] = new JObject { ["Tournaments"] = new JArray(joined) },
            });
            // Each run gets a unique name, built from the GUID's 32-digit form without hyphens, so
            // repeated or parallel runs never share a file.
            string dataFile = Path.Combine(Path.GetTempPath(), "supergoal-tournaments-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(dataFile, world.ToString());
            try
            {
                using (GameRun run = Start(dataFile))
                {
                    // The drag moves one card along, onto the match 501 cup. After joining, escape
                    // leaves the match and the tier is opened again.
                    string screen = run.Run("click onClose", "wait 1", "click OnCoinTournaments", "wait 2", "click onFirstTournament", "wait 2",
                        "drag TournamentContentParent -600 0", "wait 2", "click onEntry", "wait 2", "click onConfirm", "wait 4",
                        "key escape", "wait 3", "click onFirstTournament", "wait 2", "show");
                    // The join went to match 501, not 502, which shows the drag reached the second
                    // card.
                    Assert.Contains("<- ws JoinTournamentRequest {\"UserID\":1001,\"TournamentDefinitionID\":801,\"MatchID\":501", run.ServerLog.ToString());
                    // The tier as listed again (its last two cards): match 502's cup still to join, match 501's to play.
                    string[] cards = screen.Split('\n').Where(line => line.StartsWith("ui_changePage/" + List + "TournamentList/" + Card)
                        && (line.Contains("/homeTeamName ") || line.Contains("/entryText "))).ToArray();
                    Assert.Equal(new[] { "entryText \"Join\"", "homeTeamName \"Westvale Rovers\"", "entryText \"Play\"", "homeTeamName \"Northbridge FC\"" },
                        cards.Skip(cards.Length - 4).Select(line => line.Substring(line.LastIndexOf('/') + 1)));
                }
            }
            finally
            {
                // Sits in finally so the temporary data file is removed even when an assertion
                // fails.
                File.Delete(dataFile);
            }
        }

        [Fact]
        public void TooFewCoinsOpenTheTopUpAndAJoinedCardEntersItsMatch()
        {
            using (GameRun run = Start("tournaments.json"))
            {
                // The gold cup costs 20,000 coins; the user has 12,500.
                string screen = run.Run("click onClose", "wait 1", "click OnCoinTournaments", "wait 2", "click onThirdTournament", "wait 2",
                    "click onEntry", "wait 2", "click onConfirm", "wait 2", "show");
                // No join request was sent, so the coin shortfall is caught by the client before
                // it asks the server.
                Assert.False(run.Received("ws JoinTournamentRequest"));
                Assert.Contains("BuyCoinPage(Clone)/BG1/buyCoinPrompt \"You don't have enough coins.\"", screen);

                // Closes the top-up page and sign-up, goes back to the tiers and opens the silver
                // tier, where a cup is already joined.
                screen = run.Run("click BG1/onClose", "wait 1", "click SignUpContainer/onClose", "wait 1", "click onBack", "wait 1",
                    "click onSecondTournament", "wait 2", "show");
                Assert.Contains(List + "TournamentList/" + Card + "onEntry/entryText \"Play\"", screen);
                screen = run.Run("click onEntry", "wait 2", "show");
                // Entering a joined card asks for the cup's account by tournament ID and match,
                // instead of joining again.
                Assert.Contains("<- ws GetTournamentAccountRequest {\"UserID\":1001,\"TournamentID\":9003,\"MatchID\":501}", run.ServerLog.ToString());
                Assert.Contains(Match + "MatchTypeText1 \"Silver Tournament\"", screen);
                // Re-entering a cup already joined shows no chips banner, unlike a fresh join.
                Assert.DoesNotContain("TournamentChipsAnimation", screen);
            }
        }

        [Fact]
        public void GiftJoinTakesTicketsOrOffersToBuyThem()
        {
            using (GameRun run = Start("tournaments-gift.json"))
            {
                // The second gift cup takes 2 tickets; the user has 1.
                string screen = run.Run("click onTournamentMatch", "wait 3", "click onConfirm", "wait 1", "drag TournamentContentParent -600 0", "wait 2",
                    "click onEntry", "wait 2", "show");
                Assert.Contains("<- ws GetTournamentRewardRequest {\"UserID\":1001,\"MatchID\":501,\"TournamentDefinitionID\":812", run.ServerLog.ToString());
                Assert.Contains(SignUp + "SignUpContainer/onRules/RuleBtnText \"Prize details\"", screen);
                Assert.Contains(SignUp + "SignUpContainer/FirstPrize/FirstPrizeValue \"1\"", screen);
                // NeedTicketNum is the shortfall. The cup takes 2 and the user holds 1, so 2 − 1 =
                // 1 is asked for, sent as a number with a decimal point.
                screen = run.Run("click onConfirm", "wait 2", "show");
                Assert.Contains("<- http /api/prop/ticket/activity/templates GetTicketTemplateForActivityRequest {\"ClientID\":1001,\"Language\":2,\"NeedTicketNum\":1.0}", run.ServerLog.ToString());
                Assert.Contains("BuyTicketPage(Clone)/BG1/buyTicketPrompt \"You need 1 ticket(s) to join this tournament.\"", screen);
                // The top-up offer lists a ticket pack with its price, and no join has been
                // attempted yet.
                Assert.Contains("BuyTicketPage(Clone)/BG1/ContentContainer/BuyItem(Clone)/itemButton/price \"4500\"", screen);
                Assert.False(run.Received("ws JoinTournamentRequest"));

                // The pushed change raises the held tickets to 2, enough for this cup, so the same
                // confirm now sends the join.
                run.Server.Push("TicketsChangedMessage", "{ \"UserID\": 1001, \"Tickets\": [ { \"TicketID\": 71, \"UserID\": 1001, \"TicketType\": \"TournamentTicket\", \"TicketNum\": 2 } ] }");
                screen = run.Run("click BG1/onClose", "wait 1", "click onConfirm", "wait 2", "show");
                Assert.Contains("<- ws JoinTournamentRequest {\"UserID\":1001,\"TournamentDefinitionID\":812,\"MatchID\":501", run.ServerLog.ToString());
                Assert.Contains(Match + "MatchLivePageContainer/MatchLivePageContent(Clone)/MatchPageRoot/HomeTeamName \"Northbridge FC\"", screen);
                Assert.Contains("TournamentChipsAnimation(Clone)/chipsTxt \"You have 10,000 chips\"", screen);
            }
        }

        [Fact]
        public void ARefusedJoinShowsTheServersReasonOrAsksAGuestToLinkAnAccount()
        {
            using (GameRun run = Start("tournaments-joinfailed.json"))
            {
                string screen = run.Run("click onClose", "wait 1", "click OnCoinTournaments", "wait 2", "click onFirstTournament", "wait 2",
                    "click onEntry", "wait 2", "click onConfirm", "wait 2", "show");
                // The join request went out but no game-runner request followed, so a refusal
                // stops the flow before the match opens.
                Assert.True(run.Received("ws JoinTournamentRequest"));
                Assert.False(run.Received("ws GetGameRunnerRequest"));
                // The failure text is the server's own reason, shown inside the sign-up page's
                // failure container.
                Assert.Contains(SignUp + "FailedContainer/FailedContent/FailedTxt \"This tournament is full.\"", screen);
                // onConfirmFailedMessage hides the failure and leaves the sign-up page with its
                // join button for another try.
                screen = run.Run("click onConfirmFailedMessage", "wait 1", "show");
                Assert.DoesNotContain("FailedTxt", screen);
                Assert.Contains(SignUp + "SignUpContainer/onConfirm [button]", screen);

                // A guest is asked to link an account.
                screen = run.Run("click SignUpContainer/onClose", "wait 1", "click onBack", "wait 1", "click onThirdTournament", "wait 2",
                    "click onEntry", "wait 2", "click onConfirm", "wait 2", "show");
                // The join for definition 803 is sent too, and this time the screen asks for
                // account linking instead of showing a failure text.
                Assert.Contains("<- ws JoinTournamentRequest {\"UserID\":1001,\"TournamentDefinitionID\":803", run.ServerLog.ToString());
                Assert.Contains("BindAccountPage(Clone)/BindContent/promptTxt-1 \"Link your account to join tournaments.\"", screen);
            }
        }
        /// <summary>
        /// Root of the ranking page's content.
        /// </summary>
        const string Ranking = "TournamentRankingPage(Clone)/RankingContainer/";
        /// <summary>
        /// Result panel in the lower half of the match page, checked after full time.
        /// </summary>
        const string Result = "ui_changePage/MatchPage(Clone)/BottomHalfContainer/TournamentResult(Clone)/";

        // The ranking of the bronze cup once settled (the data file answers it in play).
        const string SettledCoinRanking = "{\"TournamentRanking\":{\"UserID\":1001,\"MatchID\":501,\"TournamentID\":9001,\"State\":\"Tournament_Settled\",\"TournamentRewardable\":false,\"Rankings\":[{\"RankingType\":\"PnL\",\"UserID\":1002,\"User\":{\"UserID\":1002,\"NickName\":\"Maya\",\"AvatarID\":\"1\",\"Country\":\"GB\"},\"TotalValue\":3000,\"Ranking\":1,\"Balance\":8600,\"MatchID\":501,\"TournamentID\":9001},{\"RankingType\":\"PnL\",\"UserID\":1001,\"User\":{\"UserID\":1001,\"NickName\":\"Ann\",\"AvatarID\":\"2\",\"Country\":\"GB\"},\"TotalValue\":1500,\"Ranking\":2,\"Balance\":8200,\"MatchID\":501,\"TournamentID\":9001},{\"RankingType\":\"PnL\",\"UserID\":1003,\"User\":{\"UserID\":1003,\"NickName\":\"Theo\",\"AvatarID\":\"3\",\"Country\":\"DE\"},\"TotalValue\":800,\"Ranking\":3,\"Balance\":7100,\"MatchID\":501,\"TournamentID\":9001},{\"RankingType\":\"PnL\",\"UserID\":1004,\"User\":{\"UserID\":1004,\"NickName\":\"Lena\",\"AvatarID\":\"4\",\"Country\":\"FR\"},\"TotalValue\":0,\"Ranking\":4,\"Balance\":5200,\"MatchID\":501,\"TournamentID\":9001}],\"SelfRanking\":{\"RankingType\":\"PnL\",\"UserID\":1001,\"User\":{\"UserID\":1001,\"NickName\":\"Ann\",\"AvatarID\":\"2\",\"Country\":\"GB\"},\"TotalValue\":1500,\"Ranking\":2,\"Balance\":8200,\"MatchID\":501,\"TournamentID\":9001}}}";

        /// <summary>
        /// Pushes a finished-state notification for match 501 with a 2–1 score, the event the
        /// result panel follows.
        /// </summary>
        static void FullTime(GameRun run)
        {
            run.Server.Push("MatchProfileChangedNotification", "{ \"MatchID\": 501, \"MatchProfile\": { \"MatchID\": 501, \"HomeTeamName\": \"Northbridge FC\", " +
                "\"AwayTeamName\": \"Eastport United\", \"State\": \"EventState_Finished\", \"Stage\": \"EventStage_RegularTimeSecondHalf\", " +
                "\"HomeTeamScore\": \"2\", \"AwayTeamScore\": \"1\" } }");
        }

        [Fact]
        public void TheRankingShowsRowsAndOwnPlaceAndTheResultFollowsTheSettlement()
        {
            using (GameRun run = Start("tournaments.json"))
            {
                // Joins the bronze cup and enters its match, the state every ranking check below
                // starts from.
                run.Run("click onClose", "wait 1", "click OnCoinTournaments", "wait 2", "click onFirstTournament", "wait 2",
                    "click onEntry", "wait 2", "click onConfirm", "wait 5");
                string screen = run.Run("click OnRanking", "wait 2", "show");
                Assert.Contains("<- ws GetTournamentRankingRequest {\"UserID\":1001,\"MatchID\":501,\"TournamentID\":9001", run.ServerLog.ToString());
                Assert.Contains(Ranking + "MatchStatusText \"In play...\"", screen);
                // The prize pool and these rows come from the data file's in-play answer, not from
                // the settled string.
                Assert.Contains(Ranking + "PrizePool/PrizePoolAmount \"Prize pool 12600\"", screen);
                Assert.Contains("TournamentRankBar(Clone)/nickName \"Maya\"", screen);
                Assert.Contains("TournamentRankBar(Clone)/bonus \"3000\"", screen);
                // A rank value of 4 shows that rows past the podium are drawn too.
                Assert.Contains("TournamentRankBar(Clone)/rankNum/rankValue \"4\"", screen);
                Assert.Contains(Ranking + "SelfRanking/SelfNickName \"Ann\"", screen);
                Assert.Contains(Ranking + "SelfRanking/SelfBalanceCount \"8200\"", screen);
                Assert.Contains(Ranking + "SelfRanking/SelfBonusValue \"1500\"", screen);
                // A later refresh of the open page keeps its rows (the list is copied, not emptied before the push).
                run.Server.Push("GetTournamentRankingResponse", SettledCoinRanking.Replace("Tournament_Settled", "Tournament_Valid"));
                screen = run.Run("wait 2", "show");
                // The fourth player's row, present in both answers, is still drawn after the
                // refresh.
                Assert.Contains("TournamentRankBar(Clone)/nickName \"Lena\"", screen);

                // At full time the result waits for the settlement, then shows the podium and the own result.
                screen = run.Run("click RankingContainer/onClose", "wait 1", "show");
                Assert.DoesNotContain("TournamentRankingPage", screen);
                FullTime(run);
                screen = run.Run("wait 2", "show");
                // Only the opening quote of the settling text is matched, so its wording is free.
                // While it shows, no ranking items are drawn.
                Assert.Contains(Result + "SettingObj/SettlingTxt \"", screen);
                Assert.DoesNotContain("RankingItems", screen);
                // Pushing the settled ranking is what replaces the settling text with the podium.
                run.Server.Push("GetTournamentRankingResponse", SettledCoinRanking);
                screen = run.Run("wait 1", "show");
                Assert.DoesNotContain("SettlingTxt", screen);
                Assert.Contains(Result + "RankingItems/RankingFirst/NickNameFirst \"Maya\"", screen);
                Assert.Contains(Result + "RankingItems/RankingFirst/CoinInfoObjFirst/CoinValueFirst \"3000\"", screen);
                Assert.Contains(Result + "RankingItems/RankingThird/NickNameThird \"Theo\"", screen);
                Assert.Contains(Result + "SelfRank/NickNameSelf \"Ann\"", screen);
                Assert.Contains(Result + "SelfRank/CoinSelf/CoinValueSelf \"1500\"", screen);
            }
        }
        /// <summary>
        /// Gift counterpart of the coin settlement. Total values are 0 and the cup is rewardable.
        /// The top three rows carry a gift item with amount 1, while the fourth has none.
        /// </summary>
        const string SettledGiftRanking = "{\"TournamentRanking\":{\"UserID\":1001,\"MatchID\":501,\"TournamentID\":9011,\"State\":\"Tournament_Settled\",\"TournamentRewardable\":true,\"Rankings\":[{\"RankingType\":\"PnL\",\"UserID\":1002,\"User\":{\"UserID\":1002,\"NickName\":\"Maya\",\"AvatarID\":\"1\",\"Country\":\"GB\"},\"TotalValue\":0,\"Ranking\":1,\"Balance\":8600,\"MatchID\":501,\"TournamentID\":9011,\"GiftItem\":\"Gift card 50\",\"RewardIconID\":\"7\",\"RewardAmount\":\"1\",\"RewardType\":\"1\"},{\"RankingType\":\"PnL\",\"UserID\":1001,\"User\":{\"UserID\":1001,\"NickName\":\"Ann\",\"AvatarID\":\"2\",\"Country\":\"GB\"},\"TotalValue\":0,\"Ranking\":2,\"Balance\":8200,\"MatchID\":501,\"TournamentID\":9011,\"GiftItem\":\"Gift card 20\",\"RewardIconID\":\"7\",\"RewardAmount\":\"1\",\"RewardType\":\"1\"},{\"RankingType\":\"PnL\",\"UserID\":1003,\"User\":{\"UserID\":1003,\"NickName\":\"Theo\",\"AvatarID\":\"3\",\"Country\":\"DE\"},\"TotalValue\":0,\"Ranking\":3,\"Balance\":7100,\"MatchID\":501,\"TournamentID\":9011,\"GiftItem\":\"Gift card 10\",\"RewardIconID\":\"7\",\"RewardAmount\":\"1\",\"RewardType\":\"1\"},{\"RankingType\":\"PnL\",\"UserID\":1004,\"User\":{\"UserID\":1004,\"NickName\":\"Lena\",\"AvatarID\":\"4\",\"Country\":\"FR\"},\"TotalValue\":0,\"Ranking\":4,\"Balance\":5200,\"MatchID\":501,\"TournamentID\":9011}],\"SelfRanking\":{\"RankingType\":\"PnL\",\"UserID\":1001,\"User\":{\"UserID\":1001,\"NickName\":\"Ann\",\"AvatarID\":\"2\",\"Country\":\"GB\"},\"TotalValue\":0,\"Ranking\":2,\"Balance\":8200,\"MatchID\":501,\"TournamentID\":9011,\"GiftItem\":\"Gift card 20\",\"RewardIconID\":\"7\",\"RewardAmount\":\"1\",\"RewardType\":\"1\"}}}";

        [Fact]
        public void AGiftTournamentRanksByPrizeAndItsResultLeadsToTheBag()
        {
            using (GameRun run = Start("tournaments-gift.json"))
            {
                // Tickets are raised to 2 before joining, so the second gift cup, which takes 2,
                // is joined without the top-up page.
                run.Server.Push("TicketsChangedMessage", "{ \"UserID\": 1001, \"Tickets\": [ { \"TicketID\": 71, \"UserID\": 1001, \"TicketType\": \"TournamentTicket\", \"TicketNum\": 2 } ] }");
                run.Run("click onTournamentMatch", "wait 3", "click onConfirm", "wait 1", "drag TournamentContentParent -600 0", "wait 2",
                    "click onEntry", "wait 2", "click onConfirm", "wait 5");
                Assert.True(run.Received("ws JoinTournamentRequest"));
                string screen = run.Run("click OnRanking", "wait 2", "show");
                // Gift rankings head the value column "Prize" and show no prize pool. Each row
                // shows a prize amount instead of a bonus.
                Assert.Contains(Ranking + "BonusOrPrize \"Prize\"", screen);
                Assert.DoesNotContain("PrizePoolAmount", screen);
                Assert.Contains("TournamentRankBar(Clone)/prize/value \"x1\"", screen);
                Assert.DoesNotContain("TournamentRankBar(Clone)/bonus", screen);
                Assert.Contains(Ranking + "SelfRanking/SelfPrize/SelfPrizeValue \"x1\"", screen);

                run.Run("click RankingContainer/onClose", "wait 1");
                FullTime(run);
                // The wait after full time lets the result panel reach its settling state before
                // the settled ranking arrives, as in the coin test.
                run.Run("wait 2");
                run.Server.Push("GetTournamentRankingResponse", SettledGiftRanking);
                screen = run.Run("wait 2", "show");
                Assert.Contains(Result + "RankingItems/RankingSecond/NickNameSecond \"Ann\"", screen);
                Assert.Contains(Result + "RankingItems/RankingSecond/GiftInfoObjSecond/GiftValueSecond \"x1\"", screen);
                // Gift results show gift values, not coin values, on the podium.
                Assert.DoesNotContain("CoinValueFirst", screen);
                Assert.Contains(Result + "OnCollect [button]", screen);
                // OnCollect fetches the pack exchange configuration over HTTP and opens the bag.
                screen = run.Run("click OnCollect", "wait 2", "show");
                Assert.True(run.Received("http /api/prop/pack/exchangeconfig"));
                Assert.Contains("BagPage(Clone)", screen);
            }
        }
    }
}
