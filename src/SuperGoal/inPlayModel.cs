/*
 * Two plain data holders with no logic, only public get and set properties: one ranking row whose
 * RankingType comes from the imported protocol namespace, and one transaction row identified by
 * long market and selection IDs.
 */
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    public class InMatchContentInfo
    {
        public RankingType RankingType { get; set; }
        public int RankingNumber { get; set; }
        public string AvatarID { get; set; }
        public string AvatarCustomization { get; set; }
        public string NickName { get; set; }
        public double Stakes { get; set; }
        public double Winning { get; set; }
        /// <summary>
        /// Unlike the double Stakes and Winning, PnL is stored as text, so it cannot be used in
        /// arithmetic without parsing.
        /// </summary>
        public string PnL { get; set; }
    }

    public class InPlayTransactionContentInfo
    {
        public bool IsSettled { get; set; }
        public long MarketID { get; set; }
        public long SelectionID { get; set; }
        public string MarketName { get; set; }
        public string SelectionName { get; set; }
        public string HomeName { get; set; }
        public string AwayName { get; set; }
        public double BetAmount { get; set; }
        public double CashoutAmount { get; set; }
        public double WinAmount { get; set; }
    }
}
