using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// One win to celebrate in a WonHistoryPage popup (and on its share card), built by
    /// DRAROVOIncentivesManager from GetUserWonResponse: a single-player win, or a tournament place
    /// with coins or a gift.
    /// </summary>
    public class WonHistoryData
    {
        public HistoryType WonHistoryType;

        public long MatchID;
        public long TournamentID;
        public TournamentLevel TournamentLevel;
        /// <summary>
        /// Kick-off time, in the form common.LongToDateTime reads.
        /// </summary>
        public long MatchTime;

        public string HomeTeamName;
        public string AwayTeamName;
        public int HomeTeamID;
        public int AwayTeamID;
        public string HomeTeamScore;
        public string AwayTeamScore;

        public int Ranking;
        public int WonAmount;
        public int RewardType;
        /// <summary>
        /// Icon ids of the gift won and of the whole prize ("0": none).
        /// </summary>
        public string GiftID;
        public string TotalGiftID;
        public string GiftDescription;
    }
}
