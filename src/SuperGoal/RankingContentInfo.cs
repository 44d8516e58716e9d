using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// One row of a weekly ranking board (winning, PnL, tournament points or won count), built by
    /// DRAROVORankingManager from the server's board items and shown by RankingContentBar. A
    /// RankingNumber or LastRankingNumber of 0 or less means "not ranked".
    /// </summary>
    public class RankingContentInfo
    {
        public BoardRankingType RankingType;

        public string AvatarID;
        public string AvatarCustomization;
        public string NickName;
        public string Country;

        public int RankingNumber;
        public int LastRankingNumber;
        public int LastDayRanking;
        /// <summary>
        /// End of the statistics period the row was computed for.
        /// </summary>
        public long LastStatsTime;

        public double WonAmount;
        public double PnL;
        public double Stakes;
        public string PnLPercent;
        public int JoinedGameNum;
        public int WonCount;

        /// <summary>
        /// Tournament board only: the points and the number of first, second and third places.
        /// </summary>
        public int PointValue;
        public int FirstplaceNum;
        public int SecondeplaceNum;
        public int ThirdplaceNum;
    }
}
