/*
 * Protobuf-net enums for ticket purchases: the kind of discount applied and the result codes of a
 * buy request.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"DiscountType")]
    public enum DiscountType
    {
        /// <summary>
        /// DiscountType starts at 1, so default(DiscountType) is 0, a value with no member.
        /// </summary>
        [ProtoEnum(Name = @"DiscountType_Discount", Value = 1)]
        DiscountType_Discount = 1,

        [ProtoEnum(Name = @"DiscountType_Reward", Value = 2)]
        DiscountType_Reward = 2,

        [ProtoEnum(Name = @"DiscountType_FirstCharge", Value = 3)]
        DiscountType_FirstCharge = 3,
    }

    [ProtoContract(Name = @"BuyTicketErrorCode")]
    public enum BuyTicketErrorCode
    {
        /// <summary>
        /// Codes start at 911000 with BuyTicket_None. There is no member for 911004, so a received
        /// 911004 matches no name. No member is 0, the enum's default value.
        /// </summary>
        [ProtoEnum(Name = @"BuyTicket_None", Value = 911000)]
        BuyTicket_None = 911000,

        [ProtoEnum(Name = @"BuyTicket_UserNoFound", Value = 911001)]
        BuyTicket_UserNoFound = 911001,

        [ProtoEnum(Name = @"BuyTicket_PriceNotCorrect", Value = 911002)]
        BuyTicket_PriceNotCorrect = 911002,

        [ProtoEnum(Name = @"BuyTicket_InsufficientBalance", Value = 911003)]
        BuyTicket_InsufficientBalance = 911003,

        [ProtoEnum(Name = @"BuyTicket_DenominationNotCorrect", Value = 911005)]
        BuyTicket_DenominationNotCorrect = 911005,

        [ProtoEnum(Name = @"BuyTicket_UnExpectedException", Value = 911006)]
        BuyTicket_UnExpectedException = 911006,
    }
}
