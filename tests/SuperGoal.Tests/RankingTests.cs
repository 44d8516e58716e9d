/*
 * Drives the weekly leaderboards end to end against a scripted server. Each test starts the game
 * on a fresh seeded folder and waits for the rank bonus notification request, which the home prize
 * popup depends on. It then clicks through pages and checks the text returned by "show" and the
 * server log. The first test walks the boards, the prize details, the rise notice and the rules.
 * The second enters through the popup's full result and follows a fall on the tournament board,
 * and the third uses data with no self entry. Each click acts on the page the previous steps left
 * open, so the order of steps matters.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J25 weekly leaderboards from the program's start (saved session, as J3) against data/ranking.json: last week's
    /// prize popup on home, the three boards with the user's own row and prizes, a prize's details, the rank-change
    /// notice (a rise shares, a fall leads to play), last week's board and the rules.
    /// </summary>
    public class RankingTests
    {
        /// <summary>
        /// Prefix of the leaderboard page's objects in the screen dump; each check appends a child
        /// path and its quoted text.
        /// </summary>
        const string Page = "RankingPage(Clone)/";
        /// <summary>
        /// Prefix of the rank-change notice's objects; the notice shows only on a board whose data
        /// carries a change, so the winning board check asserts it is absent.
        /// </summary>
        const string Notice = "RankChangedNoticePage(Clone)/RankChangedNoticePage/RankChangedNotify/";

        /// <summary>
        /// Builds a run on a new seeded folder with the given data file and returns it once the
        /// bonus notification has been requested, so the popup can be checked after the first wait;
        /// the caller disposes the run.
        /// </summary>
        static GameRun Start(string dataFile = "ranking.json")
        {
            string folder = GameRun.SeededDataFolder();
            GameRun run = new GameRun(dataFile, folder);
            Assert.True(run.WaitFor("http /api/board/rank/bonus/notification"));
            return run;
        }

        [Fact]
        public void WeeklyBoardsShowRowsOwnRankPrizesAndTheRankChangeNotice()
        {
            using (GameRun run = Start())
            {
                // The popup shows last week's result on home; the winnings and prize text come
                // from the bonus notification.
                string screen = run.Run("wait 4", "show");
                Assert.Contains("RankCompetitionResultPage(Clone)/mContainer/WeeklyWonText \"Weekly winnings    150500 coins\"", screen);
                Assert.Contains("RankCompetitionResultPage(Clone)/mContainer/prizeInfoTxt \"Prize:  200 diamonds\"", screen);

                // The popup must be closed first, because the ranking button sits on home and the
                // checks below expect the popup gone.
                screen = run.Run("click onClose", "wait 1", "click OnRanking");
                // The ranking page opens on the winning board, fetched over HTTP; the two-unit
                // wait lets the rows render before the dump.
                Assert.True(run.WaitFor("http /api/board/rank/winning/board"));
                screen = run.Run("wait 2", "show");
                Assert.DoesNotContain("RankCompetitionResultPage", screen);
                Assert.Contains(Page + "RankScrollView/RankContainer/RankBar(Clone)/nickName \"Maya\"", screen);
                Assert.Contains(Page + "RankScrollView/RankContainer/RankBar(Clone)/coin/wonCoinCount \"182,000\"", screen);
                // The own row is separate from the list rows and shows rank 4 from the board's
                // self entry.
                Assert.Contains(Page + "MyRankItem/MyRankNumBG/MyRankNumTxt \"4\"", screen);
                Assert.Contains(Page + "onPrize1/Prize1/Prize1Count \"500\"", screen);
                // The countdown to the week's end (server time from the metadata): under 7 days.
                Assert.Matches(Regex.Escape(Page) + "CurrentObj/TimeTxt \"0[0-6]d [0-2][0-9]h [0-5][0-9]m\"", screen);
                // The winning board in this data carries no rank change, so no notice opens.
                Assert.DoesNotContain("RankChangedNoticePage", screen);

                // onPrize1 opens the first place's prize details, whose amount matches the 500 on
                // the button.
                screen = run.Run("click onPrize1", "wait 1", "show");
                Assert.Contains("DetailedPrizeInfoPage(Clone)/RawBackground/PrizeRankInfoTxt \"No. 1    Diamonds\"", screen);
                Assert.Contains("DetailedPrizeInfoPage(Clone)/RawBackground/PrizeNumTxt \"x500\"", screen);
                run.Run("click onClose", "wait 1");

                // Won count: the user rose from 5th to 2nd; the notice's share opens the share card.
                run.Run("click onWonCount");
                Assert.True(run.WaitFor("http /api/board/rank/woncount/board"));
                screen = run.Run("wait 2", "show");
                Assert.DoesNotContain("DetailedPrizeInfoPage", screen);
                Assert.Contains(Page + "RankScrollView/RankContainer/RankBar(Clone)/wonCount/wonCountTxt \"14\"", screen);
                Assert.Contains(Page + "MyRankItem/MyWonCountObj/MyWonCountTxt \"11\"", screen);
                // A rise from 5th to 2nd is 5 − 2 = 3 places, the count both the notice and the
                // share card state.
                Assert.Contains(Notice + "RankChangeTxt \"You passed 3 players!\"", screen);
                Assert.Contains(Notice + "RankItem1/NickName1 \"Maya\"", screen);
                screen = run.Run("click onBrag", "wait 1", "show");
                Assert.Contains("ScreenshotSharePage(Clone)/RankChangeBG/PassOthersTip \"I passed 3 players this week!\"", screen);
                // onBackButton returns from the share card to the notice, which has its own close
                // button that must be used before the board's controls are reached again.
                screen = run.Run("click onBackButton", "wait 1", "click onRankNotifyClose", "wait 1", "show");
                Assert.DoesNotContain("RankChangedNoticePage", screen);

                // Last week's board of the same kind, then the rules, then home.
                run.Run("click onLastWeek", "wait 2");
                // LastOrCurrentWeek 1 asks for last week; the won-count board stays selected, so
                // the request kind is WonCountBoardRequest.
                Assert.Contains("WonCountBoardRequest {\"UserID\":1001,\"LastOrCurrentWeek\":1", run.ServerLog.ToString());
                screen = run.Run("click onHelp", "wait 1", "show");
                // On last week's board, the switch button offers the way back with "This week".
                Assert.Contains(Page + "onLastWeek/SwitchBtnTxt \"This week\"", screen);
                Assert.Contains(Page + "RulesContainer/RulesBG/RulesText \"Ranked by bets won this week.\"", screen);
                screen = run.Run("click onCloseRules", "wait 1", "click onBack", "wait 1", "show");
                Assert.DoesNotContain("RankingPage", screen);
                Assert.Contains("HomePage(Clone)/OnRanking [button]", screen);
            }
        }

        [Fact]
        public void AFallOnTheTournamentBoardLeadsToTheGiftTournamentsAndThePrizePopupToLastWeeksBoard()
        {
            using (GameRun run = Start())
            {
                // onFullResult on the popup opens the ranking page straight at last week's winning
                // board, as the logged request with LastOrCurrentWeek 1 shows.
                run.Run("wait 4", "click onFullResult");
                Assert.True(run.WaitFor("http /api/board/rank/winning/board"));
                Assert.Contains("WinningBoardRequest {\"UserID\":1001,\"LastOrCurrentWeek\":1", run.ServerLog.ToString());
                string screen = run.Run("wait 2", "show");
                Assert.Contains(Page + "onLastWeek/SwitchBtnTxt \"This week\"", screen);
                Assert.Contains(Page + "MyRankItem/MyRankNumBG/MyRankNumTxt \"4\"", screen);

                // This week's tournament board: the user fell from 2nd to 3rd.
                run.Run("click onLastWeek", "wait 2", "click onTournamentsWon");
                Assert.True(run.WaitFor("http /api/board/rank/tournament/board"));
                screen = run.Run("wait 2", "show");
                // A fall from 2nd to 3rd is 3 − 2 = 1 player; on a fall, the brag button reads
                // "Win more" and leads to play instead of to a share.
                Assert.Contains(Notice + "RankChangeTxt \"1 players passed you.\"", screen);
                Assert.Contains(Notice + "onBrag/BragBtnTxt \"Win more\"", screen);
                run.Run("click onBrag");
                // Its brag press leads to the tournaments list, which is requested over the
                // websocket before the page fills.
                Assert.True(run.WaitFor("ws GetTournamentsRequest"));
                screen = run.Run("wait 2", "show");
                Assert.Contains("TournamentListPage(Clone)/TournamentList/TournamentContentParent/TournamentContent(Clone)/Container/homeTeamName \"Northbridge FC\"", screen);
            }
        }

        [Fact]
        public void WithNoSelfEntryTheUsersRowInTheListIsTheOwnPlace()
        {
            // data/ranking-noself.json: the tournament board lists the user 3rd but sends no self entry.
            using (GameRun run = Start("ranking-noself.json"))
            {
                run.Run("wait 4", "click onClose", "wait 1", "click OnRanking");
                Assert.True(run.WaitFor("http /api/board/rank/winning/board"));
                run.Run("wait 2", "click onTournamentsWon");
                Assert.True(run.WaitFor("http /api/board/rank/tournament/board"));
                string screen = run.Run("wait 2", "show");
                // With no self entry, the own row takes the points of the user's row in the list,
                // and the no-ranking text stays hidden.
                Assert.Contains(Page + "MyRankItem/MyTournamentInfo/MyPointValue \"640\"", screen);
                Assert.DoesNotContain(Page + "MyRankItem/MyRankNumBG/NoRankingTxt", screen);
            }
        }
    }
}
