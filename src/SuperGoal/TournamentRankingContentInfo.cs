namespace SuperGoal
{
    /// <summary>
    /// One row of the live tournament ranking (TournamentRankingPage), built by
    /// DRAROVOTournamentManager.UpdateTournamentRanking from a TournamentRankingItem. Coin tournaments
    /// fill Bonus; gift tournaments fill RewardType, PrizeDesc, PrizeIconID and PrizeAmount. A
    /// RankingNumber of 0 or less means the user has not bet yet.
    /// </summary>
    public class TournamentRankingContentInfo
    {
        public int RankingNumber;

        public string AvatarID;
        public string AvatarCustomization;
        public string NickName;
        public string Country;

        public double Balance;
        public double Bonus;

        public string RewardType;
        public string PrizeDesc;
        public string PrizeIconID;
        public string PrizeAmount;
    }
}
