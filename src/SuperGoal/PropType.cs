/// <summary>
/// Kinds of prop (the protocol's PropType ints). The ranking prizes name some of them otherwise:
/// Coin, StarPoint, GeneralTicket, Poni, Amazon, BonusPoint, TenLotteryTicket and RedLotteryTicket
/// are the same values as Points, SlotCoin, Ticket, JDCard, AmazonCard, Jewels, SlotCoin100 and SlotCoin1000.
/// In the global namespace: the XLua bridge names it without a namespace.
/// </summary>
public enum PropType
{
    NULL = 0,
    Points = 1,
    SlotCoin = 2,
    Ticket = 3,
    JDCard = 4,
    AmazonCard = 5,
    Jewels = 6,
    MobileFlow = 7,
    SlotCoin100 = 8,
    SlotCoin1000 = 9,
    Exp = 10,
    VipCoin = 11,
    ActivityDegree = 12,

    Coin = Points,
    StarPoint = SlotCoin,
    GeneralTicket = Ticket,
    Poni = JDCard,
    Amazon = AmazonCard,
    BonusPoint = Jewels,
    TenLotteryTicket = SlotCoin100,
    RedLotteryTicket = SlotCoin1000,
}
