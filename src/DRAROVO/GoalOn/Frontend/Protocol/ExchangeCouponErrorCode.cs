/*
 * Protobuf-net result codes for exchanging coupons, numbered 891000 to 891004 with success first.
 * No member is 0, so default(ExchangeCouponErrorCode) is not Exchange_Success.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"ExchangeCouponErrorCode")]
    public enum ExchangeCouponErrorCode
    {
        [ProtoEnum(Name = @"Exchange_Success", Value = 891000)]
        Exchange_Success = 891000,

        [ProtoEnum(Name = @"Exchange_UserNoFound", Value = 891001)]
        Exchange_UserNoFound = 891001,

        [ProtoEnum(Name = @"Exchange_CoinsNotCorrect", Value = 891002)]
        Exchange_CoinsNotCorrect = 891002,

        [ProtoEnum(Name = @"Exchange_InsufficientCoupons", Value = 891003)]
        Exchange_InsufficientCoupons = 891003,

        [ProtoEnum(Name = @"Exchange_UnExpectedException", Value = 891004)]
        Exchange_UnExpectedException = 891004,
    }
}
