namespace SuperGoal
{
    /// <summary>
    /// Prop types of a weekly board bonus (BoardBonusMessage.PropType / BoardBonusBanner.PropType,
    /// sent as int): the same numbers as PropType. RankCompetitionResultPage picks the prize icon
    /// and text from them.
    /// </summary>
    public enum BoardBounsPropType
    {
        Prop_None = 0,
        Prop_Coin = 1,
        Prop_SlotCoin = 2,
        Prop_TournamentTickets = 3,
        Prop_JDCard = 4,
        Prop_AmazonCode = 5,
        Prop_Diamond = 6,
        Prop_MobileFlow = 7,
        Prop_SlotCoin_100W = 8,
        Prop_SlotCoin_1000W = 9,
        Prop_Experience = 10,
        Prop_GoldenTicket = 11,
    }
}
