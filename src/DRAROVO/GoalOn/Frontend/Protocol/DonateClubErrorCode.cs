/*
 * Protobuf-net result codes for donating to a club: 0 for success, 70001001 and 70001002 for the
 * two named failures, and 70001099 for any other.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"DonateClubErrorCode")]
    public enum DonateClubErrorCode
    {
        [ProtoEnum(Name = @"SuccessDonate", Value = 0)]
        SuccessDonate = 0,

        [ProtoEnum(Name = @"DonateTimesOver", Value = 70001001)]
        DonateTimesOver = 70001001,

        [ProtoEnum(Name = @"DonateBalanceNotEnouth", Value = 70001002)]
        DonateBalanceNotEnouth = 70001002,

        [ProtoEnum(Name = @"OtherDonateError", Value = 70001099)]
        OtherDonateError = 70001099,
    }
}
