/*
 * Protobuf-net result codes for claiming a club incentive: 0 for success, 70003001 for the one
 * named failure, and 70003099 for any other.
 */
using ProtoBuf;

namespace DRAROVO.GoalOn.Frontend.Protocol
{
    // Enums
    [ProtoContract(Name = @"ClaimClubIncentiveErrorCode")]
    public enum ClaimClubIncentiveErrorCode
    {
        [ProtoEnum(Name = @"SuccessClaimed", Value = 0)]
        SuccessClaimed = 0,

        [ProtoEnum(Name = @"TimeIsIndicative", Value = 70003001)]
        TimeIsIndicative = 70003001,

        [ProtoEnum(Name = @"OtherClaimError", Value = 70003099)]
        OtherClaimError = 70003099,
    }
}
